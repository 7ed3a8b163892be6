using System;
using System.Diagnostics;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Mail;
using Branonor.ElsaLix.Common.Properties;

#pragma warning disable 1591

namespace Branonor.ElsaLix.Common {
    // ***************************************************************************
    // This class is primarily used for reading and writing configuration
    // settings at the server and the client.  It works hand in hand with the 
    // Settings.settings file (in common) by allowing you to modify its settings.
    // You can have static global application settings, user specific application
    // settings and user specific document settings.
    // ***************************************************************************

    [DebuggerStepThrough]
    public class Configuration {
        protected const string EVENT_LOG_SOURCE = "ElsaLix";
        private const string CLASS_NAME = "Branonor.ElsaLix.Common.Configuration::";
        private const string CONFIG_NAME_EMAILFROM = "ElsaLix.EMailFrom";
        private const string CONFIG_NAME_EMAILUSESSL = "EmailSettings.UseSSL";
        private const string CONFIG_NAME_EMAILTYPEHTML = "EmailSettings.SendInHTML";
        private const string CONFIG_NAME_EMAILREPLYTO = "EmailSettings.EMailReplyTo";
        private const string CONFIG_NAME_EMAILUSERCONTROL = "EmailSettings.AllowUserControl";
        private const string CONFIG_DEFAULT_CULTURE = "Globalization.DefaultCulture";
        private const string CONFIG_NAME_EMAILTMPLNEW = "EmailSettings.TemplateNewAccount";
        private const string CONFIG_NAME_EMAILTMPLPASS = "EmailSettings.TemplateForgotPassword";

        protected static DataSet globalSettings;
        protected static DataSet globalFileTypes;
        /// <summary>
        /// CurrentDatabaseVersion falls back to 299 when the stored revision is blank or
        /// non-numeric, which is below this value.
        /// </summary>
        public static int REQUIRED_DATABASE_REVISION = 310;

        /// <summary>
        /// The static constructor loads both tables the first time any member is used. If that load
        /// throws, the runtime raises TypeInitializationException and the class cannot be used
        /// again in this application domain.
        /// </summary>
        static Configuration() {
            Refresh();
        }

        /// <summary>
        /// Refresh global Settings If needed
        /// </summary>
        private static void Refresh() {
            Logger.LogEnteringEvent(CLASS_NAME + "Refresh(static)");

            try {
                Logger.LogTraceEvent(CLASS_NAME + "Refresh(static)", "Loading Global Configuration Settings");
                SqlDataAdapter dataAdapterSettings = new SqlDataAdapter();
                // A new DataSet is assigned before it is filled. Until Fill returns, GetValue
                // finds no rows and returns blank.
                globalSettings = new DataSet();
                dataAdapterSettings.SelectCommand = new SqlCommand();
                // The ORDER BY sets which row wins if a name appears more than once: GetValue
                // takes the first match, which has the lowest GLOBAL_SETTING_ID.
                dataAdapterSettings.SelectCommand.CommandText = "SELECT GLOBAL_SETTING_ID, NAME, VALUE FROM TST_GLOBAL_SETTING ORDER BY GLOBAL_SETTING_ID ASC";
                dataAdapterSettings.SelectCommand.Connection = new SqlConnection(GetConnectionStringSetting());
                // Fill opens the closed connection itself and closes it again when done.
                dataAdapterSettings.Fill(globalSettings, "GlobalSetting");

                // The file types are reloaded together with the settings, so every SetValue also
                // reloads them.
                RefreshFiletypes();
            } catch (Exception exception) {
                Logger.LogErrorEvent(CLASS_NAME + "Refresh(static)", exception);
				Logger.Flush();
                throw exception;
            }
            Logger.LogExitingEvent(CLASS_NAME + "Refresh(static)");
        }

