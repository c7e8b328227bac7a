/*
 * Lets the user choose between the main database and another database given by a folder and a
 * name, and reports edits through the DataChanged event. The radio handlers and the Load handler
 * enable the path box, the name box, their labels and the Browse button only while the other
 * option is checked. Browsing fills the name list from files in the chosen folder whose names end
 * in _meta.xml, and each entry is the part of the file name before that suffix. IsValid checks
 * that the folder exists and that a name is entered, warning the user and focusing the field that
 * fails.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EnterpriseMaintenance.Controls
{
    public class SelectDLibDatabaseControl : System.Windows.Forms.UserControl
    {
        #region Public interface
        /// <summary>
        /// Description of the database to be selected by user
        /// </summary>
        [Localizable(true)]
        public string DescriptionText
        {
            get
            {
                return labelDescription.Text;
            }
            set
            {
                labelDescription.Text = value;
            }
        }

        /// <summary>
        /// Whether the option "Main database" should be checked by default.
        /// </summary>
        [Localizable(true)]
        public bool IsMainDatabaseChecked
        {
            get
            {
                return radioButtonMainDatabase.Checked;
            }
            set
            {
                radioButtonMainDatabase.Checked = value;
            }
        }

        /// <summary>
        /// Whether the option "Other database" should be checked by default.
        /// </summary>
        [Localizable(true)]
        public bool IsOtherDatabaseChecked
        {
            get
            {
                return radioButtonOtherDatabase.Checked;
            }
            set
            {
                radioButtonOtherDatabase.Checked = value;
            }
        }

        /// <summary>
        /// Setting this raises the text box's TextChanged and so DataChanged. The value comes back
        /// untrimmed, while IsValid checks the trimmed text.
        /// </summary>
        public string FolderPath
        {
            get
            {
                return edPathToDatabase.Text;
            }
            set
            {
                edPathToDatabase.Text = value;
            }
        }

        /// <summary>
        /// Reads the combo box text, which may be a typed name not present in the list. Setting it
        /// also raises DataChanged.
        /// </summary>
        public string DatabaseName
        {
            get
            {
                return comboBoxDlibName.Text;
            }
            set
            {
                comboBoxDlibName.Text = value;
            }
        }

        /// <summary>
        /// Fired whenever the content of any UI control has been changed.
        /// </summary>
        public event EventHandler DataChanged;
        #endregion

        #region UI initialization
        public SelectDLibDatabaseControl()
        {
            InitializeComponent();
        }

        private void OnChange()
        {
            // Handlers receive null rather than EventArgs.Empty as the event arguments.
            if (DataChanged != null)
                DataChanged(this, null);
        }

        private void edPathToDatabase_TextChanged(object sender, EventArgs e)
        {
            OnChange();
        }

        private void comboBoxDlibName_TextChanged(object sender, EventArgs e)
        {
            OnChange();
        }

        /// <summary>
        /// InitializeComponent checks the main option before it attaches its CheckedChanged
        /// handler, so no handler has set the enabled state yet. This applies that state once when
        /// the control loads.
        /// </summary>
        private void SelectDLibDatabaseControl_Load(object sender, EventArgs e)
        {
            if (radioButtonMainDatabase.Checked)
                {
                edPathToDatabase.Enabled = false;
                comboBoxDlibName.Enabled = false;
                labelName.Enabled = false;
                labelPath.Enabled = false;
                btnBrowseForDatabase.Enabled = false;
               }

            if (radioButtonOtherDatabase.Checked)
               {
                edPathToDatabase.Enabled = true;
                comboBoxDlibName.Enabled = true;
                labelName.Enabled = true;
                labelPath.Enabled = true;
                btnBrowseForDatabase.Enabled = true;
               }
        }

        /// <summary>
        /// Radio buttons in one container uncheck each other, so a switch fires both this handler
        /// and radioButtonOtherDatabase_CheckedChanged. Only this one raises DataChanged, so the
        /// event is raised once per switch.
        /// </summary>
        private void radioButtonMainDatabase_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonMainDatabase.Checked)
               {
                edPathToDatabase.Enabled = false;
                comboBoxDlibName.Enabled = false;
                labelName.Enabled = false;
                labelPath.Enabled = false;
                btnBrowseForDatabase.Enabled = false;
               }
            else
            if (radioButtonOtherDatabase.Checked)
               {
                edPathToDatabase.Enabled = true;
                comboBoxDlibName.Enabled = true;
                labelName.Enabled = true;
                labelPath.Enabled = true;
                btnBrowseForDatabase.Enabled = true;
               }
             OnChange();
        }
        #endregion

        private void btnBrowseForDatabase_Click(object sender, EventArgs e)
        {
            // Starts the dialog at the current path.
            folderBrowserSelectDLibDialog.SelectedPath = FolderPath;
            
            if (folderBrowserSelectDLibDialog.ShowDialog() == DialogResult.OK)
            {
                edPathToDatabase.Text = folderBrowserSelectDLibDialog.SelectedPath;
            }
            // Runs even when the dialog was cancelled, so the list is rebuilt from the current
            // path and any typed name is replaced by the first name found, or cleared.
            PopulateDlibNameComboBox();
            OnChange();
         }

        /// <summary>
        /// Checks in order and reports only the first failure: a missing folder, with its own
        /// message when the path is blank, and then an empty name. The name is checked only when
        /// the folder exists.
        /// </summary>
        public bool IsValid()
        {
            bool valid = true;
            // Trimming keeps surrounding spaces from failing an existing folder. Directory.Exists
            // is false for a blank path, and the inner check reports that case as empty.
            if (!Directory.Exists(edPathToDatabase.Text.Trim()))
                {
                if (String.IsNullOrEmpty(edPathToDatabase.Text.Trim()))
                    {
                    CommonUtils.MsgBox.Show(Properties.Resources.DirectoryIsEmpty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                else
                    {
                    CommonUtils.MsgBox.Show(Properties.Resources.DirectoryDontExist, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                edPathToDatabase.Focus();
                valid = false;
                }
            else
            if (comboBoxDlibName.Text == "")
                {
                CommonUtils.MsgBox.Show(Properties.Resources.DatabaseNameIsEmpty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                comboBoxDlibName.Focus();
                valid = false;
                }
            return valid;
        }
        

        /// <summary>
        /// Rebuilds the name list from the folder in the path box and preselects the first entry.
        /// The list stays empty when the folder is missing or holds no matching files. Clearing the
        /// text raises DataChanged through the combo box's TextChanged handler.
        /// </summary>
        private void PopulateDlibNameComboBox()
        {
            string dlibXmlName = "";
            string short_name = "";
            string folder_path;

            comboBoxDlibName.Items.Clear();
            comboBoxDlibName.Text = String.Empty;
            folder_path = edPathToDatabase.Text;
            if (!Directory.Exists(folder_path))
            {
                return;
            }
            string[] xmlFiles = Directory.GetFiles(folder_path, "*_meta.xml");
            comboBoxDlibName.Items.Clear();
            comboBoxDlibName.Text = String.Empty;
            if (xmlFiles.Length > 0)
            {
                foreach (string FileName in xmlFiles)
                {
                    dlibXmlName = Path.GetFileName(FileName);
                    // Cuts at the first _meta.xml, ignoring case; for example, Sales_meta.xml
                    // gives Sales.
                    short_name = dlibXmlName.Substring(0, dlibXmlName.IndexOf("_meta.xml", StringComparison.OrdinalIgnoreCase));
                    comboBoxDlibName.Items.Add(short_name);
                }
            }
            // Selecting the first entry sets the text, so DatabaseName has a value after a browse
            // that found any file.
            if (comboBoxDlibName.Items.Count > 0)
                comboBoxDlibName.Text = comboBoxDlibName.Items[0].ToString();
            return;
        }

        /// <summary>
        /// Keeps the enabled state in step with this option but raises no DataChanged; the main
        /// option's handler raises it for the same switch.
        /// </summary>
        private void radioButtonOtherDatabase_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonOtherDatabase.Checked)
               {
                edPathToDatabase.Enabled = true;
                comboBoxDlibName.Enabled = true;
                labelName.Enabled = true;
                labelPath.Enabled = true;
                btnBrowseForDatabase.Enabled = true;
                }
            else
               {
                edPathToDatabase.Enabled = false;
                comboBoxDlibName.Enabled = false;
                labelName.Enabled = false;
                labelPath.Enabled = false;
                btnBrowseForDatabase.Enabled = false;
               }
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.RadioButton radioButtonMainDatabase;
        private System.Windows.Forms.TextBox edPathToDatabase;
        private System.Windows.Forms.Button btnBrowseForDatabase;
        private System.Windows.Forms.RadioButton radioButtonOtherDatabase;
        private System.Windows.Forms.ComboBox comboBoxDlibName;
        private System.Windows.Forms.Label labelPath;
        private System.Windows.Forms.Label labelName;
        /// <summary>
        /// Reused for every browse, with SelectedPath seeded from FolderPath each time.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog folderBrowserSelectDLibDialog;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelDescription = new System.Windows.Forms.Label();
            this.radioButtonMainDatabase = new System.Windows.Forms.RadioButton();
            this.edPathToDatabase = new System.Windows.Forms.TextBox();
            this.btnBrowseForDatabase = new System.Windows.Forms.Button();
            this.radioButtonOtherDatabase = new System.Windows.Forms.RadioButton();
            this.comboBoxDlibName = new System.Windows.Forms.ComboBox();
            this.labelPath = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.folderBrowserSelectDLibDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(9, 3);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(72, 13);
            this.labelDescription.TabIndex = 10;
            this.labelDescription.Text = "<Description>";
            // 
            // radioButtonMainDatabase
            // 
            this.radioButtonMainDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonMainDatabase.AutoSize = true;
            this.radioButtonMainDatabase.Checked = true;
            this.radioButtonMainDatabase.Location = new System.Drawing.Point(28, 19);
            this.radioButtonMainDatabase.Name = "radioButtonMainDatabase";
            this.radioButtonMainDatabase.Size = new System.Drawing.Size(95, 17);
            this.radioButtonMainDatabase.TabIndex = 9;
            this.radioButtonMainDatabase.TabStop = true;
            this.radioButtonMainDatabase.Text = "Main &database";
            this.radioButtonMainDatabase.UseVisualStyleBackColor = true;
            this.radioButtonMainDatabase.CheckedChanged += new System.EventHandler(this.radioButtonMainDatabase_CheckedChanged);
            // 
            // edPathToDatabase
            // 
            this.edPathToDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.edPathToDatabase.Location = new System.Drawing.Point(118, 65);
            this.edPathToDatabase.Name = "edPathToDatabase";
            this.edPathToDatabase.Size = new System.Drawing.Size(294, 20);
            this.edPathToDatabase.TabIndex = 7;
            this.edPathToDatabase.TextChanged += new System.EventHandler(this.edPathToDatabase_TextChanged);
            // 
            // btnBrowseForDatabase
            // 
            this.btnBrowseForDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseForDatabase.Location = new System.Drawing.Point(418, 65);
            this.btnBrowseForDatabase.Name = "btnBrowseForDatabase";
            this.btnBrowseForDatabase.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseForDatabase.TabIndex = 8;
            this.btnBrowseForDatabase.Text = "&Browse...";
            this.btnBrowseForDatabase.UseVisualStyleBackColor = true;
            this.btnBrowseForDatabase.Click += new System.EventHandler(this.btnBrowseForDatabase_Click);
            // 
            // radioButtonOtherDatabase
            // 
            this.radioButtonOtherDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonOtherDatabase.AutoSize = true;
            this.radioButtonOtherDatabase.Location = new System.Drawing.Point(28, 42);
            this.radioButtonOtherDatabase.Name = "radioButtonOtherDatabase";
            this.radioButtonOtherDatabase.Size = new System.Drawing.Size(98, 17);
            this.radioButtonOtherDatabase.TabIndex = 11;
            this.radioButtonOtherDatabase.TabStop = true;
            this.radioButtonOtherDatabase.Text = "&Other database";
            this.radioButtonOtherDatabase.UseVisualStyleBackColor = true;
            this.radioButtonOtherDatabase.CheckedChanged += new System.EventHandler(this.radioButtonOtherDatabase_CheckedChanged);
            // 
            // comboBoxDlibName
            // 
            this.comboBoxDlibName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDlibName.FormattingEnabled = true;
            this.comboBoxDlibName.Location = new System.Drawing.Point(118, 91);
            this.comboBoxDlibName.Name = "comboBoxDlibName";
            this.comboBoxDlibName.Size = new System.Drawing.Size(294, 21);
            this.comboBoxDlibName.TabIndex = 30;
            this.comboBoxDlibName.TextChanged += new System.EventHandler(this.comboBoxDlibName_TextChanged);
            // 
            // labelPath
            // 
            this.labelPath.AutoSize = true;
            this.labelPath.Location = new System.Drawing.Point(77, 68);
            this.labelPath.Name = "labelPath";
            this.labelPath.Size = new System.Drawing.Size(32, 13);
            this.labelPath.TabIndex = 31;
            this.labelPath.Text = "Path:";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(77, 94);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(38, 13);
            this.labelName.TabIndex = 32;
            this.labelName.Text = "Name:";
            // 
            // SelectDLibDatabaseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelPath);
            this.Controls.Add(this.comboBoxDlibName);
            this.Controls.Add(this.radioButtonOtherDatabase);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.radioButtonMainDatabase);
            this.Controls.Add(this.btnBrowseForDatabase);
            this.Controls.Add(this.edPathToDatabase);
            this.Name = "SelectDLibDatabaseControl";
            this.Size = new System.Drawing.Size(500, 119);
            this.Load += new System.EventHandler(this.SelectDLibDatabaseControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }

}
