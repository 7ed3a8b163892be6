using System;
using System.Collections.Generic;
using System.IO;
using System.Security.AccessControl;

namespace Branonor.KronoDesk.Service.Common
{
    public class FileUtils
    {
        #region UID list Methods
        /// <summary> Reads the file containing UIDs of messages that have already been retrieved for this account. </summary>
        /// <param name="accountId"> Account ID. </param>
        /// <returns> List of the UIDs present. </returns>
        public static List<string> ReadMessageIDsForAccount(int accountId)
        {
            EvtLogger.Enter();

            List<string> result = new List<string>();

            try
            {
                string fileName = "acct_" + accountId.ToString() + ".uid";
                string dirName = Global.APP_DATA_PATH;
                string filePath = Path.Combine(dirName, fileName);
                EvtLogger.Info("Reading account file: " + Environment.NewLine + filePath);
                if (File.Exists(filePath))
                {
                    result = new List<string>(File.ReadAllLines(filePath));
                }
                else
                {
                    EvtLogger.Info("File did not exist. Creating file.");
                    // If the directory is deleted, create it.
                    if (!Directory.Exists(dirName))
                    {
                        Directory.CreateDirectory(dirName);
                    }
                    // Create the empty file in case one did not exist.
                    File.WriteAllBytes(filePath, new byte[] { });
                }
            }
            catch (Exception ex)
            {
                EvtLogger.Error(ex, "Loading account message IDs.");
                result = new List<string>();
            }

            EvtLogger.Exit();

            return result;
        }

        /// <summary> Writes the list of all messages down, that have been retrieved with the current account. </summary>
        /// <param name="accountId"> Account ID </param>
        /// <param name="messageUIDs"> String list of the message IDs retrieved </param>
        public static void SaveMessageIDsForAccount(int accountId, List<string> messageUIDs)
        {
            EvtLogger.Enter();

            try
            {
                string fileName = "acct_" + accountId.ToString() + ".uid";
                string dirName = Global.APP_DATA_PATH;
                string filePath = Path.Combine(dirName, fileName);
                EvtLogger.Info("Saving account file: " + Environment.NewLine + filePath);
                // If the directory is deleted, create it.
                if (!Directory.Exists(dirName))
                {
                    EvtLogger.Info("Directory (and file) does not exist. Creating directory '" + dirName + "'.");
                    Directory.CreateDirectory(dirName);
                }
                File.WriteAllLines(filePath, messageUIDs);
            }
            catch (Exception ex)
            {
                EvtLogger.Error(ex, "Saving UIDs to file.");
            }

            EvtLogger.Exit();
        }
        #endregion

        #region Settings Methods
        /// <summary> Reads the settings file. </summary>
        /// <param name="fileName"> The file name of the settings storage xml file. (Only used when not in portable mode.) </param>
        /// <returns> An object containing all settings that were written down. </returns>
        public static SettingsStorage_300 ReadSettingsFile(string fileName)
        {
            EvtLogger.Enter();

            SettingsStorage_300 result = null;

            bool encrypted = false;

            // Now does not check for portable mode because it should always be 'portable' (written here)
            // Always set our fileName to our data path for configuration
            fileName = Path.Combine(Global.APP_DATA_PATH, "configuration.conf");

            // Create Directory and configuration file if they do not exist.
            FileUtils.CreateConfigDirAndFile(fileName);


            if (File.Exists(fileName))
            {
                // Retrieve file contents
                string configFileContents = File.ReadAllText(fileName);

                // Attempt to decrypt a new-style configuration file's values
                try
                {
                    EncryptionHelper encryptionHelper = new EncryptionHelper();
                    string tempText = encryptionHelper.DecryptString(configFileContents);
                    if (!string.IsNullOrWhiteSpace(tempText))
                    {
                        configFileContents = tempText;
                        encrypted = true;
                    }
                }
                catch (Exception ex)
                {
                    EvtLogger.Warning(ex, "Settings file was not encrypted or error deserializing.");
                    //Could be legacy config file, or not encrypted. Load anyways.
                }

                // Attempt to set new-style configuration file values
                try
                {
                    result = Newtonsoft.Json.JsonConvert.DeserializeObject<SettingsStorage_300>(configFileContents);
                }
                catch
                {
                    // New-style configuration file failed to load: attempt to upgrade an old one.
                    try
                    {
                        System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(SettingsStorage_100));
                        var old_style_result = (SettingsStorage_100)serializer.Deserialize(new StringReader(configFileContents));
                        result = SettingsStorage_300.ConvertFrom(old_style_result);
                        encrypted = false;
                    }
                    catch (Exception ex)
                    {
                        EvtLogger.Error(ex, "Trying to upgrade settings file.");
                        result = new SettingsStorage_300();
                    }
                }
            }
            else
            {
                result = new SettingsStorage_300();
            }

