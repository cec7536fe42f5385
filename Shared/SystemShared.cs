/*
 * Keeps program-wide state (the config file path, a fixed super-user id and the current user) and
 * helpers that read and write appSettings, point a WCF client endpoint at another host, and write
 * per-user registry keys. Each config helper opens the file named by ConfigFileName at the time of
 * the call.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.ServiceModel.Configuration;
using Microsoft.Win32;

namespace SystemShared
{
    public static class SystemGlobals
    {
        /// <summary>The running program's config file.</summary>
        public static string ConfigFileName = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
        public static readonly Guid SuperUserUID = new Guid("5b3c2d7e-0000-4000-8000-000000000001");
        /// <summary>
        /// Shared current user; it stays null until other code assigns it.
        /// </summary>
        public static Entities.User User;
    }

    public static class SystemMethods
    {
        /// <summary>
        /// Opens the file anew on each call, without per-user overlays, so a changed ConfigFileName
        /// takes effect on the next call.
        /// </summary>
        private static Configuration OpenConfig() =>
            ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = SystemGlobals.ConfigFileName }, ConfigurationUserLevel.None);

        public static string ReadConfigAppSetting(string key, string defaultValue)
        {
            KeyValueConfigurationElement setting = OpenConfig().AppSettings.Settings[key];
            // A missing key gives null here, so an absent setting yields defaultValue.
            return setting == null ? defaultValue : setting.Value;
        }

        public static void WriteConfigAppSetting(string key, string value)
        {
            Configuration config = OpenConfig();
            // An existing entry is overwritten rather than added again, since Add on an existing
            // key would join the values.
            if (config.AppSettings.Settings[key] == null) config.AppSettings.Settings.Add(key, value);
            else config.AppSettings.Settings[key].Value = value;
            config.Save(ConfigurationSaveMode.Modified);
            // Without this, ConfigurationManager.AppSettings keeps serving its cached values.
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>Points the named client endpoint at another host and port.</summary>
        public static void WriteWCFConfigSetting(string endpointName, string host, int port)
        {
            Configuration config = OpenConfig();
            // First throws InvalidOperationException when no client endpoint has that name.
            ChannelEndpointElement endpoint = ServiceModelSectionGroup.GetSectionGroup(config).Client.Endpoints
                .Cast<ChannelEndpointElement>().First(e => e.Name == endpointName);
            endpoint.Address = new UriBuilder(endpoint.Address) { Host = host, Port = port }.Uri;
            config.Save(ConfigurationSaveMode.Modified);
        }

        /// <summary>Adds a command to the context menu of files with the extension.</summary>
        public static void AddContextMenuItem(string extension, string menuName, string menuDescription, string menuCommand)
        {
            using (RegistryKey menu = Registry.CurrentUser.CreateSubKey(@"Software\Classes\SystemFileAssociations\" + extension + @"\shell\" + menuName))
            {
                // The empty name sets the key's default value, which Explorer shows as the menu
                // text.
                menu.SetValue("", menuDescription);
                using (RegistryKey command = menu.CreateSubKey("command"))
                    command.SetValue("", menuCommand);
            }
        }

        /// <summary>Registers the program folder's libraries ("All") or the one named, recording where each lies.</summary>
        public static void RegisterDLLs(string name)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            // Any name other than "All" is used as a search pattern; each value is named by file
            // name, holds the full path and replaces an earlier entry.
            using (RegistryKey registered = Registry.CurrentUser.CreateSubKey(@"Software\IMS\RegisteredDLLs"))
                foreach (string dll in Directory.GetFiles(folder, name == "All" ? "*.dll" : name))
                    registered.SetValue(Path.GetFileName(dll), dll);
        }
    }
}
