using System;
using System.Diagnostics;

namespace MapPrez
{
    /// <summary>
    /// The product's web addresses (help pages, the options file) and opening a URL in the desktop's browser.
    /// </summary>
    public class Help
    {
        private const string MapPrez_URL = "http://www.vendor.example/mapprez";
        private const string MapPrez_Help_URL = MapPrez_URL + "/help/";

        public const string MapPrez_Help_UnderConstruction = "UnderConstruction.html";
        public const string MapPrez_Help_from_Ribbon = "Ribbon.html";
        public const string MapPrez_Help_from_Options_Form = "Options.html";
        public const string MapPrez_Help_from_ConnectionSettings_Form = "ConnectionSettings.html";
        public const string MapPrez_Help_from_EditPOIIcons_Form = "EditPOIIcons.html";
        public const string MapPrez_Help_from_Groups_of_POI_Form = "Groups_of_POI.html";
        public const string MapPrez_Help_from_LicenseAndAbout_Form = "LicenseAndAbout.html";
        public const string MapPrez_Help_from_LoadPOIfromCSV_Form = "LoadPOIfromCSV.html";

        /// <summary>
        /// The encrypted options file (GAK, TC, MC, PC, RPS) read by ActiveLicenseKey_and_CreditsOptions.
        /// </summary>
        public const string MapPrez_LicenseKey_and_CreditsOptions_URL = MapPrez_URL + "/LicenseKey_and_CreditsOptions.dat";

        /// <summary>
        /// Hands the URL to the shell, which opens it in the default browser. Mono's shell
        /// execute does not open URLs, so on Unix the desktop's opener (xdg-open) gets it.
        /// </summary>
        public static void OpenURLinDefaultBrowser(string url)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + url + "\"");
            else
                Process.Start(url);
        }

        /// <summary>
        /// Opens one of the MapPrez_Help_* pages.
        /// </summary>
        public static void ShowHelpPage(string page)
        {
            OpenURLinDefaultBrowser(MapPrez_Help_URL + page);
        }
    }
}