        /// <summary>
        /// The file-type writers below do not call this, so callers must reload after an add,
        /// update or delete to see the change.
        /// </summary>
        public static void RefreshFiletypes() {
            Logger.LogEnteringEvent(CLASS_NAME + "RefreshFiletypes()");

            Logger.LogTraceEvent(CLASS_NAME + "RefreshFiletypes()", "Loading FileType Settings");
            SqlDataAdapter dataAdapterFiletypes = new SqlDataAdapter();
            globalFileTypes = new DataSet();
            dataAdapterFiletypes.SelectCommand = new SqlCommand();
            // The ORDER BY decides which row the lookups below use as the unknown-type fallback:
            // Rows[0], the entry whose extension sorts first.
            dataAdapterFiletypes.SelectCommand.CommandText = "SELECT * FROM TST_GLOBAL_FILETYPES ORDER BY FILE_EXTENSION ASC";
            dataAdapterFiletypes.SelectCommand.Connection = new SqlConnection(GetConnectionStringSetting());
            dataAdapterFiletypes.Fill(globalFileTypes, "FileTypes");

            Logger.LogExitingEvent(CLASS_NAME + "RefreshFiletypes()");
        }

        /// <summary>
        /// Returns a string value for a given global setting
        /// </summary>
        /// <param name="key">The key whose value is to be retrieved</param>
        /// <returns>The value or blank string if not found</returns>
        protected internal static string GetValue(string key) {
            //If no global settings, then return blank
            if (globalSettings == null) {
                return "";
            }

            //Get the row from the table based on the key
            DataView allRows = new DataView(globalSettings.Tables["GlobalSetting"], "NAME = '" + key + "'", "", DataViewRowState.OriginalRows);
            // Only original rows are searched. Rows loaded by Fill count, but rows added or
            // changed in the DataSet without a reload do not.
            if (allRows.Count == 0) {
                return "";
            } else {
                // VALUE must not be NULL in the table, because a DBNull cannot be cast to string.
                return (string)allRows[0]["VALUE"];
            }
        }

        /// <summary>
        /// Sets a specific global configuration value
        /// </summary>
        /// <param name="key">The key whose value is to be set</param>
        /// <param name="value">The new value to be set</param>
        protected internal static void SetValue(string key, string value) {
            Logger.LogEnteringEvent(CLASS_NAME + "SetValue(static)");
            try {
                SqlCommand command = new SqlCommand();
                command.Connection = new SqlConnection(GetConnectionStringSetting());
                command.Connection.Open();
                // Both parameters are added once and shared by the INSERT and the fallback UPDATE,
                // so the same names must appear in both statements.
                command.Parameters.AddWithValue("@name", key);
                command.Parameters.AddWithValue("@value", value);
                try {
                    //Try inserting first
                    command.CommandText = "INSERT INTO TST_GLOBAL_SETTING (NAME, VALUE) VALUES (@name, @value)";
                    command.ExecuteNonQuery();
                } catch (SqlException sqlException) {
                    // Errors 2601 and 2627 are SQL Server's duplicate-key errors for a unique
                    // index and a unique constraint. The fallback UPDATE runs only if NAME carries
                    // one of these; any other SQL error is rethrown.
                    if (sqlException.Number == 2601 || sqlException.Number == 2627) {
                        //Then update
                        command.CommandText = "UPDATE TST_GLOBAL_SETTING SET VALUE = @value WHERE NAME = @name";
                        command.ExecuteNonQuery();
                    } else {
                        throw sqlException;
                    }
                }
                // After the write, Refresh reloads both the settings and the file types, so each
                // saved value costs two full table reads.
                command.Connection.Close();

                //Refresh any local copies
                Refresh();
            } catch (Exception exception) {
                Logger.LogErrorEvent(CLASS_NAME + "SetValue(static)", exception);
				Logger.Flush();
                throw exception;
            }
            Logger.LogExitingEvent(CLASS_NAME + "SetValue(static)");
        }

