// Stand-in for the VSTO runtime (Microsoft.Office.Tools, Microsoft.Office.Tools.Ribbon and
// Microsoft.VisualStudio.Tools.Applications.Runtime), which exists only with Office on Windows.
// It holds the members the add-in's own start code and ribbon call; the host (Host.cs) drives them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    /// <summary>Marks the add-in's entry class, as VSTO's generated code does.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StartupObjectAttribute : Attribute
    {
        public StartupObjectAttribute(int index) { }
    }
}

namespace Microsoft.Office.Tools
{
    using Microsoft.Office.Tools.Ribbon;

    /// <summary>Made by the host for each add-in; hands out the ribbon factory and task pane lists.</summary>
    public class Factory
    {
        private readonly RibbonFactory ribbonFactory = new RibbonFactory();
        internal readonly List<CustomTaskPaneCollection> TaskPaneCollections = new List<CustomTaskPaneCollection>();
        public RibbonFactory GetRibbonFactory() { return ribbonFactory; }
        /// <summary>
        /// The cookie and identifier are ignored; every call adds a new, empty collection that the
        /// host watches.
        /// </summary>
        public CustomTaskPaneCollection CreateCustomTaskPaneCollection(object primaryCookie, string identifier)
        {
            CustomTaskPaneCollection c = new CustomTaskPaneCollection();
            TaskPaneCollections.Add(c);
            return c;
        }
    }

    /// <summary>Base of ThisAddIn: the host calls Initialize, then FinishInitialization (Startup).</summary>
    public class AddInBase : Component
    {
        private readonly IServiceProvider serviceProvider;
        public event EventHandler Startup;
        public event EventHandler Shutdown;

        protected AddInBase(Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
        {
            this.serviceProvider = serviceProvider;
        }

        protected internal virtual void Initialize() { }
        protected internal virtual void FinishInitialization() { }
        protected internal virtual void OnShutdown() { if (Shutdown != null) Shutdown(this, EventArgs.Empty); }
        protected internal virtual IRibbonExtension[] CreateRibbonObjects() { return new IRibbonExtension[0]; }
        protected virtual void OnStartup() { if (Startup != null) Startup(this, EventArgs.Empty); }

        /// <summary>The host's object of that type (the PowerPoint Application).</summary>
        protected T GetHostItem<T>(Type type, string primaryCookie) { return (T)serviceProvider.GetService(type); }
    }

    public class CustomTaskPane
    {
        private bool visible;
        public UserControl Control { get; private set; }
        public string Title { get; private set; }
        public int Width { get; set; }
        public event EventHandler VisibleChanged;
        internal CustomTaskPane(UserControl control, string title) { Control = control; Title = title; Width = 300; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                if (VisibleChanged != null) VisibleChanged(this, EventArgs.Empty);
            }
        }
    }

    public class CustomTaskPaneCollection : IEnumerable<CustomTaskPane>
    {
        private readonly List<CustomTaskPane> items = new List<CustomTaskPane>();
        public CustomTaskPane Add(UserControl control, string title)
        {
            CustomTaskPane p = new CustomTaskPane(control, title);
            items.Add(p);
            return p;
        }
        /// <summary>Takes the pane out of the window and disposes its control, as Office does.</summary>
        public bool Remove(CustomTaskPane taskPane)
        {
            if (!items.Remove(taskPane)) return false;
            taskPane.Visible = false;
            taskPane.Control.Dispose();
            return true;
        }
        public IEnumerator<CustomTaskPane> GetEnumerator() { return new List<CustomTaskPane>(items).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);
    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);
    public class RibbonUIEventArgs : EventArgs { }
    public class RibbonControlEventArgs : EventArgs { }

    public interface IRibbonExtension { }

    public class RibbonFactory
    {
        public RibbonTab CreateRibbonTab() { return new RibbonTab(); }
        public RibbonGroup CreateRibbonGroup() { return new RibbonGroup(); }
        public RibbonButton CreateRibbonButton() { return new RibbonButton(); }
        public RibbonCheckBox CreateRibbonCheckBox() { return new RibbonCheckBox(); }
    }

    /// <summary>A designer ribbon: its tabs hold groups, whose items are buttons and check boxes.</summary>
    public class RibbonBase : Component, IRibbonExtension
    {
        public RibbonFactory Factory { get; private set; }
        public string Name { get; set; }
        public string RibbonType { get; set; }
        public readonly List<RibbonTab> Tabs = new List<RibbonTab>();
        public event RibbonUIEventHandler Load;
        public RibbonBase(RibbonFactory factory) { Factory = factory; }
        internal void RaiseLoad() { if (Load != null) Load(this, new RibbonUIEventArgs()); }
    }

    public class RibbonControl
    {
        public string Name { get; set; }
        public string Label { get; set; }
        public bool Visible { get; set; }
        public bool Enabled { get; set; }
        public RibbonControl() { Visible = true; Enabled = true; }
    }

    public class RibbonTab : RibbonControl
    {
        public readonly List<RibbonGroup> Groups = new List<RibbonGroup>();
    }

    public class RibbonGroup : RibbonControl
    {
        public readonly List<RibbonControl> Items = new List<RibbonControl>();
    }

    public class RibbonButton : RibbonControl
    {
        public event RibbonControlEventHandler Click;
        /// <summary>What the host does when the user clicks the control.</summary>
        internal virtual void PerformClick() { if (Click != null) Click(this, new RibbonControlEventArgs()); }
    }

    /// <summary>
    /// In VSTO, RibbonCheckBox derives from RibbonControl, not RibbonButton. Here it derives from
    /// RibbonButton so the host's RibbonButton cast and PerformClick also work for check boxes.
    /// </summary>
    public class RibbonCheckBox : RibbonButton
    {
        public bool Checked { get; set; }
        internal override void PerformClick() { Checked = !Checked; base.PerformClick(); }
    }
}
