/*
 * Runs the KronoDesk service's shared code on data made here. It points the shared data folder at
 * a temporary one, round-trips a string through EncryptionHelper, and saves a settings object and
 * reads it back. It then turns a mail message into a ticket document and prints that document's
 * bytes as text.
 */
using System;
using System.IO;
using System.Linq;
using Branonor.KronoDesk.Service.Common;
using Branonor.KronoDesk.Service.Common.ApplicationClient.APIClasses;
using Rebex.Mail;

namespace Branonor.Example
{
    /// <summary>KronoDesk service common code: encryption, the settings file, a mail message turned into a ticket document.</summary>
    public static class KronoDeskExample
    {
        public static void Run()
        {
            Console.WriteLine("== KronoDesk service common code ==");
            // Set before the settings are saved, so the file lands under the temporary folder
            // rather than the machine-wide application data folder that Global starts with.
            Global.APP_DATA_PATH = Path.Combine(Path.GetTempPath(), "branonor-example");

            string encrypted = new EncryptionHelper().EncryptToString("my API key");
            Console.WriteLine($"Encrypted 'my API key': {encrypted}; decrypted: '{new EncryptionHelper().DecryptString(encrypted)}'");

            var settings = new SettingsStorage_300() { PollInterval = 5, System_Initialized = true };
            settings.Application_Servers.Add(new WebApplicationDetails() { Address = "http://127.0.0.1:5000/krono/", Login = "poller", ApiKey = "{0000-KEY}" });
            FileUtils.SaveSettingsFile(settings);
            SettingsStorage_300 read = FileUtils.ReadSettingsFile(null);
            Console.WriteLine($"Settings file {Path.Combine(Global.APP_DATA_PATH, "configuration.conf")}: poll every {read.PollInterval} min, server {read.Application_Servers[0].Address} as {read.Application_Servers[0].Login}");

            var message = new MailMessage() { From = "jane@example.com", To = "help@example.com", Subject = "Printer jams", BodyText = "The printer on floor 2 jams again." };
            Krono_RemoteDocument doc = Krono_RemoteDocument.GenerateFromMessage(message, 42, null);
            // Each byte becomes the char of the same value, a Latin-1 reading that shows ASCII
            // MIME text unchanged.
            string mime = new string(doc.BinaryData.Select(b => (char)b).ToArray());
            Console.WriteLine($"Ticket #{doc.ArtifactId} document '{doc.FilenameOrUrl}' ({doc.BinaryData.Length} bytes), description '{doc.Description}':");
            Console.WriteLine(mime);
        }
    }
}
