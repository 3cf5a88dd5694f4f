using System.Net;

namespace MapPrez
{
    /// <summary>
    /// Proxy settings used for every web request of the add-in, stored encrypted in the registry.
    /// </summary>
    public class ConnectionSettings
    {
        public bool EnableProxyAuthentication;
        public string HostName = string.Empty;
        public string Port = string.Empty;
        public string UserName = string.Empty;
        public string Password = string.Empty;
    }

    public class ActiveConnectionSettings
    {
        public static ConnectionSettings CurrentConnectionSettings = new ConnectionSettings();

        /// <summary>
        /// A proxy is used when the proxy box is checked and a host name is given.
        /// </summary>
        public static bool NeedSetProxy()
        {
            return CurrentConnectionSettings.EnableProxyAuthentication && !string.IsNullOrEmpty(CurrentConnectionSettings.HostName);
        }

        /// <summary>
        /// The proxy at HostName (and Port, when given), with the user name and password as its
        /// credentials when a user name is given.
        /// </summary>
        public static WebProxy GetWebProxy()
        {
            WebProxy Proxy = string.IsNullOrEmpty(CurrentConnectionSettings.Port)
                ? new WebProxy(CurrentConnectionSettings.HostName)
                : new WebProxy(CurrentConnectionSettings.HostName, int.Parse(CurrentConnectionSettings.Port));
            if (!string.IsNullOrEmpty(CurrentConnectionSettings.UserName))
                Proxy.Credentials = new NetworkCredential(CurrentConnectionSettings.UserName, CurrentConnectionSettings.Password);
            return Proxy;
        }

        public static bool LoadConnectionSettingsFromRegistry()
        {
            string LoadedData = SaveLoad.LoadFromRegistryWithEncryption(ThisAddIn.MapPrezRegistryConnectionSettingsValueName);
            // An empty or absent stored value keeps the current settings.
            bool Success = !(string.IsNullOrEmpty(LoadedData));
            if (Success)
            {
                CurrentConnectionSettings = (ConnectionSettings)SaveLoad.LoadFromXML(LoadedData, CurrentConnectionSettings.GetType());
            }
            return Success;
        }

        public static bool SaveConnectionSettingsToRegistry()
        {
            return SaveLoad.SaveToRegistryWithEncryption(SaveLoad.SaveToXMLData(CurrentConnectionSettings), ThisAddIn.MapPrezRegistryConnectionSettingsValueName);
        }
    }
}