        /// <summary>
        /// This retrieves the current setting for Database Connection string - if any
        /// </summary>
        /// <returns>Database Connection current setting, empty string if none</returns>
        public static string GetConnectionStringSetting() {
            // This comes from the application settings, not the database. It must be available
            // before the settings table can be loaded.
            return Settings.Default.DatabaseConnection;
        }

        /// <summary>
        /// This retrieves the current setting for Organization - if any
        /// </summary>
        /// <returns>Organization current setting, empty string if none</returns>
        public static string GetOrganizationSetting() {
            return GetValue("ElsaLix.Organization");
        }

        /// <summary>
        /// This saves the setting value for Organization
        /// </summary>
        /// <param name="value">Organization value to save</param>
        public static void SetOrganizationSetting(string value) {
            SetValue("ElsaLix.Organization", value);
        }

        /// <summary>
        /// This retrieves the current setting for FileAttachmentFolder - if any
        /// </summary>
        /// <returns>FileAttachmentFolder current setting, default folder if none</returns>
        public static string GetAttachmentFolderSetting() {
            // The fallback path applies when the key is missing or stored as an empty string.
            if (GetValue("ElsaLix.AttachmentFolder") == "") {
                return "C:\\Program Files\\ElsaLix\\Attachments";
            } else {
                return GetValue("ElsaLix.AttachmentFolder");
            }
        }

        /// <summary>
        /// This saves the setting value for FileAttachmentFolder
        /// </summary>
        /// <param name="value">FileAttachmentFolder value to save</param>
        public static void SetAttachmentFolderSetting(string value) {
            SetValue("ElsaLix.AttachmentFolder", value);
        }

        /// <summary>
        /// This retrieves the current setting for DataSetSchemas - if any
        /// </summary>
        /// <returns>DataSetSchemas current setting, empty string if none</returns>
        public static string GetDataSetSchemasSetting() {
            return Settings.Default.DataSetSchemas;
        }

        /// <summary>
        /// This retrieves the current setting for ProductType - if any
        /// </summary>
        /// <returns>ProductType current setting, empty string if none</returns>
        public static string GetProductType() {
            return GetValue("ElsaLix.ProductType");
        }

        /// <summary>
        /// This saves the setting value for ProductType
        /// </summary>
        /// <param name="value">ProductType value to save</param>
        public static void SetProductType(string value) {
            SetValue("ElsaLix.ProductType", value);
        }

        /// <summary>
        /// This retrieves the current setting for LicenseKey - if any
        /// </summary>
        /// <returns>LicenseKey current setting, empty string if none</returns>
        public static string GetLicenseKeySetting() {
            return GetValue("ElsaLix.LicenseKey");
        }

        /// <summary>
        /// This saves the setting value for LicenseKey
        /// </summary>
        /// <param name="value">LicenseKey value to save</param>
        public static void SetLicenseKeySetting(string value) {
            SetValue("ElsaLix.LicenseKey", value);
        }

        /// <summary>
        /// This retrieves the current setting for TraceLogging_Enable
        /// </summary>
        /// <returns>TraceLogging_Enable current setting</returns>
        public static bool GetTraceLoggingSetting() {
            return Settings.Default.TraceLogging_Enable;
        }

        /// <summary>
        /// This retrieves the current setting for WcfBaseUrl - if any
        /// </summary>
        /// <returns>WcfBaseUrl current setting, empty string if none</returns>
        public static string GetWcfBaseUrlSetting() {
            return Settings.Default.WcfBaseUrl;
        }

        /// <summary>
        /// This retrieves the current setting for LicenseEditable
        /// </summary>
        /// <returns>LicenseEditable current setting</returns>
        public static bool GetLicenseEditableSetting() {
            return Settings.Default.LicenseEditable;
        }

        /// <summary>
        /// This retrieves the current setting for DemoAccountEnabled
        /// </summary>
        /// <returns>DemoAccountEnabled current setting</returns>
        public static bool GetDemoAccountEnabledSetting() {
            return Settings.Default.DemoAccountEnabled;
        }

