// Stand-in for PowerPoint.exe as an add-in host (with the VSTO loader). Usage:
//   mono PowerPoint.exe [path/to/AddIn.dll ...]
// registers each add-in under HKCU Software\Microsoft\Office\PowerPoint\Addins\<name> as Visual
// Studio does for debugging, then loads every add-in registered there with LoadBehavior 3 from
// its Manifest (the .dll beside the .vsto), raises Startup and the ribbons' Load, and shows the
// window (HostWindow.cs) with a starting presentation.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Win32;

namespace PowerPointHost
{
    /// <summary>An add-in as the host loaded it.</summary>
    public class LoadedAddIn
    {
        public AddInBase AddIn;
        public Factory Factory;
        public List<RibbonBase> Ribbons;
    }

    public static class Host
    {
        public const string AddinsKey = @"Software\Microsoft\Office\PowerPoint\Addins";
        private static readonly HashSet<string> addInDirs = new HashSet<string>();

        [STAThread]
        public static void Main(string[] args)
        {
            foreach (string dll in args) Register(dll);
            Application app = NewApplication();
            List<LoadedAddIn> addIns = LoadAddIns(app);
            System.Windows.Forms.Application.Run(new HostWindow(app, addIns));
            foreach (LoadedAddIn a in addIns) Unload(a);
        }

        /// <summary>Writes the add-in's key as Visual Studio does when it starts a debug session.</summary>
        public static void Register(string dllPath)
        {
            string full = Path.GetFullPath(dllPath);
            string name = Path.GetFileNameWithoutExtension(full);
            using (RegistryKey k = Registry.CurrentUser.CreateSubKey(AddinsKey + "\\" + name))
            {
                k.SetValue("FriendlyName", name);
                k.SetValue("Description", name);
                k.SetValue("LoadBehavior", 3, RegistryValueKind.DWord);
                k.SetValue("Manifest", new Uri(Path.ChangeExtension(full, ".vsto")).AbsoluteUri + "|vstolocal");
            }
        }

        /// <summary>Loads every add-in registered for the current user with LoadBehavior 3.</summary>
        public static List<LoadedAddIn> LoadAddIns(Application app)
        {
            List<LoadedAddIn> loaded = new List<LoadedAddIn>();
            using (RegistryKey addins = Registry.CurrentUser.OpenSubKey(AddinsKey))
                foreach (string name in addins == null ? new string[0] : addins.GetSubKeyNames())
                    using (RegistryKey k = addins.OpenSubKey(name))
                    {
                        string manifest = k.GetValue("Manifest") as string;
                        if (manifest != null && 3.Equals(k.GetValue("LoadBehavior")))
                            loaded.Add(Load(Path.ChangeExtension(new Uri(manifest.Split('|')[0]).LocalPath, ".dll"), app));
                    }
            return loaded;
        }

        private static LoadedAddIn Load(string dllPath, Application app)
        {
            string dir = Path.GetDirectoryName(dllPath);
            // The add-in's own dependencies (e.g. GMap.NET.dll) sit beside it.
            if (addInDirs.Add(dir))
                AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
                {
                    string f = Path.Combine(dir, new AssemblyName(e.Name).Name + ".dll");
                    return File.Exists(f) ? Assembly.LoadFrom(f) : null;
                };
            Type type = Assembly.LoadFrom(dllPath).GetTypes().First(t => typeof(AddInBase).IsAssignableFrom(t) && !t.IsAbstract);
            Factory factory = new Factory();
            AddInBase addIn = (AddInBase)Activator.CreateInstance(type, factory, new Services(app));
            addIn.Initialize();
            List<RibbonBase> ribbons = addIn.CreateRibbonObjects().OfType<RibbonBase>().ToList();
            addIn.FinishInitialization();
            foreach (RibbonBase r in ribbons) r.RaiseLoad();
            return new LoadedAddIn { AddIn = addIn, Factory = factory, Ribbons = ribbons };
        }

        public static void Unload(LoadedAddIn a)
        {
            a.AddIn.OnShutdown();
            foreach (RibbonBase r in a.Ribbons) r.Dispose();
            a.AddIn.Dispose();
        }

        /// <summary>What a click on the ribbon control does.</summary>
        public static void Click(RibbonButton button) { button.PerformClick(); }

        /// <summary>PowerPoint with its starting presentation: titled slides and one custom show.</summary>
        public static Application NewApplication()
        {
            Application app = new Application();
            Slides slides = app.ActivePresentation.Slides;
            foreach (string t in new[] { "Our offices", "Where we travel", "Customers", "Next steps" })
            {
                Slide s = slides.Add(slides.Count + 1, PpSlideLayout.ppLayoutTitleOnly);
                Shape title = s.Shapes.AddTextbox(MsoTextOrientation.msoTextOrientationHorizontal, 36, 24, 648, 60);
                title.Name = "Title 1";
                title.TextFrame.TextRange.Text = t;
                title.TextFrame.TextRange.Font.Size = 36;
                title.TextFrame.TextRange.Font.Bold = MsoTriState.msoTrue;
            }
            app.ActivePresentation.SlideShowSettings.NamedSlideShows.Add("Offices tour", new[] { slides[1].SlideID, slides[2].SlideID });
            app.ActiveWindow.View.Slide = slides[1];
            return app;
        }

        private class Services : IServiceProvider
        {
            private readonly Application app;
            public Services(Application app) { this.app = app; }
            public object GetService(Type t) { return t.IsInstanceOfType(app) ? app : null; }
        }
    }
}