            // Ensure at least some kind of encryption.
            if (!encrypted)
            {
                FileUtils.SaveSettingsFile(result);
            }

            if (result != null)
            {
                EvtLogger.IsTraceEnabled = result.EnableTrace;
            }

            EvtLogger.Exit();

            return result;
        }

        /// <summary>
        /// Turns off the watcher if supplied, saves the file, turns the watcher back if supplied on.
        /// </summary>
        /// <param name="settings"> Settings object to serialzie to file. </param>
        /// <param name="eventWatcher"> Specifies if a watcher for the specified file exists. </param>
        public static void SaveSettingsFile(SettingsStorage_300 settings, System.IO.FileSystemWatcher eventWatcher = null)
        {
            EvtLogger.Enter();

            // Don't want to get an event raised if we change the settings because of us doing it from within.
            if (eventWatcher != null && eventWatcher.EnableRaisingEvents)
            {
                eventWatcher.EnableRaisingEvents = false;
            }

            // Now does not check for portable mode because it should always be 'portable' (written here)
            // Always set our fileName
            string fileName = Path.Combine(Global.APP_DATA_PATH, "configuration.conf");

            // Create the configuration file if it does not exist.
            FileUtils.CreateConfigDirAndFile(fileName);

            // Create our serialized text for encryption
            string value = Newtonsoft.Json.JsonConvert.SerializeObject(settings);
            // Encrypt the serialized text
            EncryptionHelper encryptionHelper = new EncryptionHelper();
            string configuration = encryptionHelper.EncryptToString(value);
            // Write our encrypted serialization to file
            File.WriteAllText(fileName, configuration);

            // Turn the watcher back on, in case we had a process for it before.
            if (eventWatcher != null && !eventWatcher.EnableRaisingEvents)
            {
                eventWatcher.EnableRaisingEvents = true;
            }

            EvtLogger.Exit();
        }

        /// <summary> Creates and/or gives permissions to the configuration directory if it does not exist. </summary>
        /// <param name="fileName"> Configuration 'conf' file name to create and give permissions to (if needed) also. </param>
        private static void CreateConfigDirAndFile(string fileName)
        {
            EvtLogger.Enter();
            try
            {
                if (!Directory.Exists(Global.APP_DATA_PATH))
                {
                    Directory.CreateDirectory(Global.APP_DATA_PATH);
                }
                string parentDir = Directory.GetParent(Global.APP_DATA_PATH).FullName;

                // Give permissions to Users.
                try
                {
                    DirectorySecurity directorySecurity = Directory.GetAccessControl(parentDir);
                    directorySecurity.AddAccessRule(new FileSystemAccessRule("Users", FileSystemRights.FullControl, AccessControlType.Allow));
                    Directory.SetAccessControl(parentDir, directorySecurity);
                    // Reload directory security info to avoid subsequent calls being reset for the root folder.
                    directorySecurity = Directory.GetAccessControl(Global.APP_DATA_PATH);
                    directorySecurity.AddAccessRule(new FileSystemAccessRule("Users", FileSystemRights.FullControl, AccessControlType.Allow));
                    Directory.SetAccessControl(Global.APP_DATA_PATH, directorySecurity);
                }
                catch (Exception ex)
                {
                    EvtLogger.Error(ex, "Attempting to give permissions to config directory.");
                }

                // Create an empty file
                if (!File.Exists(fileName))
                {
                    string value = Newtonsoft.Json.JsonConvert.SerializeObject(
                        new SettingsStorage_300()
                        {
                            Application_Servers = new List<WebApplicationDetails>(),
                            Email_Accounts = new List<EmailServerAccountDetails>(),
                            Ignore_Addresses = new List<string>(),
                            Ignore_Headers = new List<string>(),
                            Ignore_Words = new List<string>(),
                            PollInterval = 10,
                            System_Initialized = false
                        });
                    EncryptionHelper encryptionHelper = new EncryptionHelper();
                    string configuration = encryptionHelper.EncryptToString(value);
                    File.WriteAllText(fileName, configuration);
                }

                // Give permissions to Users.
                try
                {
                    FileSecurity fileSecurity = File.GetAccessControl(fileName);
                    fileSecurity.AddAccessRule(new FileSystemAccessRule("Users", FileSystemRights.FullControl, AccessControlType.Allow));
                    File.SetAccessControl(fileName, fileSecurity);
                }
                catch (Exception ex)
                {
                    EvtLogger.Error(ex, "Attempting to give permissions to config file.");
                }
            }
            catch (Exception ex)
            {
                EvtLogger.Error(ex, "Trying to create and give permissions to config directory/files.");
            }
        }
        #endregion
    }
}
