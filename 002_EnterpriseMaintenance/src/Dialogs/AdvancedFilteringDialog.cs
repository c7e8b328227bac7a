/*
 * Shows a fixed-size dialog that wraps a QueryRestrictionsEditor, where the user edits a list of
 * filter conditions that FilterLines reads and writes. The OK and Cancel buttons carry dialog
 * results, and a canClose flag read in FormClosing decides whether each closing attempt goes
 * ahead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonUtils;
using CommonUtils.Reporter;
using selmcrmi.FiltersSettings;

namespace EnterpriseMaintenance.Dialogs
{
    public class AdvancedFilteringDialog : Form
    {
        #region Private fields

        /// <summary>
        /// Starts true, so the first closing attempt goes ahead; FormClosing flips it after every
        /// attempt.
        /// </summary>
        private bool canClose = true;

        #endregion

        #region Interface description

        /// <summary>
        /// Passes straight through to the editor, so the list read back is the one the editor
        /// holds.
        /// </summary>
        public List<FilterLine> FilterLines
        {
            get
            {
                return queryRestrictionsEditorAdvanced.ConditionsList;
            }
            set
            {
                queryRestrictionsEditorAdvanced.ConditionsList = value;
            }
        }

        #endregion

        /// <summary>
        /// добавляет  обработку кнопки "ок" диалогов
        /// для случаев, когда неправильно заполнены поля диалогов
        /// и для кнопки "отмена"
        /// </summary>
        private void AdvancedFilteringDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Traced from true: one attempt is allowed and the flag becomes false, then the next
            // is cancelled and the flag returns to true. Attempts alternate unless something
            // resets the flag in between.
            e.Cancel = !canClose;
            canClose = !canClose;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            canClose = true;
        }

        public AdvancedFilteringDialog()
        {
            InitializeComponent();
        }

        private void buttonAdFilteringOk_Click(object sender, EventArgs e)
        {
            // Closing goes through AdvancedFilteringDialog_FormClosing, which may cancel it
            // depending on canClose.
            Close();
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private QueryRestrictionsEditor queryRestrictionsEditorAdvanced;
        private CommonUtils.Wizard.Header header1;
        private System.Windows.Forms.Button buttonAdFilteringCancel;
        private System.Windows.Forms.Button buttonAdFilteringOk;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedFilteringDialog));
            this.queryRestrictionsEditorAdvanced = new QueryRestrictionsEditor();
            this.header1 = new CommonUtils.Wizard.Header();
            this.buttonAdFilteringCancel = new System.Windows.Forms.Button();
            this.buttonAdFilteringOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // queryRestrictionsEditorAdvanced
            // 
            this.queryRestrictionsEditorAdvanced.IsChanged = false;
            this.queryRestrictionsEditorAdvanced.Location = new System.Drawing.Point(3, 70);
            this.queryRestrictionsEditorAdvanced.Name = "queryRestrictionsEditorAdvanced";
            this.queryRestrictionsEditorAdvanced.Size = new System.Drawing.Size(474, 233);
            this.queryRestrictionsEditorAdvanced.TabIndex = 0;
            this.queryRestrictionsEditorAdvanced.ValidateConditionsMessage = null;
            // 
            // header1
            // 
            this.header1.BackColor = System.Drawing.SystemColors.Control;
            this.header1.CausesValidation = false;
            this.header1.Description = "Specify filtering conditions for the imported/exported data.";
            this.header1.Image = ((System.Drawing.Image)(resources.GetObject("header1.Image")));
            this.header1.Location = new System.Drawing.Point(0, 0);
            this.header1.Name = "header1";
            this.header1.Size = new System.Drawing.Size(488, 64);
            this.header1.TabIndex = 1;
            this.header1.Title = "Advanced filtering";
            // 
            // buttonAdFilteringCancel
            // 
            this.buttonAdFilteringCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAdFilteringCancel.Location = new System.Drawing.Point(402, 293);
            this.buttonAdFilteringCancel.Name = "buttonAdFilteringCancel";
            this.buttonAdFilteringCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonAdFilteringCancel.TabIndex = 2;
            this.buttonAdFilteringCancel.Text = "Cancel";
            this.buttonAdFilteringCancel.UseVisualStyleBackColor = true;
            // 
            // buttonAdFilteringOk
            // 
            this.buttonAdFilteringOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonAdFilteringOk.Location = new System.Drawing.Point(321, 293);
            this.buttonAdFilteringOk.Name = "buttonAdFilteringOk";
            this.buttonAdFilteringOk.Size = new System.Drawing.Size(75, 23);
            this.buttonAdFilteringOk.TabIndex = 3;
            this.buttonAdFilteringOk.Text = "OK";
            this.buttonAdFilteringOk.UseVisualStyleBackColor = true;
            this.buttonAdFilteringOk.Click += new System.EventHandler(this.buttonAdFilteringOk_Click);
            // 
            // AdvancedFilteringDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAdFilteringCancel;
            this.ClientSize = new System.Drawing.Size(489, 328);
            this.Controls.Add(this.buttonAdFilteringOk);
            this.Controls.Add(this.buttonAdFilteringCancel);
            this.Controls.Add(this.header1);
            this.Controls.Add(this.queryRestrictionsEditorAdvanced);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedFilteringDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advanced Filtering...";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AdvancedFilteringDialog_FormClosing);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