        /// <summary>
        /// This retrieves the current setting for Web Server URL - if any
        /// </summary>
        /// <returns>Web Server URL current setting, localhost URL if none</returns>
        public static string GetWebServerUrlSetting() {
            string url = GetValue("ElsaLix.WebServerUrl");
            if (url == "") { url = "http://localhost/" + GetProductType(); }
            return url;
        }

        /// <summary>
        /// This retrieves the current setting for RichTextArtifact Description - if any
        /// </summary>
        /// <returns>RichTextArtifact Description current setting (Y/N), Y if none</returns>
        public static string GetRichTextArtifactDesc() {
            string richTextArtifactDesc = GetValue("ElsaLix.RichTextArtifactDesc");
            if (richTextArtifactDesc == "") { return "Y"; }
            return richTextArtifactDesc;
        }

        /// <summary>
        /// This saves the setting value for RichText Artifact Description
        /// </summary>
        /// <param name="value">RichTextArtifactDesc value to save</param>
        public static void SetRichTextArtifactDesc(string value) {
            SetValue("ElsaLix.RichTextArtifactDesc", value);
        }

        /// <summary>
        /// This retrieves the current setting for RichText Test Steps - if any
        /// </summary>
        /// <returns>RichText Test Steps current setting (Y/N), Y if none</returns>
        public static string GetRichTextTestSteps() {
            // The value is stored under this exact key, and the setter uses the same string, so
            // the two must change together.
            string richTextTestSteps = GetValue("ElsaLix.GetRichTextTestSteps");
            if (richTextTestSteps == "") { return "Y"; }
            return richTextTestSteps;
        }

        /// <summary>
        /// This saves the setting value for RichText Test Steps
        /// </summary>
        /// <param name="value">RichTextTestSteps value to save</param>
        public static void SetRichTextTestSteps(string value) {
            SetValue("ElsaLix.GetRichTextTestSteps", value);
        }



        /// <summary>
        /// This saves the setting value for WebServerUrl
        /// </summary>
        /// <param name="value">WebServerUrl value to save</param>
        public static void SetWebServerUrlSetting(string value) {
            SetValue("ElsaLix.WebServerUrl", value);
        }

        /// <summary>
        /// This retrieves the current setting for MailServer - if any
        /// </summary>
        /// <returns>MailServer current setting, empty string if none</returns>
        public static string GetMailServerSetting() {
            return GetValue("ElsaLix.MailServer");
        }

        /// <summary>
        /// This saves the setting value for MailServer
        /// </summary>
        /// <param name="value">MailServer value to save</param>
        public static void SetMailServerSetting(string value) {
            SetValue("ElsaLix.MailServer", value);
        }

        /// <summary>
        /// This retrieves the current setting for MailServerPort - if any
        /// </summary>
        /// <returns>MailServerPort current setting, empty string if none</returns>
        public static string GetMailServerPortSetting() {
            return GetValue("ElsaLix.MailServerPort");
        }

        /// <summary>
        /// This retrieves the current setting for EmailSettings.Enabled
        /// </summary>
        /// <returns>EmailSettings.Enabled current setting, true unless set to False</returns>
        public static bool GetMailEnabledSetting() {
            string val = GetValue("EmailSettings.Enabled");
            // Only the exact, case-sensitive text "False" disables mail. A blank value, "false"
            // and "0" all count as enabled.
            if (val == "False") { return false; } else { return true; }
        }

        /// <summary>
        /// Sets the setting value for EmailSettings.Enabled
        /// </summary>
        /// <param name="value">MailEnabled value to save</param>
        public static void SetMailEnabledSetting(bool value) {
            // The value is stored as "True" or "False" to match the string comparison in the
            // getter.
            string val = (value) ? "True" : "False";
            SetValue("EmailSettings.Enabled", val);
        }

