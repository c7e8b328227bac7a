using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonUtils;
using CommonUtils.PropertyPage;
using System.Text;
using System.Threading;
using System.IO;
using DLib.v2;
using selmcrmi.FiltersSettings;
using selmcrmi;
using selmcrmi.DatabaseMaintenance;
using DLib;
using selmcrmi.DbConnections;
using selmcrmi.ImportExportSettings;

namespace EnterpriseMaintenance
{
	public partial class DJobProperties : PropertyPageBase
	{
        /// <summary>
        /// Clone of the period filter lines as last loaded or saved. Its first line's FieldOperator
        /// and StringValue are used to find the date condition that SavePeriodFilter appended to
        /// the query editor's list, so that condition can be removed before a new one is added or
        /// when "export all" is chosen.
        /// </summary>
        private List<FilterLine> m_periodFilterLines = new List<FilterLine>();
        /// <summary>
        /// Source and destination database names and paths, set by LoadEncryptDecryptPage and, for
        /// a deletion's source, by LoadDecryptPage. Used in password checks and in messages.
        /// </summary>
        string m_sourceDBName = string.Empty;
        string m_sourceDBPath = string.Empty;
        string m_destinationDBName = string.Empty;
        string m_destinationDBPath = string.Empty;
        /// <summary>
        /// Set by DataChanged when the sender is the CopyDatabaseControl. Entering the
        /// encrypt/decrypt tab or saving then reruns LoadEncryptDecryptPage, so the encryption
        /// state and the recorded source/destination names follow the new database selection. The
        /// flag is cleared after each reload.
        /// </summary>
        bool m_hasCopyDataChanged;
        /// <summary>
        /// Set when the deletion database selection changes. Entering the decrypt tab or saving
        /// then reruns LoadDecryptPage, so the source name, path and encryption checkbox match the
        /// newly chosen database. The flag is cleared after each reload.
        /// </summary>
        bool m_hasCommitDeletionChanged;
        /// <summary>
        /// Set by LoadDeanonymizePage when the job's stored de-anonymize flag or anonymization
        /// passwords disagree with the current EncryptionSettings. Load reads it last to decide
        /// whether the freshly opened page already counts as changed.
        /// </summary>
        bool m_hasDeanonymizeChanged;
        /// <summary>
        /// Connection info of the main file storage, captured at the start of Load. Encryption
        /// checks use it, and SaveJob stores its path and name when the main database is selected.
        /// UpdatePages reads it for ExportToSQL, so it must be assigned before UpdatePages runs.
        /// </summary>
        DbConnInfo m_dbConnInfo;

		/// <summary>
		/// Creates every tab and control from the designer. UpdatePages later decides which of
		/// those tabs are shown.
		/// </summary>
		public DJobProperties()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Typed view over the base class's DataObject. The getter uses "as", so it yields null
		/// when DataObject is not an ImportExportJob. Almost every method dereferences Job, so a
		/// job must be assigned before the form loads.
		/// </summary>
		public ImportExportJob Job
		{
			get { return DataObject as ImportExportJob; }
			set { DataObject = value; }
		}

		#region Loading & Saving

		/// <summary>
		/// Load handler. It builds the tab list, then fills only the pages that belong to the job's
		/// type, then runs the filter page load for every type, and finally sets the dirty flag.
		/// </summary>
		private void DJobProperties_Load(object sender, EventArgs e)
		{
            // Assigned before UpdatePages because the ExportToSQL branch there tests whether this
            // database is encrypted.
            m_dbConnInfo = DbConnsMgr.MainFileStorage; 
			UpdatePages();
			// Each case loads pages in an order that matters. For CopyData, the copy page sets the
			// source and destination checkboxes that LoadEncryptDecryptPage then inspects.
			// LoadEncryptDecryptPage records the database names that LoadDeanonymizePage uses in
			// its info label. For CommitDeletion, LoadCommitDeletionPage must run before
			// LoadDecryptPage for the same reason.
			switch (Job.Type)
			{
				case ImportExportJob.JobType.ImportFromFolderPlus:
					LoadImportFromFolderPage();
					LoadDecryptPage();
					LoadAnonPage();
					break;
				case ImportExportJob.JobType.ImportFromFolder:
					LoadImportFromFolderPage();
					LoadDecryptPage();
					break;
				case ImportExportJob.JobType.ImportFromLegacyFS:
					LoadLegacyFSPage();
					LoadAnonPage();
					break;
				case ImportExportJob.JobType.ExportToFolder:
					LoadExportPage();
					LoadEncryptDecryptPage();
					// The de-anonymize page is loaded under the same AnonymizeData condition that
					// UpdatePages uses when adding tabPageAnon for this type.
					if (EncryptionSettings.AnonymizeData)
					{
						LoadDeanonymizePage();
					}
                    LoadPeriodFilterPage();
					break;
				case ImportExportJob.JobType.ImportFromSQL:
					LoadSqlSettingsPage();
					LoadAnonPage();
					break;
                case ImportExportJob.JobType.CopyData:
                    LoadCopyDataPage();
                    LoadEncryptDecryptPage();
                    if (EncryptionSettings.AnonymizeData)
                    {
                        LoadDeanonymizePage();
                    }
                    LoadPeriodFilterPage();
		            break;
                case ImportExportJob.JobType.CommitDeletion:
                    LoadCommitDeletionPage();
                    LoadDecryptPage();
                    if (EncryptionSettings.AnonymizeData)
                    {
                        LoadDeanonymizePage();
                    }
                    break;
                case ImportExportJob.JobType.ExportToSQL:
                    LoadSQLSettingsForExport();
                    LoadDatabaseColumns();
                    // The decrypt page is loaded under the same encryption test that UpdatePages
                    // uses to decide whether tabPageDecrypt is shown for SQL export.
                    if (DBUtils.IsDbEncrypted(m_dbConnInfo.Path, m_dbConnInfo.DbName))
                    {
                        LoadDecryptPage();
                    }
                    if (EncryptionSettings.AnonymizeData)
                    {
                        LoadDeanonymizePage();
                    }
                    LoadPeriodFilterPage();
                    break;
			}
            // Runs for every job type, including CommitDeletion whose tab list has no Data tab, so
            // Job.Filter must be non-null for every job.
            LoadFilterPage();
            // Filling text boxes and check boxes above raises their change events, and those
            // handlers set IsDirty. Resetting it here leaves an unmodified dialog clean, unless
            // LoadDeanonymizePage found that the stored job no longer matches the global
            // anonymization settings.
            if (m_hasDeanonymizeChanged)
            {
                IsDirty = true;
            }
            else
            {
                IsDirty = false;
            }
		}

		/// <summary>
		/// Used by the import job types. It copies the job's de-anonymize choice and both passwords
		/// into the control as stored, without consulting EncryptionSettings.
		/// </summary>
		private void LoadAnonPage()
		{
			anonDataControl.IsDecryptAnonymizedChecked = Job.DeAnonymize;
			anonDataControl.Pass1 = Job.AnonPassword1;
			anonDataControl.Pass2 = Job.AnonPassword2;
		}

        /// <summary>
        /// Only the selected option is set to true. The database name and folder are filled only
        /// for a non-main database, from the same Job.DLibName and Job.Path fields that SaveJob
        /// writes for CommitDeletion.
        /// </summary>
        private void LoadCommitDeletionPage()
        {
            if (Job.IsSourceDBMain)
            {
                selectDLibDatabaseControlDeletion.IsMainDatabaseChecked = true;
            }
            else
            {
                selectDLibDatabaseControlDeletion.IsOtherDatabaseChecked = true;
                selectDLibDatabaseControlDeletion.DatabaseName = Job.DLibName;
                selectDLibDatabaseControlDeletion.FolderPath = Job.Path;
            }
        }

        /// <summary>
        /// Source and destination are handled independently. Each side sets both of its main/other
        /// flags explicitly and fills name and path only for the "other" side. The source reads
        /// Job.DLibName/Path and the destination reads Job.DestinationDLibName/DestinationPath, the
        /// same fields SaveJob writes.
        /// </summary>
        private void LoadCopyDataPage()
        {
            if (Job.IsSourceDBMain)
            {
                copyDatabaseControl1.IsMainDBFromChecked = true;
                copyDatabaseControl1.IsOtherDBFromChecked = false;
            }
            else
            {
                copyDatabaseControl1.IsMainDBFromChecked = false;
                copyDatabaseControl1.IsOtherDBFromChecked = true;

                copyDatabaseControl1.FromDatabaseName = Job.DLibName;
                copyDatabaseControl1.FromDatabasePath = Job.Path;
            }
            if(Job.IsDestinationDBMain)
            {
                copyDatabaseControl1.IsMainDBToChecked = true;
                copyDatabaseControl1.IsOtherDBToChecked = false;
            }
            else
            {
                copyDatabaseControl1.IsMainDBToChecked = false;
                copyDatabaseControl1.IsOtherDBToChecked = true;

                copyDatabaseControl1.ToDatabaseName = Job.DestinationDLibName;
                copyDatabaseControl1.ToDatabasePath = Job.DestinationPath;
            }
        }

        /// <summary>
        /// Must run after LoadSQLSettingsForExport because it copies the server, database, table
        /// and credentials from databaseSettingsScheduled. The selectable columns are the standard
        /// columns of the main DBase's "events" table; the job's SqlTableColumns marks which of
        /// them start checked.
        /// </summary>
        private void LoadDatabaseColumns()
        {
            // The flag is only ever switched on here; when HasAllColumns is false the designer
            // default of unchecked stays.
            if (Job.HasAllColumns)
            {
                databaseColumnsScheduled.IsExportAllColumnsChecked = true;
            }
            databaseColumnsScheduled.SqlServerName = databaseSettingsScheduled.ServerName;
            databaseColumnsScheduled.SqlDataBaseName = databaseSettingsScheduled.DataBaseName;
            databaseColumnsScheduled.SqlTableName = databaseSettingsScheduled.TableName;
            databaseColumnsScheduled.IsSqlAuthentication = databaseSettingsScheduled.IsSqlAuthentication;
            databaseColumnsScheduled.SqlUserName = databaseSettingsScheduled.UserName;
            databaseColumnsScheduled.SqlPassword = databaseSettingsScheduled.Password;
            DBase dbase = DLibConnector.DLibAPI.GetMainDBase();
            databaseColumnsScheduled.LoadColumnsCheckFromList( dbase.GetTable( "events" ).Info.Columns.StandardColumns, Job.SqlTableColumns);
            databaseColumnsScheduled.IsExportDecriptionsChecked = Job.HasDescriptions;
        }

