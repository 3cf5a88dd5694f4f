using System;
using System.IO;
using System.Reflection;

namespace MapPrez
{
    public partial class ThisAddIn
    {
        /// <summary>
        /// Folder MapPrez.dll was installed in (not the shadow copy that is loaded), without a
        /// trailing separator; POI_Icons, ExampleData and DefaultMarker.png are installed there.
        /// </summary>
        public static string StartDir = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
        /// <summary>
        /// The icon of a place with no icon of its own, kept apart from the icons in POI_Icons.
        /// </summary>
        public static string DefaultMarkerFileName = StartDir + Path.DirectorySeparatorChar + "DefaultMarker.png";

        public const string MapPrezRegistryKey = @"Software\Microsoft\Office\PowerPoint\Addins\MapPrez";
        /// <summary>
        /// The add-in key that the 2007 build's setup creates (the installer's 2007 path);
        /// CheckDoubleMapPrezRegistryKey stops it from loading.
        /// </summary>
        public const string MapPrezRegistryKey2007 = @"Software\Microsoft\Office\12.0\User Settings\MapPrez2007\Create\Software\Microsoft\Office\PowerPoint\AddIns\MapPrez";

        public const string MapPrezRegistryOptionsValueName = "Options";
        public const string MapPrezRegistryLicenseKey_and_CreditsValueName = "LicenseKey_and_Credits";
        public const string MapPrezRegistryUsedLicensesListValueName = "UsedLicensesList";
        public const string MapPrezRegistryAdditionalOptionsValueName = "AdditionalOptions";
        public const string MapPrezRegistryConnectionSettingsValueName = "ConnectionSettings";
        public const string MapPrezRegistryGoogleAPIKeyValueName = "GoogleAPIKey";

        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            // The registry root is chosen first, since every load below reads through it.
            SaveLoad.CheckAndSetMapPrezRegistryKey();
            SaveLoad.CheckDoubleMapPrezRegistryKey();

            ActiveOptions.LoadOptionsFromRegistry();
            ActiveLicenseKey_and_Credits.LoadLicenseKey_and_CreditsFromRegistry();
            ActiveUsedLicensesList_from_Registry.LoadUsedLicensesListFromRegistry();

            // The used keys are also kept in a per-machine file, so they stay known to every user.
            ActiveUsedLicensesList_from_File.UsedLicensesList_FileName = Path.Combine(Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MapPrez"), "UsedLicensesList.dat");
            Directory.CreateDirectory(Path.GetDirectoryName(ActiveUsedLicensesList_from_File.UsedLicensesList_FileName));
            ActiveUsedLicensesList_from_File.LoadUsedLicensesListFromFile();

            ActiveAdditionalOptions.LoadAdditionalOptionsFromRegistry();
            ActiveConnectionSettings.LoadConnectionSettingsFromRegistry();
            GoogleAPIKeyManager.ActiveGoogleAPIKey.LoadFromRegistry();

            // Asks the vendor's server for the current options; until it answers, the defaults stay.
            ActiveLicenseKey_and_CreditsOptions.LoadFromPELBETIXServer();
        }

        private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
        {
        }

        #region VSTO generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InternalStartup()
        {
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(ThisAddIn_Shutdown);
        }

        #endregion
    }
}