        /// <summary>
        /// This saves the setting value for MailServerPort
        /// </summary>
        /// <param name="value">MailServerPort value to save</param>
        public static void SetMailServerPortSetting(string value) {
            SetValue("ElsaLix.MailServerPort", value);
        }

        /// <summary>
        /// This retrieves the current setting for SMTP Username - if any
        /// </summary>
        /// <returns>SmtpUser current setting, empty string if none</returns>
        public static string GetSmtpUserSetting() {
            return GetValue("ElsaLix.SmtpUser");
        }

        /// <summary>
        /// This saves the setting value for SmtpUser
        /// </summary>
        /// <param name="value">SmtpUser value to save</param>
        public static void SetSmtpUserSetting(string value) {
            SetValue("ElsaLix.SmtpUser", value);
        }

        /// <summary>
        /// This retrieves the current setting for SmtpPassword - if any
        /// </summary>
        /// <returns>SmtpPassword current setting, empty string if none</returns>
        public static string GetSmtpPasswordSetting() {
            return GetValue("ElsaLix.SmtpPassword");
        }

        /// <summary>
        /// This saves the setting value for SmtpPassword
        /// </summary>
        /// <param name="value">SmtpPassword value to save</param>
        public static void SetSmtpPasswordSetting(string value) {
            SetValue("ElsaLix.SmtpPassword", value);
        }

        /// <summary>
        /// Gets/sets the notification from address for emails
        /// </summary>
        public static string NotificationFromAddress {
            get {
                return GetValue(CONFIG_NAME_EMAILFROM);
            }
            set {
                SetValue(CONFIG_NAME_EMAILFROM, value);
            }
        }

        /// <summary>
        /// Gets/sets the default culture for pages
        /// </summary>
        public static string DefaultCulture {
            get {
                return GetValue(CONFIG_DEFAULT_CULTURE);
            }
            set {
                SetValue(CONFIG_DEFAULT_CULTURE, value);
            }
        }

        /// <summary>
        /// Gets/sets whether to use SSL or not sending mail
        /// </summary>
        public static bool NotificationServerUseSSL {
            get {
                // Only the exact text "True" gives true, so a missing value means false. This is
                // the opposite default to GetMailEnabledSetting.
                return (GetValue(CONFIG_NAME_EMAILUSESSL) == "True") ? true : false;
            }
            set {
                SetValue(CONFIG_NAME_EMAILUSESSL, ((value) ? "True" : "False"));
            }
        }

        /// <summary>
        /// Gets/sets whether notifications should be in HTML format, or use simple text
        /// </summary>
        public static bool NotificationTypeHTML {
            get {
                return (GetValue(CONFIG_NAME_EMAILTYPEHTML) == "True") ? true : false;
            }
            set {
                SetValue(CONFIG_NAME_EMAILTYPEHTML, ((value) ? "True" : "False"));
            }
        }

        /// <summary>
        /// Gets/sets the notification reply-to address for emails
        /// </summary>
        public static string NotificationReplyToAddress {
            get {
                return GetValue(CONFIG_NAME_EMAILREPLYTO);
            }
            set {
                SetValue(CONFIG_NAME_EMAILREPLYTO, value);
            }
        }

        /// <summary>
        /// Gets/sets whether users can configure their own notification settings
        /// </summary>
        public static bool NotificationAllowUserControl {
            get {
                return GetValue(CONFIG_NAME_EMAILUSERCONTROL) == "True";
            }
            set {
                SetValue(CONFIG_NAME_EMAILUSERCONTROL, ((value) ? "True" : "False"));
            }
        }