        /// <summary>
        /// For each global anonymization password that is set, this puts the job's stored password
        /// into the control. It forces the matching checkbox to the value of AnonymizeData and
        /// disables it, so the user can't change it. m_hasDeanonymizeChanged becomes true when
        /// Job.DeAnonymize differs from what AnonymizeData requires.
        /// </summary>
        private void LoadDeanonymizePage()
		{
            if (!string.IsNullOrEmpty(EncryptionSettings.Password1))
            {
                anonDataControl.Pass1 = Job.AnonPassword1;
                if (EncryptionSettings.AnonymizeData)
                {
                    if (!Job.DeAnonymize)
                    {
                        m_hasDeanonymizeChanged = true;
                    }
                    else
                    {
                        m_hasDeanonymizeChanged = false;
                    }

                    anonDataControl.IsDecryptAnonymizedChecked = true;
                    anonDataControl.IsDecryptAnonymizedEnabled = false;
                }
                else
                {
                    if (Job.DeAnonymize)
                    {
                        m_hasDeanonymizeChanged = true;
                    }
                    else
                    {
                        m_hasDeanonymizeChanged = false;
                    }
                    anonDataControl.IsDecryptAnonymizedChecked = false;
                    anonDataControl.IsDecryptAnonymizedEnabled = false;
                }
            }
            // The second block derives the flag from the same two inputs as the first, so when
            // both passwords are set both blocks reach the same flag value.
            if (!string.IsNullOrEmpty(EncryptionSettings.Password2))
            {
                anonDataControl.Pass2 = Job.AnonPassword2;
                if (EncryptionSettings.AnonymizeData)
                {
                    if (!Job.DeAnonymize)
                    {
                        m_hasDeanonymizeChanged = true;
                    }
                    else
                    {
                        m_hasDeanonymizeChanged = false;
                    }
                    anonDataControl.IsDecryptAnonymizedSecChecked = true;
                    anonDataControl.IsDecryptAnonymizedSecEnabled = false;
                }
                else
                {
                    if (Job.DeAnonymize)
                    {
                        m_hasDeanonymizeChanged = true;
                    }
                    else
                    {
                        m_hasDeanonymizeChanged = false;
                    }
                    anonDataControl.IsDecryptAnonymizedSecChecked = false;
                    anonDataControl.IsDecryptAnonymizedSecEnabled = false;
                }
            }
            // If the flags agree, a stored password that differs from the current global one still
            // marks the page changed. For example, Password1 "abc" with Job.AnonPassword1 "xyz"
            // gives Pass1 "xyz", which is not "abc", so the flag is set.
            if (!m_hasDeanonymizeChanged)
            {
                if (!string.IsNullOrEmpty(EncryptionSettings.Password1) && (anonDataControl.Pass1 != EncryptionSettings.Password1))
                {
                    m_hasDeanonymizeChanged = true;
                }
                if (!string.IsNullOrEmpty(EncryptionSettings.Password2) && (anonDataControl.Pass2 != EncryptionSettings.Password2))
                {
                    m_hasDeanonymizeChanged = true;
                }
            }
            // The info text names the databases recorded earlier in Load: source and destination
            // from LoadEncryptDecryptPage for CopyData, and the source from LoadDecryptPage for
            // CommitDeletion.
            if (Job.Type == ImportExportJob.JobType.CopyData)
            {
                pictureBoxDeanonInfo.Visible = true;
                labelDeanonymizeInfoMess.Visible = true;
                labelDeanonymizeInfoMess.Text = string.Format( Properties.Resources.DeanonimizeInfoLabelCopy, m_sourceDBName, m_destinationDBName);
            }
            else if (Job.Type == ImportExportJob.JobType.CommitDeletion)
            {
                pictureBoxDeanonInfo.Visible = true;
                labelDeanonymizeInfoMess.Visible = true;
                labelDeanonymizeInfoMess.Text = string.Format(Properties.Resources.DeanonimizeInfoLabelDel, m_sourceDBName);
            }
		}

