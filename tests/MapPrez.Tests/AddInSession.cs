// Starts the add-in as PowerPoint does, through the stand-in host's own loading code (Host.Register,
// Host.LoadAddIns: Startup, then the ribbon's Load), on a clean HKCU MapPrez key and used-keys file,
// with the vendor's and Google's servers reached through the stand-in proxy. Use inside Ui.Run.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Win32;
using PowerPointHost;

namespace MapPrez.Tests
{
    public sealed class AddInSession : IDisposable
    {
        /// <summary>Where ThisAddIn's Startup puts the per-machine used-keys file.</summary>
        private static readonly string UsedKeysFile = Path.Combine(Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MapPrez"), "UsedLicensesList.dat");

        private readonly GoogleServer.TileAndGeocodeServer server = new GoogleServer.TileAndGeocodeServer(0);
        private readonly IWebProxy oldProxy = WebRequest.DefaultWebProxy;
        private LoadedAddIn loaded;

        public Microsoft.Office.Interop.PowerPoint.Application Application { get; private set; }
        public Ribbon_ToolBar Ribbon { get; private set; }

        /// <summary>Registers and loads the add-in; seed writes values into the fresh HKCU MapPrez key first.</summary>
        public static AddInSession Start(Action<RegistryKey> seed = null)
        {
            Clean();
            Host.Register(typeof(ThisAddIn).Assembly.Location);
            if (seed != null)
                using (RegistryKey k = Registry.CurrentUser.OpenSubKey(ThisAddIn.MapPrezRegistryKey, true)) seed(k);
            // A new process: Startup finds only what the seed stored.
            ResetStatics();
            AddInSession s = new AddInSession();
            s.Load();
            return s;
        }

        private AddInSession() { WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", server.Port); }

        private void Load()
        {
            Application = Host.NewApplication();
            loaded = Host.LoadAddIns(Application).Single(a => a.AddIn is ThisAddIn);
            Ribbon = (Ribbon_ToolBar)loaded.Ribbons.Single();
        }

        /// <summary>Raises the ribbon control's Click as the host does for a click on it.</summary>
        public void Click(string buttonFieldName)
        {
            Host.Click((RibbonButton)typeof(Ribbon_ToolBar).GetField(buttonFieldName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Ribbon));
        }

        /// <summary>PowerPoint closed and started again: fresh statics, the same registry and file.</summary>
        public AddInSession Restart()
        {
            Stop();
            ResetStatics();
            Load();
            return this;
        }

        private void Stop()
        {
            foreach (Form f in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList()) f.Close();
            foreach (CustomTaskPane p in Globals.ThisAddIn.CustomTaskPanes) Globals.ThisAddIn.CustomTaskPanes.Remove(p);
            Host.Unload(loaded);
        }

        public void Dispose()
        {
            Stop();
            Clean();
            WebRequest.DefaultWebProxy = oldProxy;
            server.Dispose();
        }

        private static void Clean()
        {
            Registry.CurrentUser.DeleteSubKeyTree(ThisAddIn.MapPrezRegistryKey, false);
            File.Delete(UsedKeysFile);
            ResetStatics();
        }

        /// <summary>The add-in's statics as a new process has them (Startup loads only what is stored).</summary>
        private static void ResetStatics()
        {
            SaveLoad.MapPrezRegistryKey = Registry.CurrentUser;
            ActiveOptions.CurrentOptions = new Options();
            ActiveLicenseKey_and_Credits.CurrentLicenseKey_and_Credits = new LicenseKey_and_Credits();
            ActiveLicenseKey_and_CreditsOptions.CurrentLicenseKey_and_CreditsOptions = new LicenseKey_and_CreditsOptions();
            ActiveUsedLicensesList_from_Registry.CurrentUsedLicensesList = new UsedLicensesList();
            ActiveUsedLicensesList_from_File.CurrentUsedLicensesList = new UsedLicensesList();
            ActiveAdditionalOptions.CurrentAdditionalOptions = new AdditionalOptions();
            ActiveConnectionSettings.CurrentConnectionSettings = new ConnectionSettings();
            GoogleAPIKeyManager.ActiveGoogleAPIKey = new GoogleAPIKey();
            Ribbon_ToolBar.AvtiveMapPrezToolbar = null;
            LicenseManagment.LastOpenedLicenseManagmentForm = null;
        }
    }
}
