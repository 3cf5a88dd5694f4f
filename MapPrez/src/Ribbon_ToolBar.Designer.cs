namespace MapPrez
{
    partial class Ribbon_ToolBar : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup MapGroup;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton InsertButton;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup POIpinpointsGroup;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton DeletePointsButton;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup ConfigurationGroup;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton RefreshPointsButton;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton DefineIconsButton;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup HelpGroup;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton HelpButton;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton AboutAndLicenseButton;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton OptionsButton;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton EditIconsButton;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton SavePOIFileButton;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton DefineCategoriesButton;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ExportToExcelButton;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group1;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button1;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox CheckUpdatesonStartCheckBox;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton CheckUpdatesNowButton;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup TrialExpiredGroup;
       
        private System.Windows.Forms.Timer CloseWindowTimer;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton BuyCreditsButton;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton RegisterCreditsButton;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Office.Tools.Ribbon.RibbonTab MapPrezTab = this.Factory.CreateRibbonTab();
            this.MapGroup = this.Factory.CreateRibbonGroup();
            this.InsertButton = this.Factory.CreateRibbonButton();
            this.POIpinpointsGroup = this.Factory.CreateRibbonGroup();
            this.DeletePointsButton = this.Factory.CreateRibbonButton();
            this.RefreshPointsButton = this.Factory.CreateRibbonButton();
            this.DefineIconsButton = this.Factory.CreateRibbonButton();
            this.EditIconsButton = this.Factory.CreateRibbonButton();
            this.SavePOIFileButton = this.Factory.CreateRibbonButton();
            this.DefineCategoriesButton = this.Factory.CreateRibbonButton();
            this.ExportToExcelButton = this.Factory.CreateRibbonButton();
            this.ConfigurationGroup = this.Factory.CreateRibbonGroup();
            this.OptionsButton = this.Factory.CreateRibbonButton();
            this.CheckUpdatesonStartCheckBox = this.Factory.CreateRibbonCheckBox();
            this.CheckUpdatesNowButton = this.Factory.CreateRibbonButton();
            this.HelpGroup = this.Factory.CreateRibbonGroup();
            this.HelpButton = this.Factory.CreateRibbonButton();
            this.AboutAndLicenseButton = this.Factory.CreateRibbonButton();
            this.TrialExpiredGroup = this.Factory.CreateRibbonGroup();
            this.BuyCreditsButton = this.Factory.CreateRibbonButton();
            this.RegisterCreditsButton = this.Factory.CreateRibbonButton();
            this.group1 = this.Factory.CreateRibbonGroup();
            this.button1 = this.Factory.CreateRibbonButton();
            this.CloseWindowTimer = new System.Windows.Forms.Timer(this.components);
            // 
            // MapPrezTab
            // 
            MapPrezTab.Groups.Add(this.MapGroup);
            MapPrezTab.Groups.Add(this.POIpinpointsGroup);
            MapPrezTab.Groups.Add(this.ConfigurationGroup);
            MapPrezTab.Groups.Add(this.HelpGroup);
            MapPrezTab.Groups.Add(this.TrialExpiredGroup);
            MapPrezTab.Groups.Add(this.group1);
            MapPrezTab.Label = "MapPrez";
            MapPrezTab.Name = "MapPrezTab";
            // 
            // MapGroup
            // 
            this.MapGroup.Items.Add(this.InsertButton);
            this.MapGroup.Label = "Map";
            this.MapGroup.Name = "MapGroup";
            // 
            // InsertButton
            // 
            this.InsertButton.Label = "Insert";
            this.InsertButton.Name = "InsertButton";
            this.InsertButton.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.InsertButton_Click);
            // 
            // POIpinpointsGroup
            // 
            this.POIpinpointsGroup.Items.Add(this.DeletePointsButton);
            this.POIpinpointsGroup.Items.Add(this.RefreshPointsButton);
            this.POIpinpointsGroup.Items.Add(this.DefineIconsButton);
            this.POIpinpointsGroup.Items.Add(this.EditIconsButton);
            this.POIpinpointsGroup.Items.Add(this.SavePOIFileButton);
            this.POIpinpointsGroup.Items.Add(this.DefineCategoriesButton);
            this.POIpinpointsGroup.Items.Add(this.ExportToExcelButton);
            this.POIpinpointsGroup.Label = "Places";
            this.POIpinpointsGroup.Name = "POIpinpointsGroup";
            // 
            // DeletePointsButton
            // 
            this.DeletePointsButton.Label = "Delete";
            this.DeletePointsButton.Name = "DeletePointsButton";
            this.DeletePointsButton.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.DeletePointsButton_Click);
            // 
            // RefreshPointsButton
            // 
            this.RefreshPointsButton.Label = "Refresh";
            this.RefreshPointsButton.Name = "RefreshPointsButton";
            this.RefreshPointsButton.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.RefreshPointsButton_Click);
            // 
            // DefineIconsButton
            // 
            this.DefineIconsButton.Label = "Define icons";
            this.DefineIconsButton.Name = "DefineIconsButton";
            this.DefineIconsButton.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.DefineIconsButton_Click);
            // 
            // EditIconsButton
            // 
            this.EditIconsButton.Label = "Edit icons";
            this.EditIconsButton.Name = "EditIconsButton";
            this.EditIconsButton.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.EditIconsButton_Click);
            // 
            // SavePOIFileButton
            // 
            this.SavePOIFileButton.Label = "Save places";
            this.SavePOIFileButton.Name = "SavePOIFileButton";
            this.SavePOIFileButton.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.SavePOIFileButton_Click);
            // 
            // DefineCategoriesButton
            // 
            this.DefineCategoriesButton.Label = "Define categories";
            this.DefineCategoriesButton.Name = "DefineCategoriesButton";
            this.DefineCategoriesButton.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.DefineCategoriesButton_Click);
            // 
            // ExportToExcelButton
            // 
            this.ExportToExcelButton.Label = "Export to Excel";
            this.ExportToExcelButton.Name = "ExportToExcelButton";
            this.ExportToExcelButton.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ExportToExcelButton_Click);
            // 
            // ConfigurationGroup
            // 
            this.ConfigurationGroup.Items.Add(this.OptionsButton);
            this.ConfigurationGroup.Items.Add(this.CheckUpdatesonStartCheckBox);
            this.ConfigurationGroup.Items.Add(this.CheckUpdatesNowButton);
            this.ConfigurationGroup.Label = "Configuration";
            this.ConfigurationGroup.Name = "ConfigurationGroup";
            // 
            // OptionsButton
            // 
            this.OptionsButton.Label = "Options";
            this.OptionsButton.Name = "OptionsButton";
            this.OptionsButton.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.OptionsButton_Click);
            // 
            // CheckUpdatesonStartCheckBox
            // 
            this.CheckUpdatesonStartCheckBox.Label = "Check updates on start";
            this.CheckUpdatesonStartCheckBox.Name = "CheckUpdatesonStartCheckBox";
            // 
            // CheckUpdatesNowButton
            // 
            this.CheckUpdatesNowButton.Label = "Check updates now";
            this.CheckUpdatesNowButton.Name = "CheckUpdatesNowButton";
            this.CheckUpdatesNowButton.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.CheckUpdatesNowButton_Click);
            // 
            // HelpGroup
            // 
            this.HelpGroup.Items.Add(this.HelpButton);
            this.HelpGroup.Items.Add(this.AboutAndLicenseButton);
            this.HelpGroup.Label = "Help";
            this.HelpGroup.Name = "HelpGroup";
            // 
            // HelpButton
            // 
            this.HelpButton.Label = "Help";
            this.HelpButton.Name = "HelpButton";
            this.HelpButton.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.HelpButton_Click);
            // 
            // AboutAndLicenseButton
            // 
            this.AboutAndLicenseButton.Label = "About and licence";
            this.AboutAndLicenseButton.Name = "AboutAndLicenseButton";
            this.AboutAndLicenseButton.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.AboutAndLicenseButton_Click);
            // 
            // TrialExpiredGroup
            // 
            this.TrialExpiredGroup.Items.Add(this.BuyCreditsButton);
            this.TrialExpiredGroup.Items.Add(this.RegisterCreditsButton);
            this.TrialExpiredGroup.Label = "Trial period expired";
            this.TrialExpiredGroup.Name = "TrialExpiredGroup";
            this.TrialExpiredGroup.Visible = false;
            // 
            // BuyCreditsButton
            // 
            this.BuyCreditsButton.Label = "Buy credits";
            this.BuyCreditsButton.Name = "BuyCreditsButton";
            this.BuyCreditsButton.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.BuyCreditsButton_Click);
            // 
            // RegisterCreditsButton
            // 
            this.RegisterCreditsButton.Label = "Register credits";
            this.RegisterCreditsButton.Name = "RegisterCreditsButton";
            this.RegisterCreditsButton.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.RegisterCreditsButton_Click);
            // 
            // group1
            // 
            this.group1.Items.Add(this.button1);
            this.group1.Label = "Demo";
            this.group1.Name = "group1";
            // 
            // button1
            // 
            this.button1.Label = "Demo encryption of web params";
            this.button1.Name = "button1";
            this.button1.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button1_Click);
            // 
            // CloseWindowTimer
            // 
            this.CloseWindowTimer.Enabled = true;
            this.CloseWindowTimer.Interval = 1000;
            this.CloseWindowTimer.Tick += new System.EventHandler(this.CloseWindowTimer_Tick);
            // 
            // Ribbon_ToolBar
            // 
            this.Name = "Ribbon_ToolBar";
            this.RibbonType = "Microsoft.PowerPoint.Presentation";
            this.Tabs.Add(MapPrezTab);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.Ribbon1_Load);
        }

        #endregion

        public static int TrialPeriodInDays = 15;

        public static Ribbon_ToolBar AvtiveMapPrezToolbar;

        public Ribbon_ToolBar()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