        /// <summary>
        /// Shows the confirm-password fields and copies the job password only when one is stored.
        /// For CommitDeletion it also records the selected database as the source for
        /// IsDecryptPasswordValid. It then locks the "encrypted" checkbox to the database's real
        /// state: checked when DBUtils reports it encrypted, unchecked otherwise, and disabled in
        /// both cases.
        /// </summary>
        private void LoadDecryptPage()
        {
            decryptDataControl.IsLabelConfirmPassVisible = true;
            decryptDataControl.IsEdConfirmPassVisible = true;
            if (!string.IsNullOrEmpty(Job.Password))
            {
                decryptDataControl.Password = Job.Password;
            }
            if (Job.Type == ImportExportJob.JobType.CommitDeletion)
            {
                if (selectDLibDatabaseControlDeletion.IsMainDatabaseChecked)
                {
                    DbConnInfo dcInfo = DbConnsMgr.MainFileStorage;
                    m_sourceDBName = dcInfo.DbName;
                    m_sourceDBPath = dcInfo.Path;
                    if (DBUtils.IsDbEncrypted(dcInfo.Path, dcInfo.DbName))
                    {
                        decryptDataControl.IsChkEncryptDataChecked = true;
                        decryptDataControl.IsChkEncryptDataEnabled = false;
                    }
                    else
                    {
                        decryptDataControl.IsChkEncryptDataChecked = false;
                        decryptDataControl.IsChkEncryptDataEnabled = false;
                    }
                }
                else
                {
                    m_sourceDBName = selectDLibDatabaseControlDeletion.DatabaseName;
                    m_sourceDBPath = selectDLibDatabaseControlDeletion.FolderPath;
                    if (DBUtils.IsDbEncrypted(selectDLibDatabaseControlDeletion.FolderPath, selectDLibDatabaseControlDeletion.DatabaseName))
                    {
                        decryptDataControl.IsChkEncryptDataChecked = true;
                        decryptDataControl.IsChkEncryptDataEnabled = false;
                    }
                    else
                    {
                        decryptDataControl.IsChkEncryptDataChecked = false;
                        decryptDataControl.IsChkEncryptDataEnabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Sets up the Encrypt/Decrypt tab: the decrypt control describes the source, the encrypt
        /// control describes the destination. Each database's actual encryption state decides the
        /// texts, which checkbox is checked and locked, and whether a password can be entered. It
        /// also records the source and destination names and paths that IsDecryptPasswordValid
        /// checks later. Any exception is logged as a warning and swallowed, leaving the page as
        /// far as it got.
        /// </summary>
        private void LoadEncryptDecryptPage()
        {
            try
            {
                decryptDataControl1.Password = Job.Password;
                encryptDataControl.Password = Job.DestinationPassword;

                if (Job.Type == ImportExportJob.JobType.CopyData)
                {
                    // When both the main source and the main destination are checked, the
                    // if/else-if below configures only the source side from the main database.
                    if (copyDatabaseControl1.IsMainDBFromChecked || copyDatabaseControl1.IsMainDBToChecked)
                    {
                        LANDETROLog.LogInfo("Is main database from checked: {0}", copyDatabaseControl1.IsMainDBFromChecked.ToString());
                        LANDETROLog.LogInfo("Is main database to checked: {0}", copyDatabaseControl1.IsMainDBToChecked.ToString());
                        if (m_dbConnInfo != null)
                        {
                            // The check proceeds when either the path or the name is non-empty.
                            if (!string.IsNullOrEmpty(m_dbConnInfo.Path) || !string.IsNullOrEmpty(m_dbConnInfo.DbName))
                            {
                                LANDETROLog.LogInfo("Check if database {0}  from path {1} is encrypted!", m_dbConnInfo.DbName, m_dbConnInfo.Path);
                                if (DBUtils.IsDbEncrypted(m_dbConnInfo.Path, m_dbConnInfo.DbName))
                                {
                                    if (copyDatabaseControl1.IsMainDBFromChecked)
                                    {
                                        m_sourceDBName = m_dbConnInfo.DbName;
                                        m_sourceDBPath = m_dbConnInfo.Path;
                                        decryptDataControl1.DecryptDescriptionText = string.Format(Properties.Resources.SourceDataIsEncrypted, m_dbConnInfo.DbName);
                                        // The checkbox is enabled, then checked, then disabled
                                        // again. The net result is a checked, locked box with the
                                        // password label and box editable, so a password must be
                                        // given for an encrypted source.
                                        decryptDataControl1.IsChkEncryptDataEnabled = true;
                                        decryptDataControl1.IsLblPasswordEnabled = true;
                                        decryptDataControl1.IsEdPasswordEnabled = true;

                                        decryptDataControl1.IsChkEncryptDataChecked = true;
                                        decryptDataControl1.IsChkEncryptDataEnabled = false;
                                    }
                                    else if (copyDatabaseControl1.IsMainDBToChecked)
                                    {
                                        m_destinationDBName = m_dbConnInfo.DbName;
                                        m_destinationDBPath = m_dbConnInfo.Path;
                                        encryptDataControl.IsChkEncryptData = true;
                                        encryptDataControl.IsChkEncryptDataEnabled = false;
                                        encryptDataControl.EncryptDescriptionText = string.Format(Properties.Resources.DestinationDataIsEncrypted, m_dbConnInfo.DbName);
                                        // For an encrypted destination the checkbox is forced on
                                        // and locked, and its caption is switched to the
                                        // DestinationDataCheckBoxDecrypt text.
                                        encryptDataControl.ChkEncryptDataText = Properties.Resources.DestinationDataCheckBoxDecrypt;
                                    }
                                }
                                else
                                {
                                    if (copyDatabaseControl1.IsMainDBFromChecked)
                                    {
                                        m_sourceDBName = m_dbConnInfo.DbName;
                                        m_sourceDBPath = m_dbConnInfo.Path;
                                        decryptDataControl1.DecryptDescriptionText = string.Format(Properties.Resources.SourceDataIsNotEncrypted, m_dbConnInfo.DbName);
                                        decryptDataControl1.IsChkEncryptDataEnabled = false;
                                        decryptDataControl1.IsLblPasswordEnabled = false;
                                        decryptDataControl1.IsEdPasswordEnabled = false;
                                    }
                                    else if (copyDatabaseControl1.IsMainDBToChecked)
                                    {
                                        m_destinationDBName = m_dbConnInfo.DbName;
                                        m_destinationDBPath = m_dbConnInfo.Path;
                                        encryptDataControl.EncryptDescriptionText = string.Format(Properties.Resources.DestinationDataIsNotEncrypted, m_dbConnInfo.DbName);
                                        encryptDataControl.ChkEncryptDataText = Properties.Resources.DestinationDataCheckBoxEncrypt;
                                        encryptDataControl.IsChkEncryptData = false;
                                        encryptDataControl.IsChkEncryptDataEnabled = false;
                                    }
                                }
                            }
                        }
                    }
                    // A non-main source is checked at its own path and name. The recorded source
                    // name and path are overwritten whichever way the encryption test goes.
                    if (copyDatabaseControl1.IsOtherDBFromChecked)
                    {
                        if (DBUtils.IsDbEncrypted(copyDatabaseControl1.FromDatabasePath, copyDatabaseControl1.FromDatabaseName))
                        {
                            decryptDataControl1.DecryptDescriptionText = string.Format(Properties.Resources.SourceDataIsEncrypted, copyDatabaseControl1.FromDatabaseName);
                            decryptDataControl1.IsChkEncryptDataChecked = true;
                            decryptDataControl1.IsChkEncryptDataEnabled = false;
                            decryptDataControl1.IsLblPasswordEnabled = true;
                            decryptDataControl1.IsEdPasswordEnabled = true;
                        }
                        else
                        {
                            decryptDataControl1.DecryptDescriptionText = string.Format(Properties.Resources.SourceDataIsNotEncrypted, copyDatabaseControl1.FromDatabaseName);
                            decryptDataControl1.IsChkEncryptDataEnabled = false;
                            decryptDataControl1.IsLblPasswordEnabled = false;
                            decryptDataControl1.IsEdPasswordEnabled = false;
                        }
                        m_sourceDBName = copyDatabaseControl1.FromDatabaseName;
                        m_sourceDBPath = copyDatabaseControl1.FromDatabasePath;
                    }
                    if (copyDatabaseControl1.IsOtherDBToChecked)
                    {
                        if (DBUtils.IsDbEncrypted(copyDatabaseControl1.ToDatabasePath, copyDatabaseControl1.ToDatabaseName))
                        {
                            encryptDataControl.IsChkEncryptData = true;
                            encryptDataControl.IsChkEncryptDataEnabled = false;
                            encryptDataControl.EncryptDescriptionText = string.Format(Properties.Resources.DestinationDataIsEncrypted, copyDatabaseControl1.ToDatabaseName);
                            encryptDataControl.ChkEncryptDataText = Properties.Resources.DestinationDataCheckBoxDecrypt;
                        }
                        else
                        {
                            // For an unencrypted non-main destination, the encrypt box is forced
                            // off and locked only if the database already exists. For a
                            // destination that does not exist yet, the checkbox keeps whatever
                            // checked and enabled state it already had.
                            if (DBUtils.DoesDbExists(copyDatabaseControl1.ToDatabasePath, copyDatabaseControl1.ToDatabaseName))
                            {
                                encryptDataControl.IsChkEncryptData = false;
                                encryptDataControl.IsChkEncryptDataEnabled = false;
                            }
                            encryptDataControl.EncryptDescriptionText = string.Format(Properties.Resources.DestinationDataIsNotEncrypted, copyDatabaseControl1.ToDatabaseName);
                            encryptDataControl.ChkEncryptDataText = Properties.Resources.DestinationDataCheckBoxEncrypt;
                        }
                        m_destinationDBName = copyDatabaseControl1.ToDatabaseName;
                        m_destinationDBPath = copyDatabaseControl1.ToDatabasePath;
                    }
                }
                else if (Job.Type == ImportExportJob.JobType.ExportToFolder)
                {
                    // Exporting to a folder always reads from the main storage, so only a source
                    // is recorded here. m_destinationDBName stays as it was, and for this job type
                    // it is never assigned.
                    m_sourceDBName = m_dbConnInfo.DbName;
                    m_sourceDBPath = m_dbConnInfo.Path;
                    if (DBUtils.IsDbEncrypted(m_dbConnInfo.Path, m_dbConnInfo.DbName))
                    {
                        decryptDataControl1.DecryptDescriptionText = string.Format(Properties.Resources.SourceDataIsEncrypted, m_dbConnInfo.DbName);
                        decryptDataControl1.IsChkEncryptDataEnabled = true;
                        decryptDataControl1.IsLblPasswordEnabled = true;
                        decryptDataControl1.IsEdPasswordEnabled = true;

                        decryptDataControl1.IsChkEncryptDataChecked = true;
                        decryptDataControl1.IsChkEncryptDataEnabled = false;
                    }
                    else
                    {
                        decryptDataControl1.DecryptDescriptionText = string.Format(Properties.Resources.SourceDataIsNotEncrypted, m_dbConnInfo.DbName);
                        decryptDataControl1.IsChkEncryptDataEnabled = false;
                        decryptDataControl1.IsLblPasswordEnabled = false;
                        decryptDataControl1.IsEdPasswordEnabled = false;
                    }
                    // The destination description is a fixed resource text. The encrypt checkbox
                    // keeps its designer state, so the user may choose whether to encrypt the
                    // exported files.
                    encryptDataControl.EncryptDescriptionText = Properties.Resources.EncryptExportedFiles;
                }
            }
            catch (Exception ex)
            {
                LANDETROLog.LogWarning("Encrypt, decrypt settings failed to load: {0}", ex.Message);
            }
        }

        /// <summary>
        /// Fills the separate Data Protection tab's encrypt control. The job password is copied
        /// only when it is non-empty; otherwise the control keeps its current password.
        /// </summary>
        private void LoadEncryptPage()
        {
            if (!string.IsNullOrEmpty(Job.Password))
            {
                encryptDataControl1.Password = Job.Password;
            }
        }

		/// <summary>
		/// The export folder shares Job.Path with the import and legacy storage job types.
		/// </summary>
		private void LoadExportPage()
		{
			edExportFolder.Text = Job.Path;
		}

        /// <summary>
        /// Replaces the editor's conditions with the job's filter lines and redraws them. AddRange
        /// copies references, so the editor holds the same FilterLine objects as Job.Filter.Lines,
        /// not copies.
        /// </summary>
        private void LoadFilterPage()
        {
            queryRestrictionsEditor.ConditionsList.Clear();                
            queryRestrictionsEditor.ConditionsList.AddRange( Job.Filter.Lines );
            queryRestrictionsEditor.RefreshConditions();
        }

		/// <summary>
		/// The import folder is stored in Job.Path, the same field SaveJob trims of trailing
		/// backslashes.
		/// </summary>
		private void LoadImportFromFolderPage()
		{
			edImportFolder.Text = Job.Path;
		}

		/// <summary>
		/// Setting the path raises TextChanged only if the text actually changes, so an empty
		/// Job.Path leaves the name list empty and the selection step below is skipped.
		/// </summary>
		private void LoadLegacyFSPage()
		{
			textBoxPathToDLib.Text = Job.Path;
			// the PopulateDlibNameComboBox() will be called be 'textboxPathToDLib' 'changed' event handler
			if (comboBoxDlibName.Items.Count > 0)
			{
				// FindStringExact returns -1 when no item matches. For example, with items "A" and
				// "B" and a stored name "C", the index falls back to 0 and "A" is selected.
				int indexOfDlibName = comboBoxDlibName.FindStringExact(Job.DLibName);

				if (indexOfDlibName < 0)
				{
					indexOfDlibName = 0;
				}

				comboBoxDlibName.SelectedIndex = indexOfDlibName;
			}
		}

        /// <summary>
        /// The period lines are cloned so that later changes to Job.PeriodFilter do not alter the
        /// copy used to find the old date condition. Job.Period is read only by its first letter,
        /// case-insensitively: "o" restores "older than", "l" restores "in the last", and empty
        /// means export all. Any other first letter leaves the designer defaults. The amount and
        /// unit come from TimeAmount and Occurrence, not from the Period text; for example, "o7d"
        /// with TimeAmount 7 and Occurrence "Days" restores 7 Days.
        /// </summary>
        private void LoadPeriodFilterPage()
        {
            m_periodFilterLines = Filter.CloneLines(Job.PeriodFilter.Lines);
            if (!string.IsNullOrEmpty(Job.Period))
            {
                if (Job.Period.Substring(0, 1).ToLowerInvariant() == "o")
                {
                    checkBoxExportAll.Checked = false;
                    radioButtonOlderThan.Checked = true;
                    maintenanceDateRangeOlderThan.PeriodRange = Job.TimeAmount.ToString();
                    maintenanceDateRangeOlderThan.OccurrenceRange = Job.Occurrence;
                }

                if (Job.Period.Substring(0, 1).ToLowerInvariant() == "l")
                {
                    checkBoxExportAll.Checked = false;
                    radioButtonInTheLast.Checked = true;
                    maintenanceDateRangeInTheLast.PeriodRange = Job.TimeAmount.ToString();
                    maintenanceDateRangeInTheLast.OccurrenceRange = Job.Occurrence;
                }
            }
            else
            {
                checkBoxExportAll.Checked = true;
            }
            checkBoxMarkAsDeleted.Checked = Job.HasMarkAsDeletedEnabled;
        }

		/// <summary>
		/// Server, database and table are always copied. User name and password are copied only for
		/// SQL authentication; with Windows authentication the control keeps its previous
		/// credentials.
		/// </summary>
		private void LoadSQLSettingsForExport()
		{
			databaseSettingsScheduled.ServerName = Job.SqlServerName;
			databaseSettingsScheduled.DataBaseName = Job.SqlDatabaseName;
			databaseSettingsScheduled.TableName = Job.SqlTableName;
			if (Job.DBAuthenticationType == ImportExportJob.AuthenticationType.SqlAuthentication)
			{
				databaseSettingsScheduled.IsSqlAuthentication = true;
				databaseSettingsScheduled.UserName = Job.SqlUserName;
				databaseSettingsScheduled.Password = Job.SqlPassword;
			}
			else
			{
				databaseSettingsScheduled.IsSqlAuthentication = false;
			}
			// These two lines toggle the import SQL tab's user and password boxes from rbSQL,
			// which this method does not set.
			edUser.Enabled = rbSQL.Checked;
			edPassword.Enabled = rbSQL.Checked;
		}

		/// <summary>
		/// All four text fields are copied whatever the authentication type, so stored credentials
		/// reappear if the user switches to SQL authentication.
		/// </summary>
		private void LoadSqlSettingsPage()
		{
			cbServer.Text = Job.SqlServerName;
			edDatabase.Text = Job.SqlDatabaseName;
			edUser.Text = Job.SqlUserName;
			edPassword.Text = Job.SqlPassword;

			if (Job.DBAuthenticationType == ImportExportJob.AuthenticationType.SqlAuthentication)
			{
				rbSQL.Checked = true;
				rbWindows.Checked = false;
			}
			else
			{
				rbSQL.Checked = false;
				rbWindows.Checked = true;
			}

			// Setting the radio buttons may raise DataChanged, which also syncs these boxes. The
			// explicit assignment covers the case where no change event fires, such as Windows
			// authentication already being the designer default.
			edUser.Enabled = rbSQL.Checked;
			edPassword.Enabled = rbSQL.Checked;
		}

		/// <summary>
		/// Removes every tab and re-adds only the ones this job type uses. The order of the Add
		/// calls is the order in which the tabs appear.
		/// </summary>
		private void UpdatePages()
		{
			// Iterating over an ArrayList snapshot avoids modifying the TabPages collection while
			// enumerating it.
			foreach (TabPage page in new System.Collections.ArrayList(tabProperties.TabPages))
			{
				tabProperties.TabPages.Remove(page);
			}

			switch (Job.Type)
			{
				case ImportExportJob.JobType.ImportFromFolderPlus:
					tabProperties.TabPages.Add(tabPageImport);
					tabProperties.TabPages.Add(tabPageData);
					tabProperties.TabPages.Add(tabPageDecrypt);
					tabProperties.TabPages.Add(tabPageAnon);
					break;
				case ImportExportJob.JobType.ImportFromFolder:
					tabProperties.TabPages.Add(tabPageImport);
					tabProperties.TabPages.Add(tabPageData);
					tabProperties.TabPages.Add(tabPageDecrypt);
					break;
				case ImportExportJob.JobType.ImportFromLegacyFS:
					tabProperties.TabPages.Add(tabPageLegacyFS);
					tabProperties.TabPages.Add(tabPageData);
					tabProperties.TabPages.Add(tabPageAnon);
					break;
				case ImportExportJob.JobType.ExportToFolder:
					tabProperties.TabPages.Add(tabPageExportToFile);
					tabProperties.TabPages.Add(tabPageData);
                    tabProperties.TabPages.Add(tabPagePeriodFilter);
					tabProperties.TabPages.Add(tabPageEncryptDecrypt);
					if (EncryptionSettings.AnonymizeData)
					{
						tabProperties.TabPages.Add(tabPageAnon);
					}
					break;
				case ImportExportJob.JobType.ImportFromSQL:
					tabProperties.TabPages.Add(tabPageSqlSettings);
					tabProperties.TabPages.Add(tabPageData);
					tabProperties.TabPages.Add(tabPageAnon);
					break;
                case ImportExportJob.JobType.CopyData:
                    tabProperties.TabPages.Add(tabPageCopyData);
					tabProperties.TabPages.Add(tabPageData);
					tabProperties.TabPages.Add(tabPagePeriodFilter);
                    tabProperties.TabPages.Add(tabPageEncryptDecrypt);
                    if (EncryptionSettings.AnonymizeData)
                    {
                        tabProperties.TabPages.Add(tabPageAnon);
                    }
                    break;
                case ImportExportJob.JobType.CommitDeletion:
                    tabProperties.TabPages.Add(tabPageCommitDeletion);
                    tabProperties.TabPages.Add(tabPageDecrypt);
                    if (EncryptionSettings.AnonymizeData)
                    {
                        tabProperties.TabPages.Add(tabPageAnon);
                    }
                    break;
                case ImportExportJob.JobType.ExportToSQL:
                    tabProperties.TabPages.Add(tabPageSqlSettingsForExport);
                    tabProperties.TabPages.Add(tabPageColumnsToExport);
                    // The decrypt tab is shown for SQL export only when the main storage is
                    // encrypted, which needs m_dbConnInfo assigned first.
                    if (DBUtils.IsDbEncrypted(m_dbConnInfo.Path, m_dbConnInfo.DbName))
                    {
                        tabProperties.TabPages.Add(tabPageDecrypt);
                    }
                    if (EncryptionSettings.AnonymizeData)
                    {
                        tabProperties.TabPages.Add(tabPageAnon);
                    }
                    tabProperties.TabPages.Add(tabPagePeriodFilter);
                    tabProperties.TabPages.Add(tabPageData);
                    break;
			}
		}

        /// <summary>
        /// Writes the control values back into the job. The de-anonymize part runs first for every
        /// type: when it is checked, the control is validated and the passwords are compared with
        /// EncryptionSettings. On failure, the anonymization tab is selected, the page stays dirty
        /// and nothing else is saved. Each type-specific block may also return early after a
        /// password or database check fails. In that case fields assigned earlier in this method,
        /// such as DeAnonymize, keep their new values.
        /// </summary>
        public void SaveJob()
        {
            // DeAnonymize follows the checkbox for every type; the ExportToSQL block below
            // replaces it with the global AnonymizeData setting.
            Job.DeAnonymize = anonDataControl.IsDecryptAnonymizedChecked;
            if (Job.DeAnonymize)
            {
                if (!anonDataControl.ValidateData())
                {
                    tabProperties.SelectedTab = tabPageAnon;
                    IsDirty = true;
                    return;
                }
                else
                {
                    if (IsDeAnonymizePasswordValid())
                    {
                        Job.AnonPassword1 = anonDataControl.Pass1;
                        Job.AnonPassword2 = anonDataControl.Pass2;
                    }
                    else
                    {
                        tabProperties.SelectedTab = tabPageAnon;
                        IsDirty = true;
                        return;
                    }
                }
            }
			// The Decrypt flag is derived from the password: any non-empty password means the
			// files are decrypted on import. The job's filter is replaced wholesale by the
			// editor's conditions.
			if (Job.Type == ImportExportJob.JobType.ImportFromFolder || Job.Type == ImportExportJob.JobType.ImportFromFolderPlus)
			{
				Job.Password = decryptDataControl.Password;
				Job.Decrypt = !string.IsNullOrEmpty(Job.Password);
				Job.Path = edImportFolder.Text;
				Job.Filter.Lines.Clear();
				Job.Filter.Lines.AddRange(queryRestrictionsEditor.ConditionsList);

			}
			// Stores the folder and the selected storage name; the name is taken from the combo
			// box text, so it may be a typed value not in the list.
			if (Job.Type == ImportExportJob.JobType.ImportFromLegacyFS)
			{
				Job.Path = textBoxPathToDLib.Text;
				Job.DLibName = comboBoxDlibName.Text;
				Job.Filter.Lines.Clear();
				Job.Filter.Lines.AddRange(queryRestrictionsEditor.ConditionsList);
			}
			// The user and password are saved even under Windows authentication, matching
			// LoadSqlSettingsPage, which restores them unconditionally.
			if (Job.Type == ImportExportJob.JobType.ImportFromSQL)
			{
				Job.SqlServerName = cbServer.Text;
				Job.SqlDatabaseName = edDatabase.Text;
				Job.DBAuthenticationType = rbSQL.Checked ? ImportExportJob.AuthenticationType.SqlAuthentication : ImportExportJob.AuthenticationType.WindowsAuthentication;
				Job.SqlUserName = edUser.Text;
				Job.SqlPassword = edPassword.Text;
				Job.Filter.Lines.Clear();
				Job.Filter.Lines.AddRange(queryRestrictionsEditor.ConditionsList);
			}
			// Checks run in order: the source control, then the destination control, then the
			// actual passwords against the databases via IsDecryptPasswordValid. Both passwords
			// are stored only when all three pass; otherwise the Encrypt/Decrypt tab is selected
			// and saving stops.
			if (Job.Type == ImportExportJob.JobType.ExportToFolder)
			{
                if (!decryptDataControl1.IsValid(false))
                {
                    tabProperties.SelectedTab = tabPageEncryptDecrypt;
                    return;
                }
                else if (!encryptDataControl.IsValid())
                {
                    tabProperties.SelectedTab = tabPageEncryptDecrypt;
                    return;
                }
                else
                {
                    if (IsDecryptPasswordValid(decryptDataControl1.Password, encryptDataControl.Password))
                    {
                        Job.DestinationPassword = encryptDataControl.Password;
                        Job.Password = decryptDataControl1.Password;
                    }
                    else
                    {
                        tabProperties.SelectedTab = tabPageEncryptDecrypt;
                        return;
                    }
                }
				Job.Decrypt = !string.IsNullOrEmpty(Job.Password);
				Job.Path = edExportFolder.Text;
                if (checkBoxMarkAsDeleted.Checked)
                {
                    Job.HasMarkAsDeletedEnabled = true;
                }
                else
                {
                    Job.HasMarkAsDeletedEnabled = false;
                }
				// The filter is cleared here and rebuilt below from the editor's list, after
				// SavePeriodFilter has added the new date condition or the else branch has removed
				// the old one.
				Job.Filter.Lines.Clear();
                if (!checkBoxExportAll.Checked)
                {
                    // Convert.ToInt32 throws FormatException for a non-numeric PeriodRange and
                    // returns 0 for null.
                    Job.Period = GetDateRangePattern();
                    SavePeriodFilter();
                    if (radioButtonOlderThan.Checked)
                    {
                        Job.TimeAmount = Convert.ToInt32(maintenanceDateRangeOlderThan.PeriodRange);
                        Job.Occurrence = maintenanceDateRangeOlderThan.OccurrenceRange;
                    }
                    if (radioButtonInTheLast.Checked)
                    {
                        Job.TimeAmount = Convert.ToInt32(maintenanceDateRangeInTheLast.PeriodRange);
                        Job.Occurrence = maintenanceDateRangeInTheLast.OccurrenceRange;
                    }
                }
                else
                {
                    // With "export all", the period settings are reset and the date condition
                    // added by an earlier save is removed from the editor's list, so it is not
                    // copied back into Job.Filter. The match is by operator and string value, so
                    // any condition identical to the remembered date line is removed too.
                    Job.Period = string.Empty;
                    Job.TimeAmount = 0;
                    Job.Occurrence = String.Empty;
                    if (m_periodFilterLines.Count > 0)
                    {
                        FilterLine periodFilterLine = queryRestrictionsEditor.ConditionsList.Find(item => item.FieldOperator == m_periodFilterLines[0].FieldOperator && item.StringValue == m_periodFilterLines[0].StringValue);
                        if (periodFilterLine != null)
                        {
                            queryRestrictionsEditor.ConditionsList.RemoveAll(item => item.FieldOperator == m_periodFilterLines[0].FieldOperator && item.StringValue == m_periodFilterLines[0].StringValue);
                        }
                    }
                    Job.PeriodFilter.Lines.Clear();
                }
				Job.Filter.Lines.AddRange(queryRestrictionsEditor.ConditionsList);
			}
            if (Job.Type == ImportExportJob.JobType.ExportToSQL)
            {
                Job.Type = ImportExportJob.JobType.ExportToSQL;
                Job.SqlServerName = databaseSettingsScheduled.ServerName;
                Job.SqlDatabaseName = databaseSettingsScheduled.DataBaseName;
                Job.SqlTableName = databaseSettingsScheduled.TableName;
                if (databaseSettingsScheduled.IsSqlAuthentication)
                {
                    Job.DBAuthenticationType = ImportExportJob.AuthenticationType.SqlAuthentication;
                    Job.SqlUserName = databaseSettingsScheduled.UserName;
                    Job.SqlPassword = databaseSettingsScheduled.Password;
                }
                else
                {
                    Job.DBAuthenticationType = ImportExportJob.AuthenticationType.WindowsAuthentication;
                }
                // The source password comes from the decrypt tab, which is shown for SQL export
                // only when the main storage is encrypted.
                Job.Password = decryptDataControl.Password;

                Job.SqlTableColumns.Clear();
                // The column list is replaced by the one the columns control returns;
                // HasAllColumns and HasDescriptions are stored alongside it.
                Job.SqlTableColumns = databaseColumnsScheduled.GetAllCheckedColumns;
                Job.HasAllColumns = databaseColumnsScheduled.IsExportAllColumnsChecked;
                Job.HasDescriptions = databaseColumnsScheduled.IsExportDecriptionsChecked;
                Job.HasMarkAsDeletedEnabled = checkBoxMarkAsDeleted.Checked;

                // For SQL export, DeAnonymize follows the global AnonymizeData setting rather than
                // the checkbox, and the passwords are copied only when the checkbox is checked.
                // For example, AnonymizeData on with the box unchecked saves DeAnonymize true and
                // keeps the old passwords.
                if (EncryptionSettings.AnonymizeData)
                {
                    Job.DeAnonymize = true;
                    if (anonDataControl.IsDecryptAnonymizedChecked)
                    {
                        Job.AnonPassword1 = anonDataControl.Pass1;
                        Job.AnonPassword2 = anonDataControl.Pass2;
                    }
                }
                else
                {
                    Job.DeAnonymize = false;
                }

                Job.Filter.Lines.Clear();
                if (!checkBoxExportAll.Checked)
                {
                    Job.Period = GetDateRangePattern();
                    SavePeriodFilter();
                    if (radioButtonOlderThan.Checked)
                    {
                        Job.TimeAmount = Convert.ToInt32(maintenanceDateRangeOlderThan.PeriodRange);
                        Job.Occurrence = maintenanceDateRangeOlderThan.OccurrenceRange;
                    }
                    if (radioButtonInTheLast.Checked)
                    {
                        Job.TimeAmount = Convert.ToInt32(maintenanceDateRangeInTheLast.PeriodRange);
                        Job.Occurrence = maintenanceDateRangeInTheLast.OccurrenceRange;
                    }
                }
                else
                {
                    Job.Period = string.Empty;
                    Job.TimeAmount = 0;
                    Job.Occurrence = String.Empty;
                    if (m_periodFilterLines.Count > 0)
                    {
                        FilterLine periodFilterLine = queryRestrictionsEditor.ConditionsList.Find(item => item.FieldOperator == m_periodFilterLines[0].FieldOperator && item.StringValue == m_periodFilterLines[0].StringValue);
                        if (periodFilterLine != null)
                        {
                            queryRestrictionsEditor.ConditionsList.RemoveAll(item => item.FieldOperator == m_periodFilterLines[0].FieldOperator && item.StringValue == m_periodFilterLines[0].StringValue);
                        }
                    }
                    Job.PeriodFilter.Lines.Clear();
                }
                Job.Filter.Lines.AddRange(queryRestrictionsEditor.ConditionsList);
            }
            // Same three-step password check as ExportToFolder, with the recorded source and
            // destination taken from LoadEncryptDecryptPage.
            if (Job.Type == ImportExportJob.JobType.CopyData)
            {
                if (!decryptDataControl1.IsValid(false))
                {
                    tabProperties.SelectedTab = tabPageEncryptDecrypt;
                    return;
                }
                else if (!encryptDataControl.IsValid())
                {
                    tabProperties.SelectedTab = tabPageEncryptDecrypt;
                    return;
                }
                else
                {
                    if (IsDecryptPasswordValid(decryptDataControl1.Password, encryptDataControl.Password))
                    {
                        Job.DestinationPassword = encryptDataControl.Password;
                        Job.Password = decryptDataControl1.Password;
                    }
                    else
                    {
                        tabProperties.SelectedTab = tabPageEncryptDecrypt;
                        return;
                    }
                }
                // With the main source, the path and name come from m_dbConnInfo; if it is null,
                // the previous Job.Path and DLibName stay. A non-main source must exist on disk,
                // and ValidateSourceDb shows a warning and stops the save otherwise.
                if (copyDatabaseControl1.IsMainDBFromChecked)
                {
                    if (m_dbConnInfo != null)
                    {
                        Job.Path = m_dbConnInfo.Path;
                        Job.DLibName = m_dbConnInfo.DbName;
                    }
                    Job.IsSourceDBMain = true;
                }
                else
                {
                    if (!ValidateSourceDb(copyDatabaseControl1.FromDatabasePath, copyDatabaseControl1.FromDatabaseName))
                    {
                        return;
                    }
                    Job.Path = copyDatabaseControl1.FromDatabasePath;
                    Job.DLibName = copyDatabaseControl1.FromDatabaseName;
                    Job.IsSourceDBMain = false;
                }
                // The destination is not checked for existence here, unlike the source.
                if (copyDatabaseControl1.IsMainDBToChecked)
                {
                    if (m_dbConnInfo != null)
                    {
                        Job.DestinationPath = m_dbConnInfo.Path;
                        Job.DestinationDLibName = m_dbConnInfo.DbName;
                    }
                    Job.IsDestinationDBMain = true;
                }
                else
                {
                    Job.DestinationPath = copyDatabaseControl1.ToDatabasePath;
                    Job.DestinationDLibName = copyDatabaseControl1.ToDatabaseName;
                    Job.IsDestinationDBMain = false;
                }
                if (checkBoxMarkAsDeleted.Checked)
                {
                    Job.HasMarkAsDeletedEnabled = true;
                }
                else
                {
                    Job.HasMarkAsDeletedEnabled = false;
                }
                Job.Filter.Lines.Clear();
                if (!checkBoxExportAll.Checked)
                {
                    Job.Period = GetDateRangePattern();
                    SavePeriodFilter();
                    if (radioButtonOlderThan.Checked)
                    {
                        Job.TimeAmount = Convert.ToInt32(maintenanceDateRangeOlderThan.PeriodRange);
                        Job.Occurrence = maintenanceDateRangeOlderThan.OccurrenceRange;
                    }
                    if (radioButtonInTheLast.Checked)
                    {
                        Job.TimeAmount = Convert.ToInt32(maintenanceDateRangeInTheLast.PeriodRange);
                        Job.Occurrence = maintenanceDateRangeInTheLast.OccurrenceRange;
                    }
                }
                else
                {
                    Job.Period = string.Empty;
                    Job.TimeAmount = 0;
                    Job.Occurrence = String.Empty;
                    if (m_periodFilterLines.Count > 0)
                    {
                        FilterLine periodFilterLine = queryRestrictionsEditor.ConditionsList.Find(item => item.FieldOperator == m_periodFilterLines[0].FieldOperator && item.StringValue == m_periodFilterLines[0].StringValue);
                        if (periodFilterLine != null)
                        {
                            queryRestrictionsEditor.ConditionsList.RemoveAll(item => item.FieldOperator == m_periodFilterLines[0].FieldOperator && item.StringValue == m_periodFilterLines[0].StringValue);
                        }
                    }
                    Job.PeriodFilter.Lines.Clear();
                }
                Job.Filter.Lines.AddRange(queryRestrictionsEditor.ConditionsList);
            }
            // The destination password is passed as empty. For this job type no destination name
            // or path is recorded, so IsDecryptPasswordValid checks only the source database.
            if (Job.Type == ImportExportJob.JobType.CommitDeletion)
            {
                if (!decryptDataControl.IsValid(false))
                {
                    tabProperties.SelectedTab = tabPageDecrypt;
                    return;
                }
                else
                {
                    if (IsDecryptPasswordValid(decryptDataControl.Password, string.Empty))
                    {
                        Job.Password = decryptDataControl.Password;
                    }
                    else
                    {
                        tabProperties.SelectedTab = tabPageDecrypt;
                        return;
                    }
                }
                if (selectDLibDatabaseControlDeletion.IsMainDatabaseChecked)
                {
                    if (m_dbConnInfo != null)
                    {
                        Job.Path = m_dbConnInfo.Path;
                        Job.DLibName = m_dbConnInfo.DbName;
                    }
                    Job.IsSourceDBMain = true;
                }
                else
                {
                    if (!ValidateSourceDb(selectDLibDatabaseControlDeletion.FolderPath, selectDLibDatabaseControlDeletion.DatabaseName))
                    {
                        return;
                    }
                    Job.Path = selectDLibDatabaseControlDeletion.FolderPath;
                    Job.DLibName = selectDLibDatabaseControlDeletion.DatabaseName;
                    Job.IsSourceDBMain = false;
                }
            }
            // Trailing backslashes are stripped. For example, @"C:\Logs\\" becomes @"C:\Logs"; a
            // drive root @"D:\" keeps its backslash.
            if (!string.IsNullOrEmpty(Job.Path))
            {
                while (Job.Path.EndsWith("\\") && !Job.Path.EndsWith(":\\"))
                {
                    Job.Path = Job.Path.Remove(Job.Path.Length - 1);
                }
            }
        }

		/// <summary>
		/// If the database selection changed and the user never entered the affected encryption
		/// tab, that page is reloaded first. This way the recorded source and destination and the
		/// control states match the current selection before SaveJob checks passwords against them.
		/// </summary>
		private void DJobProperties_SaveData(bool isNew, PropertyPageBase sender)
		{
            if (m_hasCopyDataChanged)
            {
                LoadEncryptDecryptPage();
                m_hasCopyDataChanged = false;
            }
            if (m_hasCommitDeletionChanged)
            {
                LoadDecryptPage();
                m_hasCommitDeletionChanged = false;
            }
            SaveJob();
		}
		#endregion
        #region FilteringActions

        /// <summary>
        /// Builds one condition on the "date" field, wrapped in its own pair of brackets and linked
        /// with And. "Older than N" becomes date Less_Than today minus N days; "in the last N"
        /// becomes date Greater_Than today minus N days. For example, with GetNumberOfDays 7, the
        /// value is the date seven days before now, formatted with FormatUtils.DateFormatShort. The
        /// stored value is therefore an absolute date fixed at save time. If neither radio is
        /// checked, the operator keeps its default and the value is today. Any exception is logged
        /// and null is returned.
        /// </summary>
        private FilterLine GetDatePattern()
        {
            FilterLine filterLine = new FilterLine();
            try
            {
                string dateFilterName = "date";
                int selectedFilterValue = 0;
                filterLine.OpenedBracketsCount = 1;
                filterLine.FieldName = dateFilterName;
                filterLine.FieldType = FieldType.date;
                if (radioButtonOlderThan.Checked)
                {
                    filterLine.FieldOperator = FieldOperator.Less_Than;
                    selectedFilterValue = maintenanceDateRangeOlderThan.GetNumberOfDays;
                }
                else if (radioButtonInTheLast.Checked)
                {
                    filterLine.FieldOperator = FieldOperator.Greater_Than;
                    selectedFilterValue = maintenanceDateRangeInTheLast.GetNumberOfDays;
                }
                DateTime dNow = DateTime.Now;
                DateTime dFilter = dNow.AddDays(-selectedFilterValue);
                filterLine.StringValue = dFilter.ToString(FormatUtils.DateFormatShort);
                filterLine.LineLinkOperator = LineLinkOperator.And;
                filterLine.ClosedBracketsCount = 1;
            }
            catch (Exception ex)
            {
                LANDETROLog.LogError("Failed to get date period filter: {0}", ex.Message);
                return null;
            }
            return filterLine;
        }

        /// <summary>
        /// Encodes the period as a letter, the amount and a unit letter. For example, "older than",
        /// "7", "Days" gives "o7d", and "in the last", "2", "Weeks" gives "l2w". An unrecognised
        /// unit adds no unit letter, and with neither radio checked the result is empty.
        /// LoadPeriodFilterPage reads back only the first letter.
        /// </summary>
        private string GetDateRangePattern()
        {
            StringBuilder sb = new StringBuilder();
            if (radioButtonOlderThan.Checked)
            {
                sb.Append("o");
                sb.Append(maintenanceDateRangeOlderThan.PeriodRange);
                if (maintenanceDateRangeOlderThan.OccurrenceRange == Enum.GetName(typeof(ImportExportJob.DataRangePattern), ImportExportJob.DataRangePattern.Days))
                {
                    sb.Append("d");
                }
                else if (maintenanceDateRangeOlderThan.OccurrenceRange == Enum.GetName(typeof(ImportExportJob.DataRangePattern), ImportExportJob.DataRangePattern.Weeks))
                {
                    sb.Append("w");
                }
                else if (maintenanceDateRangeOlderThan.OccurrenceRange == Enum.GetName(typeof(ImportExportJob.DataRangePattern), ImportExportJob.DataRangePattern.Months))
                {
                    sb.Append("m");
                }
            }
            else if (radioButtonInTheLast.Checked)
            {
                sb.Append("l");
                sb.Append(maintenanceDateRangeInTheLast.PeriodRange);
                if (maintenanceDateRangeInTheLast.OccurrenceRange == Enum.GetName(typeof(ImportExportJob.DataRangePattern), ImportExportJob.DataRangePattern.Days))
                {
                    sb.Append("d");
                }
                else if (maintenanceDateRangeInTheLast.OccurrenceRange == Enum.GetName(typeof(ImportExportJob.DataRangePattern), ImportExportJob.DataRangePattern.Weeks))
                {
                    sb.Append("w");
                }
                else if (maintenanceDateRangeInTheLast.OccurrenceRange == Enum.GetName(typeof(ImportExportJob.DataRangePattern), ImportExportJob.DataRangePattern.Months))
                {
                    sb.Append("m");
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Replaces the job's period filter with a fresh date condition. It removes the previously
        /// added date condition from the editor's list and, when needed, wraps the remaining user
        /// conditions in one extra bracket pair. It then appends the new date condition, so the
        /// final filter reads as (user conditions) AND date. Note that PeriodFilter.Lines receives
        /// the result of GetDatePattern even when it is null.
        /// </summary>
        private void SavePeriodFilter()
        {
            FilterLine filterLine = GetDatePattern();
            Job.PeriodFilter.Lines.Clear();
            Job.PeriodFilter.Lines.Add(filterLine);
            if (radioButtonOlderThan.Checked)
            {
                Job.TimeAmount = Convert.ToInt32(maintenanceDateRangeOlderThan.PeriodRange);
                Job.Occurrence = maintenanceDateRangeOlderThan.OccurrenceRange;
            }
            if (radioButtonInTheLast.Checked)
            {
                Job.TimeAmount = Convert.ToInt32(maintenanceDateRangeInTheLast.PeriodRange);
                Job.Occurrence = maintenanceDateRangeInTheLast.OccurrenceRange;
            }
            // The cleanup and bracket logic runs only when the user has conditions; with an empty
            // list the date condition is simply appended.
            if (queryRestrictionsEditor.ConditionsList.Count > 0)
            {
                if (m_periodFilterLines.Count > 0)
                {
                    FilterLine periodFilterLine = queryRestrictionsEditor.ConditionsList.Find(item => item.FieldOperator == m_periodFilterLines[0].FieldOperator && item.StringValue == m_periodFilterLines[0].StringValue);
                    if (periodFilterLine != null)
                    {
                        queryRestrictionsEditor.ConditionsList.RemoveAll(item => item.FieldOperator == m_periodFilterLines[0].FieldOperator && item.StringValue == m_periodFilterLines[0].StringValue);
                    }
                }
                bool isBracketCountZero = false;
                int sum = 0;
                if (queryRestrictionsEditor.ConditionsList.Count > 1)
                {
                    for (int i = 0; i < queryRestrictionsEditor.ConditionsList.Count - 1; i++)
                    {
                        FilterLine tempFL = queryRestrictionsEditor.ConditionsList[i];
                        sum += tempFL.OpenedBracketsCount;
                        sum -= tempFL.ClosedBracketsCount;
                        if (sum <= 0)
                        {
                            isBracketCountZero = true;
                        }
                    }
                }
                if (isBracketCountZero)
                {
                    // Adds one bracket before the first condition and one after the last, and
                    // makes the last condition link with And to the date condition that follows.
                    queryRestrictionsEditor.ConditionsList[0].OpenedBracketsCount += 1;
                    queryRestrictionsEditor.ConditionsList[queryRestrictionsEditor.ConditionsList.Count - 1].ClosedBracketsCount += 1;
                    queryRestrictionsEditor.ConditionsList[queryRestrictionsEditor.ConditionsList.Count - 1].LineLinkOperator = LineLinkOperator.And;
                }
            }
            // Only a successfully built condition is remembered and added to the editor; the clone
            // lets a later save find this exact line by operator and value.
            if (filterLine != null)
            {
                m_periodFilterLines = Filter.CloneLines( Job.PeriodFilter.Lines );
                queryRestrictionsEditor.ConditionsList.Add(filterLine);
            }
        }
        #endregion

        /// <summary>
        /// Each global anonymization password that is set must equal the corresponding value in the
        /// control. Each mismatch shows its own warning naming the recorded source database, so
        /// both warnings can appear in one call.
        /// </summary>
        public bool IsDeAnonymizePasswordValid()
        {
            bool isValid = true;
            if (!string.IsNullOrEmpty(EncryptionSettings.Password1) && (anonDataControl.Pass1 != EncryptionSettings.Password1))
            {
                MsgBox.Show(this, string.Format(Properties.Resources.SourceDeAnonPass1IsInvalid, m_sourceDBName), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                isValid = false;
            }
            if (!string.IsNullOrEmpty(EncryptionSettings.Password2) && (anonDataControl.Pass2 != EncryptionSettings.Password2))
            {
                MsgBox.Show(this, string.Format(Properties.Resources.SourceDeAnonPass2IsInvalid1, m_sourceDBName), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Each side is checked only when both its path and name are recorded and the database
        /// reports itself encrypted. An unencrypted or unrecorded database passes regardless of the
        /// password given. Each failing side shows its own warning, and the result is false if
        /// either side fails.
        /// </summary>
        public bool IsDecryptPasswordValid(string passwordSource, string passwordDestination)
        {
            bool isValid = true;
            if (!string.IsNullOrEmpty(m_sourceDBPath) && !string.IsNullOrEmpty(m_sourceDBName))
            {
                if (DBUtils.IsDbEncrypted(m_sourceDBPath, m_sourceDBName) && !DBUtils.IsPasswordOK(m_sourceDBPath, m_sourceDBName, passwordSource))
                {
                    MsgBox.Show(this, string.Format(Properties.Resources.SourceDecryptPasswordIsInvalid, m_sourceDBName), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    isValid = false;
                }
            }
            if (!string.IsNullOrEmpty(m_destinationDBPath) && !string.IsNullOrEmpty(m_destinationDBName))
            {
                if (DBUtils.IsDbEncrypted(m_destinationDBPath, m_destinationDBName) && !DBUtils.IsPasswordOK(m_destinationDBPath, m_destinationDBName, passwordDestination))
                {
                    MsgBox.Show(this, string.Format(Properties.Resources.DestinationDecryptPasswordIsInvalid, m_destinationDBName), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    isValid = false;
                }
            }
            return isValid;
        }

        #region Validating

        /// <summary>
        /// Runs the checks for the job's type in a fixed order. The first failure selects the tab
        /// that needs attention and returns false. Passing every check, or having a type without
        /// checks, returns true.
        /// </summary>
        private bool DJobProperties_ValidateData()
		{
            if (Job.Type == ImportExportJob.JobType.CommitDeletion)
            {
                if (!selectDLibDatabaseControlDeletion.IsMainDatabaseChecked)
                {
                    if (!ValidateSourceDb(selectDLibDatabaseControlDeletion.FolderPath, selectDLibDatabaseControlDeletion.DatabaseName))
                    {
                        tabProperties.SelectedTab = tabPageCommitDeletion;
                        return false;
                    }
                }
                if (EncryptionSettings.AnonymizeData)
                {
                    if (!(anonDataControl.ValidateData()))
                    {
                        tabProperties.SelectedTab = tabPageAnon;
                        return false;
                    }
                    if (!IsDeAnonymizePasswordValid())
                    {
                        tabProperties.SelectedTab = tabPageAnon;
                        return false;
                    }
                }
                if (!decryptDataControl.IsValid(false))
                {
                    tabProperties.SelectedTab = tabPageDecrypt;
                    return false;
                }
                if (!IsDecryptPasswordValid(decryptDataControl.Password, string.Empty))
                {
                    tabProperties.SelectedTab = tabPageDecrypt;
                    return false;
                }
            }
            if (Job.Type == ImportExportJob.JobType.CopyData)
            {
                if (!(queryRestrictionsEditor.IsUIValid()))
                {
                    tabProperties.SelectedTab = tabPageData;
                    return false;
                }
                if (!decryptDataControl1.IsValid(false))
                {
                    tabProperties.SelectedTab = tabPageEncryptDecrypt;
                    return false;
                }
                if (!encryptDataControl.IsValid())
                {
                    tabProperties.SelectedTab = tabPageEncryptDecrypt;
                    return false;
                }
                if (!IsDecryptPasswordValid(decryptDataControl1.Password, encryptDataControl.Password))
                {
                    tabProperties.SelectedTab = tabPageEncryptDecrypt;
                    return false;
                }
                if (EncryptionSettings.AnonymizeData)
                {
                    if (!(anonDataControl.ValidateData()))
                    {
                        tabProperties.SelectedTab = tabPageAnon;
                        // When anonymization validation fails, the de-anonymize boxes are checked
                        // again for every global password that is set, before the user is sent
                        // back to the tab.
                        if (!string.IsNullOrEmpty(EncryptionSettings.Password1))
                        {
                            anonDataControl.IsDecryptAnonymizedChecked = true;
                        }
                        if (!string.IsNullOrEmpty(EncryptionSettings.Password2))
                        {
                            anonDataControl.IsDecryptAnonymizedSecChecked = true;
                        }
                        return false;
                    }
                    if (!IsDeAnonymizePasswordValid())
                    {
                        tabProperties.SelectedTab = tabPageAnon;
                        return false;
                    }
                }
                // Only "other" databases are checked: the source must be valid in the control and
                // exist on disk, while the destination only has to be valid in the control.
                if (!copyDatabaseControl1.IsMainDBFromChecked)
                {
                    if (!(copyDatabaseControl1.IsValidDatabaseControlFrom))
                    {
                        tabProperties.SelectedTab = tabPageCopyData;
                        return false;
                    }
                    if (!ValidateSourceDb(copyDatabaseControl1.FromDatabasePath, copyDatabaseControl1.FromDatabaseName))
                    {
                        tabProperties.SelectedTab = tabPageCopyData;
                        return false;
                    }
                }
                if (!copyDatabaseControl1.IsMainDBToChecked)
                {
                    if (!(copyDatabaseControl1.IsValidDatabaseControlTo))
                    {
                        tabProperties.SelectedTab = tabPageCopyData;
                        return false;
                    }
                }
            }
            if (Job.Type == ImportExportJob.JobType.ExportToFolder)
            {
                if (!(queryRestrictionsEditor.IsUIValid()))
                {
                    tabProperties.SelectedTab = tabPageData;
                    return false;
                }
            }

			if (Job.Type == ImportExportJob.JobType.ExportToSQL)
			{
                // After the settings pass, a connection test is started with RunWorker. The loop
                // then waits until the worker reports it has ended. Meanwhile the
                // ConnectionTestStarted and ConnectionTestFinished handlers disable and re-enable
                // the form.
                if (databaseSettingsScheduled.ValidateDBSettings())
                {
                    databaseSettingsScheduled.RunWorker(false, null, null);
                }
                else
                {
                    return false;
                }
                while (!databaseSettingsScheduled.IsWorkerTestConnectionEnded)
                {
                    // Application.DoEvents keeps the message loop running while this method waits,
                    // and Thread.Sleep(0) yields the rest of the time slice on each pass.
                    Application.DoEvents();
                    Thread.Sleep(0);
                }
                // A failed connection does not block saving on its own: answering Yes keeps going,
                // and only No returns false.
                if (!databaseSettingsScheduled.HasConnectionSucceeded)
                {
                    tabProperties.SelectedTab = tabPageSqlSettingsForExport;
                    if (MsgBox.Show(this, string.Format(Properties.Resources.ConnectionFailedWarning, databaseSettingsScheduled.ServerName), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        return false;
                    }
                }
                if (!databaseColumnsScheduled.ValidateDBColumns())
                {
                    tabProperties.SelectedTab = tabPageColumnsToExport;
                    return false;
                }
                if (!(queryRestrictionsEditor.IsUIValid()))
                {
                    tabProperties.SelectedTab = tabPageData;
                    return false;
                }
                if (!decryptDataControl.IsValid(false))
                {
                    tabProperties.SelectedTab = tabPageDecrypt;
                    return false;
                }
			}

            if (Job.Type == ImportExportJob.JobType.ImportFromFolder)
            {
                if (!(queryRestrictionsEditor.IsUIValid()))
                {
                    tabProperties.SelectedTab = tabPageData;
                    return false;
                }
            }
            if (Job.Type == ImportExportJob.JobType.ImportFromLegacyFS)
            {
                if (!(queryRestrictionsEditor.IsUIValid()))
                {
                    tabProperties.SelectedTab = tabPageData;
                    return false;
                }
            }
            if (Job.Type == ImportExportJob.JobType.ImportFromFolderPlus)
            {
                if (!(queryRestrictionsEditor.IsUIValid()))
                {
                    tabProperties.SelectedTab = tabPageData;
                    return false;
                }
            }
            if (Job.Type == ImportExportJob.JobType.ImportFromSQL)
            {
                if (!(queryRestrictionsEditor.IsUIValid()))
                {
                    tabProperties.SelectedTab = tabPageData;
                    return false;
                }
            }

            return true;
		}

		private bool ValidateAnonPage()
		{
			return true;
		}

		private bool ValidateDataPage()
		{
			return true;
		}

		private bool ValidateGeneralPage()
		{
			return true;
		}

        /// <summary>
        /// Shows a warning naming the path and database, and returns false, when DBUtils finds no
        /// database there. SaveJob and ValidateData use it for non-main sources only.
        /// </summary>
        private bool ValidateSourceDb(string dbPath, string dbName)
        {
            bool isValid = true;
            if (!DBUtils.DoesDbExists(dbPath, dbName))
            {
                MsgBox.Show(this, string.Format(Properties.Resources.SourceDBIsEmpty, dbPath, dbName), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                isValid = false;
            }
            return isValid;
        }
        #endregion

		/// <summary>
		/// Re-enables the form and clears the wait cursor; pairs with the started handler below
		/// around the connection test.
		/// </summary>
		private void databaseSettingsScheduled_ConnectionTestFinished(object sender, EventArgs e)
		{
			Enabled = true;
			UseWaitCursor = false;
		}

		/// <summary>
		/// Disables the whole form and shows the wait cursor while the connection test runs, so the
		/// settings cannot change mid-test.
		/// </summary>
		private void databaseSettingsScheduled_ConnectionTestStarted(object sender, EventArgs e)
		{
			Enabled = false;
			UseWaitCursor = true;
		}

		/// <summary>
		/// Uses a new dialog rather than the shared folderBrowserDialog field, so it does not start
		/// at the current path. A chosen folder updates the text box, whose TextChanged handler
		/// rescans the storage names.
		/// </summary>
		private void btnBrowseForDLib_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				textBoxPathToDLib.Text = folderBrowserDialog.SelectedPath;
			}
		}

		/// <summary>
		/// Starts the shared dialog at the current folder. The designer turns off its new-folder
		/// button, since an import folder must already exist.
		/// </summary>
		private void btnImportBrowse_Click(object sender, EventArgs e)
		{
			folderBrowserDialog.SelectedPath = edImportFolder.Text;
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				edImportFolder.Text = folderBrowserDialog.SelectedPath;
			}
		}

		/// <summary>
		/// Same browse flow as the import folder, writing to the export folder box.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			folderBrowserDialog.SelectedPath = edExportFolder.Text;
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				edExportFolder.Text = folderBrowserDialog.SelectedPath;
			}
		}

        /// <summary>
        /// The Data tab holds the general query editor. It is present for every type that shows the
        /// period filter tab, so the button always has a target.
        /// </summary>
        private void buttonAdvanced_Click(object sender, EventArgs e)
        {
            tabProperties.SelectedTab = tabPageData;
        }

        /// <summary>
        /// With "export all", the whole range group is disabled. Otherwise only the range control
        /// of the selected radio button is enabled, so just one amount and unit can be edited at a
        /// time.
        /// </summary>
        private void checkBoxExportAll_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxExportAll.Checked)
            {
                groupBoxPeriodRange.Enabled = false;
            }
            else
            {
                groupBoxPeriodRange.Enabled = true;
                if (radioButtonOlderThan.Checked)
                {
                    maintenanceDateRangeOlderThan.Enabled = true;
                    maintenanceDateRangeInTheLast.Enabled = false;
                }
                else if (radioButtonInTheLast.Checked)
                {
                    maintenanceDateRangeOlderThan.Enabled = false;
                    maintenanceDateRangeInTheLast.Enabled = true;
                }
            }
            IsDirty = true;
        }

        private void checkBoxMarkAsDeleted_CheckedChanged(object sender, EventArgs e)
        {
            IsDirty = true;
        }

        private void databaseColumnsScheduled_DataChanged(object sender, EventArgs e)
        {
            IsDirty = true;
        }

        private void databaseSettingsScheduled_DataChanged(object sender, EventArgs e)
        {
            IsDirty = true;
        }

		/// <summary>
		/// Shared change handler for many controls. It always re-syncs the import SQL user and
		/// password boxes with rbSQL, whatever raised the event. It flags a pending encrypt/decrypt
		/// reload only when the copy-database control changed.
		/// </summary>
		private void DataChanged(object sender, EventArgs e)
		{
			edUser.Enabled = rbSQL.Checked;
			edPassword.Enabled = rbSQL.Checked;
            if (sender is CopyDatabaseControl)
            {
                m_hasCopyDataChanged = true;
            }
			IsDirty = true;
		}

        private void decryptDataControlCopyData_DataChanged(object sender, EventArgs e)
        {
            IsDirty = true;
        }

        private void encryptDataControl1_DataChanged(object sender, EventArgs e)
        {
            IsDirty = true;
        }

        private void encryptDataControlCopyData_DataChanged(object sender, EventArgs e)
        {
            IsDirty = true;
        }

        private void maintenanceDateRangeInTheLast_DataChanged(object sender, EventArgs e)
        {
            IsDirty = true;
        }

        private void maintenanceDateRangeOlderThan_DataChanged(object sender, EventArgs e)
        {
            IsDirty = true;
        }

		/// <summary>
		/// Lists the storage names found in the folder typed in the path box. A storage is
		/// recognised by an XML file whose name contains "_meta.xml", and its name is the part
		/// before that; for example, "Events_meta.xml" gives "Events". Names are added once each,
		/// and the first one is selected.
		/// </summary>
		private void PopulateDlibNameComboBox()
		{
			string foundFileName = string.Empty;
			string foundStorageName = string.Empty;
			comboBoxDlibName.Items.Clear();
			comboBoxDlibName.Text = string.Empty;
            // A missing, empty or partly typed path leaves the list and text empty.
            if(!Directory.Exists(textBoxPathToDLib.Text))
            {
                return;
            }
            
            // Get the list of xml files; the storage meta files are named '<storage name>_meta.xml'
            string[] fileEntries = Directory.GetFiles(textBoxPathToDLib.Text, "*.xml");


            // Clear 'the storage name' combo box
            comboBoxDlibName.Items.Clear();
            comboBoxDlibName.Text = string.Empty;

            if (fileEntries.Length > 0)
            {
                foreach (string path in fileEntries)
                {

                    // Retrieving Storage name from the part of the file name before '_meta.xml'
                    foundFileName = Path.GetFileName(path);
                    // IndexOf finds "_meta.xml" anywhere in the file name; XML files without it
                    // are skipped.
                    int metaIndex = foundFileName.IndexOf(@"_meta.xml");
                    if (metaIndex < 0)
                    {
                        continue;
                    }
                    foundStorageName = foundFileName.Substring(0, metaIndex);

                    // If this name is already in the combo box (unique), do not add
                    if(!comboBoxDlibName.Items.Contains(foundStorageName))
                    {
                        // Add all the storage name to 'the storage name' combo box
                        comboBoxDlibName.Items.Add(foundStorageName);
                    }
                }
            }
            
            // Selecting an item raises SelectedIndexChanged, which marks the page dirty through
            // DataChanged.
            if (comboBoxDlibName.Items.Count > 0)
            {
                comboBoxDlibName.SelectedIndex = 0;
            }
		}

        /// <summary>
        /// The two period radios share a group box, so checking one unchecks the other and both
        /// handlers run. Each enables only its own range control.
        /// </summary>
        private void radioButtonInTheLast_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonInTheLast.Checked)
            {
                maintenanceDateRangeInTheLast.Enabled = true;
            }
            else
            {
                maintenanceDateRangeInTheLast.Enabled = false;
            }
            IsDirty = true;
        }

        /// <summary>
        /// Counterpart of the handler above for the "older than" range control.
        /// </summary>
        private void radioButtonOlderThan_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonOlderThan.Checked)
            {
                maintenanceDateRangeOlderThan.Enabled = true;
            }
            else
            {
                maintenanceDateRangeOlderThan.Enabled = false;
            }
            IsDirty = true;
        }

        /// <summary>
        /// Besides marking the page dirty, it schedules a LoadDecryptPage so the encryption state
        /// and recorded source follow the newly selected database.
        /// </summary>
        private void selectDLibDatabaseControlDeletion_DataChanged(object sender, EventArgs e)
        {
            IsDirty = true;
            m_hasCommitDeletionChanged = true;
        }

        /// <summary>
        /// Deferred reload: LoadDecryptPage runs only when the deletion database changed since the
        /// last load, so passwords typed on this tab are not reset on every visit.
        /// </summary>
        private void tabPageDecrypt_Enter(object sender, EventArgs e)
        {
            if (m_hasCommitDeletionChanged)
            {
                LoadDecryptPage();
                m_hasCommitDeletionChanged = false;
            }
        }

        /// <summary>
        /// Deferred reload of the source and destination encryption setup, run only after the copy
        /// selection changed.
        /// </summary>
        private void tabPageEncryptDecrypt_Enter(object sender, EventArgs e)
        {
            if (m_hasCopyDataChanged)
            {
                LoadEncryptDecryptPage();
                m_hasCopyDataChanged = false;
            }
        }

        /// <summary>
        /// Passes the current connection settings to the columns control when the user leaves the
        /// SQL settings tab, so the column page works against the server and table just entered.
        /// LoadDatabaseColumns makes the same copy at load time.
        /// </summary>
        private void tabPageSqlSettingsForExport_Leave(object sender, EventArgs e)
        {
            databaseColumnsScheduled.SqlServerName = databaseSettingsScheduled.ServerName;
            databaseColumnsScheduled.SqlDataBaseName = databaseSettingsScheduled.DataBaseName;
            databaseColumnsScheduled.SqlTableName = databaseSettingsScheduled.TableName;
            databaseColumnsScheduled.IsSqlAuthentication = databaseSettingsScheduled.IsSqlAuthentication;
            databaseColumnsScheduled.SqlUserName = databaseSettingsScheduled.UserName;
            databaseColumnsScheduled.SqlPassword = databaseSettingsScheduled.Password;
        }

		/// <summary>
		/// Runs on every text change, including each keystroke, so the folder is rescanned and the
		/// name list rebuilt each time.
		/// </summary>
		private void textBoxPathToDLib_TextChanged(object sender, EventArgs e)
		{
			IsDirty = true;
			PopulateDlibNameComboBox();
		}

	}
}
