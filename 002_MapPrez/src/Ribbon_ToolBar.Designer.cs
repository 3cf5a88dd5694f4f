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
