/*
 * Handles this PowerPoint ribbon's events. On load it starts or checks the trial, stores itself in
 * the static AvtiveMapPrezToolbar so other code can reach this ribbon instance, and checks
 * credits. Most place-related buttons first look for a task pane holding a GMapUserControl and act
 * on it. When no pane is open, they fall back to standalone dialogs or static slide-level calls,
 * or do nothing. SetTrialExpiredMode swaps the working groups for the trial-expired group, and a
 * designer-enabled one-second timer calls window enumeration on every tick.
 */
using System;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;


namespace MapPrez
{
    public partial class Ribbon_ToolBar
    {
        /// <summary>
        /// CheckTrial runs before the static toolbar reference is assigned. The credit check asks
        /// for zero credits with the second argument false, and its result is discarded.
        /// </summary>
        private void Ribbon1_Load(object sender, Microsoft.Office.Tools.Ribbon.RibbonUIEventArgs e)
        {
            CheckTrial();

            AvtiveMapPrezToolbar = this;

            LicenseKeyManager.CheckCreditsAvaible(0, false);
        }

        /// <summary>
        /// A TrialStartDate of DateTime.MinValue marks the first run. In that case the trial starts
        /// now and the expiry check is skipped for this load. On any later load, an expired trial
        /// hides the working groups and shows a warning.
        /// </summary>
        private void CheckTrial()
        {
            if (ActiveOptions.CurrentOptions.TrialStartDate == DateTime.MinValue)
            {
                ActiveOptions.CurrentOptions.TrialStartDate = DateTime.Now;
                ActiveOptions.SaveOptionsToRegistry();


                // if LicanseKeyString is empty the trial mode if applicable
                if (string.IsNullOrEmpty(ActiveLicenseKey_and_Credits.CurrentLicenseKey_and_Credits.LicanseKeyString) && ActiveLicenseKey_and_Credits.CurrentLicenseKey_and_Credits.Credit_Left == -1) // -1 means not valid , should be set for the fisrt time
                {
                    // The guard on an empty key and a Credit_Left of -1 means the trial credits TC
                    // are copied in only once. A later first-run pass with credits already set
                    // leaves them unchanged.
                    ActiveLicenseKey_and_Credits.CurrentLicenseKey_and_Credits.Credit_Left = ActiveLicenseKey_and_CreditsOptions.CurrentLicenseKey_and_CreditsOptions.TC; // add all trial credits
                    ActiveLicenseKey_and_Credits.SaveLicenseKey_and_CreditsToRegistry();
                }


                // Resetting this flag with each new trial start lets one map be inserted again
                // under the trial.
                ActiveAdditionalOptions.CurrentAdditionalOptions.IsOneMapInTrialModeInserted = false;
                ActiveAdditionalOptions.SaveAdditionalOptionsToRegistry();
            }
            else if (IsTrialExpired())
            {
                SetTrialExpiredMode(true, false);
                MessageBox.Show("Trial period (" + TrialPeriodInDays + "days) is expired. \n Please purchase a license to use MapPrez.", "MapPrez – Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The trial is expired only when both conditions hold: the start date plus
        /// TrialPeriodInDays is at or before now, and no license key string is stored. For example,
        /// a trial started at 10:00 is expired from 10:00 fifteen days later. Any non-empty key
        /// keeps this false whatever the date.
        /// </summary>
        public bool IsTrialExpired()
        {
            return ActiveOptions.CurrentOptions.TrialStartDate.AddDays(TrialPeriodInDays) <= DateTime.Now && string.IsNullOrEmpty(ActiveLicenseKey_and_Credits.CurrentLicenseKey_and_Credits.LicanseKeyString);
        }

        private void InsertButton_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            // The amount asked for is MC minus one. An MC of 3 asks for 2 credits.
            int CreditNeededToInsertMap = ActiveLicenseKey_and_CreditsOptions.CurrentLicenseKey_and_CreditsOptions.MC - 1;

            // With enough credits the map type form opens modeless, so the handler returns at
            // once. Otherwise the license dialog opens modally.
            if (LicenseKeyManager.CheckCreditsAvaible(CreditNeededToInsertMap, true) == true)
            {
                SelectMapTypeForm f = new SelectMapTypeForm();
                f.Show();
            }
            else // stop if credit is not avaible
            {
                LicenseManagment LM = new LicenseManagment();
                LM.ShowDialog();
            }
        }

        private void AddPOIButton_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
        }

        /// <summary>
        /// An open task pane clears its own places. Without one, the static method clears the
        /// places on the current slide.
        /// </summary>
        private void DeletePointsButton_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            // first try to find the TaskPane 
            GMapUserControl M = Utils.FindTaskPane_wtih_GMapUserControl();

            if (M != null)
            {
                M.ClearAllPOIs();
            }
            else
            {
                GMapUserControl.ClearAllPOIsinCurrentPowerPointSlide();
            }
        }

        private void AboutAndLicenseButton_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            LicenseManagment aboutForm = new LicenseManagment();
            aboutForm.ManuallySetViewMode0 = true;
            aboutForm.ShowDialog();
        }

