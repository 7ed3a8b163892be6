using System.Configuration;

namespace Branonor.ElsaLix.Common.Properties {
    
    /// <summary>
    /// Under Mono the default settings provider reads application settings only from the entry
    /// assembly's .config file, so a host that runs this library in an AppDomain of its own (a
    /// web server, a test runner) would not see its configuration. The values of the AppDomain's
    /// own configuration file are therefore laid over the loaded ones.
    /// </summary>
    internal sealed partial class Settings {
        
        protected override void OnSettingsLoaded(object sender, SettingsLoadedEventArgs e) {
            base.OnSettingsLoaded(sender, e);
            ClientSettingsSection section = ConfigurationManager.GetSection("applicationSettings/" + GetType().FullName) as ClientSettingsSection;
            if (section == null) {
                return;
            }
            foreach (SettingElement element in section.Settings) {
                SettingsPropertyValue value = PropertyValues[element.Name];
                if (value != null) {
                    value.SerializedValue = element.Value.ValueXml.InnerText;
                    value.Deserialized = false;
                }
            }
        }
    }
}
