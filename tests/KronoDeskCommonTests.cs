/*
 * Tests the KronoDesk service's common code: string encryption, the settings and message-id files,
 * the event log trace switch, and turning a mail message into a remote document. xunit makes a new
 * class instance for each test, so every test gets its own temporary folder as
 * Global.APP_DATA_PATH. Dispose deletes that folder and turns trace off again, so that no test
 * sees another's files or switch. The settings tests show that FileUtils always reads and writes
 * configuration.conf under that path.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Branonor.KronoDesk.Service.Common;
using Branonor.KronoDesk.Service.Common.ApplicationClient.APIClasses;
using Rebex.Mail;
using Xunit;

namespace Branonor.Tests
{
    /// <summary>
    /// The KronoDesk service's common jobs. They share Global.APP_DATA_PATH and EvtLogger's trace
    /// switch, so they run one at a time (one collection). Under Mono the event log needs
    /// MONO_EVENTLOG_TYPE=local:&lt;folder&gt; (see the README's test command).
    /// </summary>
    [Collection("KronoDesk globals")]
    public class KronoDeskCommonTests : IDisposable
    {
        /// <summary>
        /// A GUID in the name keeps parallel runs and earlier leftovers apart.
        /// </summary>
        private readonly string dataPath = Path.Combine(Path.GetTempPath(), "branonor-tests-" + Guid.NewGuid().ToString("N"));

        public KronoDeskCommonTests()
        {
            Global.APP_DATA_PATH = Path.Combine(dataPath, "data");
        }

        public void Dispose()
        {
            // The upgrade test turns trace on through the old settings, so it is reset here.
            EvtLogger.IsTraceEnabled = false;
            if (Directory.Exists(dataPath)) Directory.Delete(dataPath, true);
        }

        /// <summary>
        /// The file that SaveSettingsFile writes and ReadSettingsFile reads.
        /// </summary>
        private string ConfigFile => Path.Combine(Global.APP_DATA_PATH, "configuration.conf");

        [Fact]
        public void EncryptionHelper_RoundTripsAValueWithAFreshInstancePerOperation()
        {
            string secret = "api-key: {1A2B-ü€}";
            // Separate instances encrypt and decrypt, so decryption must not depend on state kept
            // by the instance that encrypted.
            string encrypted = new EncryptionHelper().EncryptToString(secret);

            Assert.DoesNotContain("1A2B", encrypted);
            Assert.Equal(secret, new EncryptionHelper().DecryptString(encrypted));
        }

        [Fact]
        public void EncryptionHelper_EmptyOrUndecryptableInput()
        {
            var helper = new EncryptionHelper();
            // Empty input encrypts to null, while emptyReturnAsIs hands a blank string back
            // unchanged.
            Assert.Null(helper.EncryptToString(""));
            Assert.Equal(" ", helper.EncryptToString(" ", emptyReturnAsIs: true));
            Assert.Equal("", new EncryptionHelper().DecryptString(""));
            // Input that is not valid Base64 decrypts to an empty string instead of throwing.
            Assert.Equal("", new EncryptionHelper().DecryptString("<not base64>"));
        }

        [Fact]
        public void FileUtils_SavesSettingsEncryptedAndReadsThemBack()
        {
            var settings = new SettingsStorage_300()
            {
                Application_Servers = { new WebApplicationDetails() { Address = "http://127.0.0.1:5000/krono/", Login = "poller", ApiKey = "{KEY-1}" } },
                Email_Accounts = { new EmailServerAccountDetails() { AccountId = 4 } },
                Ignore_Words = { "unsubscribe" },
                PollInterval = 7,
                System_Initialized = true
            };

            FileUtils.SaveSettingsFile(settings);
            // The saved file holds no login in plain text.
            Assert.DoesNotContain("poller", File.ReadAllText(ConfigFile));

            // The argument is not used: a file name that does not exist still returns the saved
            // settings.
            SettingsStorage_300 read = FileUtils.ReadSettingsFile("ignored.xml");
            Assert.Equal("{KEY-1}", read.Application_Servers.Single().ApiKey);
            Assert.Equal("http://127.0.0.1:5000/krono/", read.Application_Servers.Single().Address);
            Assert.Equal(4, read.Email_Accounts.Single().AccountId);
            Assert.Equal(new[] { "unsubscribe" }, read.Ignore_Words);
            Assert.Equal(7, read.PollInterval);
            Assert.True(read.System_Initialized);
        }

        [Fact]
        public void FileUtils_UpgradesAnOlderXmlSettingsFileOnRead()
        {
            var old = new SettingsStorage_100()
            {
                Application_Servers = new List<WebApplicationDetails> { new WebApplicationDetails() { Address = "http://127.0.0.1:5000/krono/", Login = "old" } },
                Ignore_Addresses = new List<string> { "noreply@example.com" },
                PollInterval = 15,
                EnableTrace = true
            };
            // The old format is written as plain unencrypted XML to the same path the current
            // format uses.
            Directory.CreateDirectory(Global.APP_DATA_PATH);
            using (var writer = new StreamWriter(ConfigFile))
                new XmlSerializer(typeof(SettingsStorage_100)).Serialize(writer, old);

            // Reading finds the old XML, converts it to SettingsStorage_300 and keeps the lists
            // and the poll interval.
            SettingsStorage_300 read = FileUtils.ReadSettingsFile(null);

            Assert.Equal("old", read.Application_Servers.Single().Login);
            Assert.Equal(new[] { "noreply@example.com" }, read.Ignore_Addresses);
            Assert.Equal(15, read.PollInterval);
            // EnableTrace from the old file switches on EvtLogger's trace, a static setting that
            // Dispose turns off.
            Assert.True(EvtLogger.IsTraceEnabled);
            // The upgraded file is written back encrypted, as the new JSON format.
            string saved = new EncryptionHelper().DecryptString(File.ReadAllText(ConfigFile));
            Assert.Equal(15, Newtonsoft.Json.JsonConvert.DeserializeObject<SettingsStorage_300>(saved).PollInterval);
        }

        [Fact]
        public void FileUtils_SavesAndReadsTheMessageIdsOfAnAccount()
        {
            // Reading an account that has no file returns an empty list and creates that account's
            // file.
            Assert.Empty(FileUtils.ReadMessageIDsForAccount(3));
            Assert.True(File.Exists(Path.Combine(Global.APP_DATA_PATH, "acct_3.uid")));

            // Each account has its own file, so saving account 5 leaves account 3's IDs alone and
            // keeps their order.
            FileUtils.SaveMessageIDsForAccount(3, new List<string> { "<a@x>", "<b@x>" });
            FileUtils.SaveMessageIDsForAccount(5, new List<string> { "<c@x>" });

            Assert.Equal(new[] { "<a@x>", "<b@x>" }, FileUtils.ReadMessageIDsForAccount(3));
        }

        [Fact]
        public void EvtLogger_WritesErrorsAlwaysAndTraceOnlyWhileTraceIsOn()
        {
            string marker = Guid.NewGuid().ToString("N");
            // One Info with trace off, one Error, then one Info with trace on, and trace off
            // again.
            EvtLogger.IsTraceEnabled = false;
            EvtLogger.Info("trace off " + marker);
            EvtLogger.Error(new InvalidOperationException("boom " + marker), "error " + marker);
            EvtLogger.IsTraceEnabled = true;
            EvtLogger.Info("trace on " + marker);
            EvtLogger.IsTraceEnabled = false;

            List<string> written;
            using (var log = new EventLog("Application"))
                written = log.Entries.Cast<EventLogEntry>().Where(e => e.Source == "BranonorEmailPoll").Select(e => e.Message).ToList();

            Assert.DoesNotContain(written, m => m.Contains("trace off " + marker));
            string error = Assert.Single(written, m => m.Contains("error " + marker));
            // The error entry adds the exception's message and its type in brackets after the
            // text.
            Assert.Contains("boom " + marker + " [System.InvalidOperationException]", error);
            // Other tests may log in between, so the switch messages are looked for around the trace entry.
            int err = written.FindIndex(m => m.Contains("error " + marker));
            int on = written.FindIndex(m => m.Contains("trace on " + marker));
            Assert.True(on > err, "the trace entry is written while trace is on");
            // The on message lies between the error and the trace entry, and the off message comes
            // after the trace entry.
            Assert.Contains("Turning trace logging on.", written.GetRange(err, on - err));
            Assert.Contains("Turning trace logging off.", written.Skip(on));
        }

        [Fact]
        public void KronoRemoteDocument_GenerateFromMessage_AttachesTheWholeMessage()
        {
            // The received time has an offset of two hours; the file name uses local time, so the
            // expected name is built from LocalDateTime.
            var received = new DateTimeOffset(2024, 3, 5, 14, 7, 9, TimeSpan.FromHours(2));
            var message = new MailMessage() { From = "jane@example.com", To = "help@example.com", Subject = "Printer ü jam", BodyText = "It jams again.", ReceivedDate = new MailDateTime(received) };

            // 42 becomes the ticket's artifact ID and 7 the author ID.
            Krono_RemoteDocument doc = Krono_RemoteDocument.GenerateFromMessage(message, 42, 7);

            var mime = new MemoryStream();
            message.Save(mime, MailFormat.Mime);
            // BinaryData holds the whole message saved as MIME; its elements are cast to byte to
            // compare them with the saved stream.
            Assert.Equal(mime.ToArray(), doc.BinaryData.Select(b => (byte)b).ToArray());
            Assert.Equal("Message_" + received.LocalDateTime.ToString("yyyy-MM-ddTHHmmss") + ".eml", doc.FilenameOrUrl);
            Assert.Equal("Printer ü jam", doc.Description);
            Assert.Equal(42, doc.ArtifactId);
            // The document is attached to a ticket as a file attachment.
            Assert.Equal((int)Krono_ArtifactTypeEnum.Ticket, doc.ArtifactTypeId);
            Assert.Equal((int)Krono_DocumentTypeEnum.File, doc.AttachmentTypeId);
            Assert.Equal(7, doc.AuthorId);
        }
    }
}