        private void DisplayTemporaryUnavaibleMessageBox()
        {
            MessageBox.Show("This feature is not available in this release.", "MapPrez – Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void LoadPOIFileButton_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
        }

        /// <summary>
        /// Calls the static refresh, so it does not depend on finding a task pane first.
        /// </summary>
        private void RefreshPointsButton_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            GMapUserControl.RefreshPOIs();
        }

        /// <summary>
        /// The open pane shows its own icon dialog. Only when no pane exists does a standalone
        /// DefineIconsForm open modally.
        /// </summary>
        private void DefineIconsButton_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            GMapUserControl M = Utils.FindTaskPane_wtih_GMapUserControl();
            if (M != null)
            {
                M.ShowDefineIconsForm();
                return;
            }

            DefineIconsForm f = new DefineIconsForm();
            f.ShowDialog();
        }

        /// <summary>
        /// Follows the same pane-first pattern as Define icons, falling back to a modal
        /// EditPOIIconsForm.
        /// </summary>
        private void EditIconsButton_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            GMapUserControl M = Utils.FindTaskPane_wtih_GMapUserControl();
            if (M != null)
            {
                M.ShowSelectIconForm();
                return;
            }

            EditPOIIconsForm f = new EditPOIIconsForm();
            f.ShowDialog();
        }

        private void CheckUpdatesNowButton_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            // Checking for updates currently only shows the not-available message.
            DisplayTemporaryUnavaibleMessageBox();
        }

        private void HelpButton_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Help.ShowHelpPage(Help.MapPrez_Help_from_Ribbon);
        }

        private void GoogleMapsKeyButton_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
        }

        private void OptionsButton_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            OptionsForm f = new OptionsForm();
            f.ShowDialog();
        }

        /// <summary>
        /// Save, Define categories and Export to Excel act only through an open pane. With no pane,
        /// a click does nothing and shows no message.
        /// </summary>
        private void SavePOIFileButton_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            GMapUserControl r = Utils.FindTaskPane_wtih_GMapUserControl();
            if (r != null)
                r.SavePlacesToFile();
        }

        private void DefineCategoriesButton_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            GMapUserControl r = Utils.FindTaskPane_wtih_GMapUserControl();
            if (r != null)
                r.ShowDefineCategories();
        }

        private void ExportToExcelButton_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            GMapUserControl r = Utils.FindTaskPane_wtih_GMapUserControl();
            if (r != null)
            {
                r.ExportToExcel();
            }
        }

        private void button1_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            DemoEncryption_of_Web_ParamsForm f = new DemoEncryption_of_Web_ParamsForm();
            f.ShowDialog();
        }

        private void Demo_license_managmentButton_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            LicenseManagment f = new LicenseManagment();
            f.ShowDialog();
        }

        /// <summary>
        /// This sets Enabled, not Visible. Insert is enabled only while no task pane with a
        /// GMapUserControl can be found.
        /// </summary>
        public void Update_InsertButton_Visibility()
        {
            InsertButton.Enabled = Utils.FindTaskPane_wtih_GMapUserControl() == null ? true : false;
        }

        /// <summary>
        /// Map, Places and Configuration are shown exactly when the trial-expired group is hidden.
        /// Help and Demo are never touched. Each Visible property is assigned only when its value
        /// differs.
        /// </summary>
        public void SetTrialExpiredMode(bool IsTrialExpired, bool Is_Credit_or_Trial)
        {
            if (MapGroup.Visible != !IsTrialExpired)
                MapGroup.Visible = !IsTrialExpired;

            if (POIpinpointsGroup.Visible != !IsTrialExpired)
                POIpinpointsGroup.Visible = !IsTrialExpired;

            if (ConfigurationGroup.Visible != !IsTrialExpired)
                ConfigurationGroup.Visible = !IsTrialExpired;

            if (TrialExpiredGroup.Visible != IsTrialExpired)
                TrialExpiredGroup.Visible = IsTrialExpired;

            // The label changes only when entering expired mode. A true second argument gives "Low
            // Credits", and false gives the trial text. Leaving the mode keeps whatever label was
            // set last.
            if (IsTrialExpired)
            {
                if (Is_Credit_or_Trial == true)
                    TrialExpiredGroup.Label = "Low Credits";
                else
                    TrialExpiredGroup.Label = "Trial period expired";
            }
        }

        private void Purchase_license_Button_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
        }

        private void RegisterCreditsButton_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            LicenseManagment TF = new LicenseManagment();
            TF.ViewMode = 2;
            TF.ShowDialog();
        }

        private void BuyCreditsButton_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            // The purchase page address is the URL prefix followed by the credit list code, opened
            // in the default browser.
            Help.OpenURLinDefaultBrowser(LicenseKeyManager.ShareItProductsURLPrefix + LicenseKeyManager.CreditListCode);
        }

        /// <summary>
        /// The timer is enabled in InitializeComponent with a 1000 ms interval. So once
        /// constructed, this enumeration runs about every second for as long as the ribbon exists.
        /// </summary>
        private void CloseWindowTimer_Tick(object sender, EventArgs e)
        {
            NativeMethods_EnumWindows.DoEnumWindows();
        }
    }
}