        /// <summary>
        /// The current database version number
        /// </summary>
        public static int CurrentDatabaseVersion {
            // A blank or non-digit value falls back to 299, for example "abc" gives 299 and "310"
            // gives 310. A digit string beyond Int32 range still reaches Int32.Parse and throws
            // OverflowException.
            get {
                //Get the raw value
                string versionNumber = GetValue("Database.Revision");

                //Validate it
                if (!string.IsNullOrWhiteSpace(versionNumber) && versionNumber.All(char.IsNumber)) {
                    //Convert it to an integer if valid
                    return Int32.Parse(versionNumber);
                } else {
                    //Just return the version that's required in release 2.2 if not found or invalid
                    return 299;
                }
            }
        }

        /// <summary>
        /// The email template to use for new accounts
        /// </summary>
        public static string NotificationNewAccountTemplate { get; set; }

        /// <summary>
        /// The email template to use for forgotten username/password recovery
        /// </summary>
        public static string NotificationForgotPasswordTemplate { get; set; }

        /// <summary>
        /// Returns the global settings
        /// </summary>
        /// <returns></returns>
        public static DataSet GetSettingValues() {
            // This returns the shared instance. Refresh replaces it with a new DataSet, so a
            // reference held by a caller does not see later changes.
            return globalSettings;
        }

        /// <summary>
        /// The extension is trimmed and dots are removed from both ends before lowercasing, so "
        /// .PDF " looks up "pdf" and "..tar." looks up "tar". A blank input or no match returns the
        /// first row.
        /// </summary>
        public static DataRow GetFileTypeInfo(string Extension) {
            DataRow rtnRow = null;

            try {
                if (!String.IsNullOrWhiteSpace(Extension)) {
                    Extension = Extension.Trim();
                    if (Extension.StartsWith(".")) {
                        Extension = (Extension.Trim('.'));
                    }
                    DataView ftView = new DataView();
                    ftView.Table = globalFileTypes.Tables["FileTypes"];
                    ftView.AllowDelete = false;
                    ftView.AllowEdit = false;
                    ftView.AllowNew = false;
                    ftView.RowFilter = "file_extension = '" + Extension.ToLowerInvariant() + "'";
                    if (ftView.Count > 0) {
                        rtnRow = ftView[0].Row;
                    } else {
                        //Use unknown filetype
                        rtnRow = globalFileTypes.Tables["FileTypes"].Rows[0];
                    }
                } else {
                    rtnRow = globalFileTypes.Tables["FileTypes"].Rows[0];
                }
            } catch {
                if (globalFileTypes.Tables["FileTypes"].Rows.Count > 0) {
                    rtnRow = globalFileTypes.Tables["FileTypes"].Rows[0];
                }
            }
            return rtnRow;
        }

        /// <summary>
        /// A negative id returns the first row without filtering, and an id that matches nothing
        /// also falls back to the first row.
        /// </summary>
        public static DataRow GetFileTypeInfo(int ExtID) {
            DataRow rtnRow = null;

            try {
                if (ExtID > -1) {
                    DataView ftView = new DataView();
                    ftView.Table = globalFileTypes.Tables["FileTypes"];
                    ftView.AllowDelete = false;
                    ftView.AllowEdit = false;
                    ftView.AllowNew = false;
                    ftView.RowFilter = "filetype_id = " + ExtID.ToString();
                    if (ftView.Count > 0) {
                        rtnRow = ftView[0].Row;
                    } else {
                        //Use unknown filetype
                        rtnRow = globalFileTypes.Tables["FileTypes"].Rows[0];
                    }
                } else {
                    rtnRow = globalFileTypes.Tables["FileTypes"].Rows[0];
                }
            } catch {
                if (globalFileTypes.Tables["FileTypes"].Rows.Count > 0) {
                    rtnRow = globalFileTypes.Tables["FileTypes"].Rows[0];
                }
            }
            return rtnRow;
        }
        /// <summary>
        /// Returns the filetype settings
        /// </summary>
        /// <returns></returns>
        public static DataSet GetFileTypeValues() {
            // This returns the shared instance, which RefreshFiletypes replaces rather than
            // updates.
            return globalFileTypes;
        }

