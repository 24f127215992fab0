/*
 * Reads and writes the running program's configuration file: appSettings values by key and
 * connection strings by name. Writes go into the executable's .config file, and the cached section
 * is refreshed so the next read sees them.
 */
using System.Configuration;

namespace MELNEMEX.OrderWater.Commons
{
    /// <summary>
    /// 读写运行程序的配置文件（appSettings 与 connectionStrings）
    /// </summary>
    public class AppConfig
    {
        public string AppConfigGet(string keyName)
        {
            // A key that is absent gives null, not an exception.
            return ConfigurationManager.AppSettings[keyName];
        }

        /// <summary>
        /// 写入程序配置文件的 appSettings，并立即生效
        /// </summary>
        public void AppConfigSet(string keyName, string keyValue)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (config.AppSettings.Settings[keyName] == null)
            {
                config.AppSettings.Settings.Add(keyName, keyValue);
            }
            else
            {
                config.AppSettings.Settings[keyName].Value = keyValue;
            }
            // Modified saves only the changed settings; RefreshSection then drops the cached
            // appSettings so AppConfigGet returns the new value at once.
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        public string GetConnectionString(string name)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[name];
            // A name that is not configured gives null instead of throwing.
            return settings == null ? null : settings.ConnectionString;
        }
    }
}