        /// <summary>
        /// Ids below 1 return 0 without touching the database. Errors are logged and also return 0,
        /// so 0 covers both nothing deleted and failure. The cached file types are not reloaded.
        /// </summary>
        public static int DeleteFileType(int fileTypeId) {
            if (fileTypeId < 1) {
                return 0;
            }

            try {
                SqlCommand deleteCmd = new SqlCommand();
                deleteCmd.Connection = new SqlConnection(Configuration.GetConnectionStringSetting());
                deleteCmd.CommandType = CommandType.Text;
                deleteCmd.CommandText = "DELETE FROM TST_GLOBAL_FILETYPES WHERE FILETYPE_ID = @id";
                deleteCmd.Parameters.Add("id", SqlDbType.Int);
                deleteCmd.Parameters["id"].Value = fileTypeId;
                deleteCmd.Connection.Open();
                int rowsAffected = deleteCmd.ExecuteNonQuery();
                deleteCmd.Connection.Close();
                return rowsAffected;
            } catch (Exception ex) {
                Logger.LogErrorEvent(CLASS_NAME + "DeleteFileType()", ex);
                return 0;
            }
        }

        /// <summary>
        /// Updates an existing file type
        /// </summary>
        /// <param name="fileTypeId">The current file type ID (0 for new)</param>
        /// <param name="fileExtension">The file extension to use</param>
        /// <param name="fileMime">The MIME type to assign</param>
        /// <param name="fileIcon">THe name of the relevant icon</param>
        /// <param name="fileDescription">The textual description</param>
        /// <exception cref="System.Exception">Nothing updated.</exception>
        public static void UpdateAddFileType(int fileTypeId, string fileExtension, string fileMime, string fileIcon, string fileDescription) {
            //Create either an INSERT or UPDATE SQL statement
            SqlCommand updateCmd = new SqlCommand();
            updateCmd.Connection = new SqlConnection(Configuration.GetConnectionStringSetting());
            updateCmd.CommandType = CommandType.Text;
            // An id of 0 inserts and any other id updates, so a negative id takes the UPDATE path.
            if (fileTypeId == 0) {
                // The INSERT has no column list. It depends on the table's columns being MIME,
                // icon, extension and description in that order, after an identity FILETYPE_ID.
                updateCmd.CommandText = "INSERT INTO TST_GLOBAL_FILETYPES VALUES(@mime, @icon, @extension, @description)";
            } else {
				updateCmd.CommandText = "UPDATE TST_GLOBAL_FILETYPES SET FILETYPE_MIME = @mime, FILETYPE_ICON = @icon, FILE_EXTENSION = @extension, FILE_DESCRIPTION = @description WHERE FILETYPE_ID = @id";
            }
            // The id parameter is added on both paths, but only the UPDATE statement refers to it.
            updateCmd.Parameters.Add("id", SqlDbType.Int);
            updateCmd.Parameters.Add("mime", SqlDbType.Text);
            updateCmd.Parameters.Add("icon", SqlDbType.Text);
            updateCmd.Parameters.Add("extension", SqlDbType.Text);
            updateCmd.Parameters.Add("description", SqlDbType.Text);
            updateCmd.Parameters["id"].Value = fileTypeId;
            updateCmd.Parameters["mime"].Value = fileMime;
            updateCmd.Parameters["icon"].Value = fileIcon;
            updateCmd.Parameters["extension"].Value = fileExtension;
            updateCmd.Parameters["description"].Value = fileDescription;
            updateCmd.Connection.Open();
            int affectedRows = updateCmd.ExecuteNonQuery();
            updateCmd.Connection.Close();

            //See if a new, updated or no file type entry (nothing is an error)
            if (affectedRows < 1) {
                // An UPDATE whose id matches no row affects zero rows and ends here. The cached
                // file types are not reloaded on either outcome.
                throw new Exception("Nothing updated.");
            }
        }
    }
}
