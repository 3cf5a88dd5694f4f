/*
 * Drives the license and credits dialog as a small state machine keyed by the integer ViewMode: 0
 * about, 1 credits low, 2 register a key file, 3 and 5 waiting while credits or a license are
 * activated or a license is deactivated, and 4 and 6 the matching completion views. Handlers only
 * change ViewMode and then call InitControls, which derives every panel's and button's visibility
 * and the captions from that one value. Registering decodes a key file and rejects it if it is
 * unreadable or already in the used lists kept in the registry and in a file. Otherwise it stores
 * the license key or adds credits and saves both. The wait views are timed by
 * ActivatingLicenseTimer, whose ticks move view 3 to 4 and view 5 to 6.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

namespace MapPrez
{
    public partial class LicenseManagment : Form
    {
        /// <summary>
        /// Builds the form and publishes it as the static LastOpenedLicenseManagmentForm, which
        /// LicenseManagment_FormClosed clears again.
        /// </summary>
        public LicenseManagment()
        {
            InitializeComponent();

            // Must run before Load, because LicenseManagment_Load reads
            // openFileDialog1.InitialDirectory to build the default key path.
            InitOpenDialog();

            LastOpenedLicenseManagmentForm = this;
        }

        /// <summary>
        /// Callers set PreDefinedLicenseKeyFileName, ManuallySetViewMode0 or ViewMode before the
        /// form is shown, since this handler reads them once to pick the first view.
        /// </summary>
        private void LicenseManagment_Load(object sender, EventArgs e)
        {
            // InitialDirectory already ends in a separator, so plain concatenation gives a path
            // inside ExampleData when no key file was passed in.
            LicenseKeyFilePathTextBox.Text = String.IsNullOrEmpty(PreDefinedLicenseKeyFileName) ? openFileDialog1.InitialDirectory + @"MapPrezTestLicense.mpkey" : PreDefinedLicenseKeyFileName;

            // With no credits left (zero or fewer after subtracting what the task pane expects)
            // and no key file handed in, the dialog opens on the credits-low view; otherwise the
            // caller's ViewMode stands.
            if (GetExpectedCredits() <= 0 && String.IsNullOrEmpty(PreDefinedLicenseKeyFileName))
                ViewMode = 1;

            // ManuallySetViewMode0 overrides the credits check above and forces the about view.
            if (ManuallySetViewMode0)
                ViewMode = 0;

            InitControls();
        }

        /// <summary>
        /// Recomputes the whole dialog from ViewMode; every handler here calls it right after
        /// changing ViewMode, otherwise the panels would stay out of step with the mode.
        /// </summary>
        private void InitControls()
        {
            DefaultPanel.Visible = ViewMode == 0;
            // Buy and Register show only in the about view with no stored license key, and
            // Deregister only in the about view with one. Register, Deregister and Cancel share
            // one spot, so this exclusivity, plus Cancel only in view 2, keeps them from
            // overlapping.
            BuyMapPrezButton.Visible = (DefaultPanel.Visible && String.IsNullOrEmpty(ActiveLicenseKey_and_Credits.CurrentLicenseKey_and_Credits.LicanseKeyString));
            RegisterButton.Visible = BuyMapPrezButton.Visible;
            DeregisterButton.Visible = (DefaultPanel.Visible && !String.IsNullOrEmpty(ActiveLicenseKey_and_Credits.CurrentLicenseKey_and_Credits.LicanseKeyString));

            Credits_are_running_lowPanel.Visible = ViewMode == 1;
            // Help sits at nearly the same spot as Buy MapPrez and shows only in view 1, where Buy
            // MapPrez is hidden.
            HelpButton.Visible = Credits_are_running_lowPanel.Visible;

            RegisterPane1.Visible = ViewMode == 2;
            CancelButton.Visible = RegisterPane1.Visible;

            ActivatingLicensePanel.Visible = (ViewMode == 3 || ViewMode == 5);
            // OK is disabled while a wait panel shows, so the user cannot leave views 3 or 5
            // before the timer moves them on.
            OkButton.Enabled = !ActivatingLicensePanel.Visible;
            ActivatingLicenseCompletedPanel.Visible = (ViewMode == 4 || ViewMode == 6);

            // The credit counter and the buy and register credits buttons show in views 0 and 1
            // only.
            BuyCreditsButton.Visible = DefaultPanel.Visible || Credits_are_running_lowPanel.Visible;
            RegisterCreditsButton.Visible = BuyCreditsButton.Visible;
            CreditsLeftLabel.Visible = RegisterCreditsButton.Visible;
            CreditsLeftL.Visible = CreditsLeftLabel.Visible;


            if (ViewMode == 0)
            {
                AboutMapPrezGroupBox.Text = @"About MapPrez";
                Text = AboutMapPrezGroupBox.Text;
                VersionLabel.Text = @"1.0 Build 16";

                // A stored key means a registered license, and the name comes from its REG_NAME
                // field; with no key the trial wording and end date are shown instead.
                if (!String.IsNullOrEmpty(ActiveLicenseKey_and_Credits.CurrentLicenseKey_and_Credits.LicanseKeyString))
                {
                    Dictionary<string, string> values = LicenseKeyManager.ParseLicanseKeyString(ActiveLicenseKey_and_Credits.CurrentLicenseKey_and_Credits.LicanseKeyString);
                    string productGUID = values["PRODUCT_ID"];

                    for (int catIndex = 0; catIndex < LicenseKeyManager.MapPrezProductCodesAtShareIt.Length; catIndex++)
                        if (LicenseKeyManager.MapPrezProductCodesAtShareIt[catIndex] == productGUID)
                        {
                            break;
                        }

                    CreditsLeftLabel.Text = Convert.ToString(GetExpectedCredits());

                    LicensedToLabel.Text = values["REG_NAME"];
                }
                else //Trial version
               {
                   CreditsLeftLabel.Text = Convert.ToString(GetExpectedCredits());

                    LicensedToLabel.Text = "UNLICENSED TRIAL VERSION";
                    // The trial end is TrialStartDate plus TrialPeriodInDays days, turned to text
                    // by Convert.ToString in the current culture.
                    VersionLabel.Text = VersionLabel.Text + ". trial ends " + Convert.ToString(ActiveOptions.CurrentOptions.TrialStartDate.AddDays(Ribbon_ToolBar.TrialPeriodInDays));
                }
            }
            else if (ViewMode == 1)
                {
                    AboutMapPrezGroupBox.Text = @"MapPrez credits";
                    Text = AboutMapPrezGroupBox.Text;
                    CreditsLeftLabel.Text = Convert.ToString(GetExpectedCredits());
                }
                else if (ViewMode == 2)
                    {
                        // The caption tells the user whether a license can still be registered (no
                        // key stored) or only credits.
                        if (String.IsNullOrEmpty(ActiveLicenseKey_and_Credits.CurrentLicenseKey_and_Credits.LicanseKeyString))
                            {
                            AboutMapPrezGroupBox.Text = @"Register License or Credits";
                            Text = @"Register MapPrez";
                            }
                        else
                            {
                            AboutMapPrezGroupBox.Text = @"Register Credits";
                            Text = AboutMapPrezGroupBox.Text;
                            }
                    }
                    else if (ViewMode == 3)
                        {
                        // IsLoadedKeyCredit, set by the last AddKeyButton_Click, picks the Credits
                        // or License wording; resetting CurrentTimerTicks restarts the wait count.
                        AboutMapPrezGroupBox.Text = @"Activating " + (IsLoadedKeyCredit ? "Credits" : "License");
                        Text = "MapPrez - " + AboutMapPrezGroupBox.Text;

                        Please_wait_a_few_seconds_while_Label.Text = @"Please wait a few seconds while we activate your " + (IsLoadedKeyCredit ? "credits" : "license") + @"...";
                        ActivatingLicenseTimer.Enabled = true;
                        CurrentTimerTicks = 0;
                        }
                        else if (ViewMode == 4)
                            {
                            AboutMapPrezGroupBox.Text = @"Activating " + (IsLoadedKeyCredit ? "Credits" : "License");
                            Text = "MapPrez - " + AboutMapPrezGroupBox.Text;

                            Congratulations_your_license_has_been_activated_Label.Text = "Congratulations, your " + (IsLoadedKeyCredit ? "credits" : "license") + " has been activated.";
                            // The completion views stop the timer so no further tick changes the
                            // mode.
                            ActivatingLicenseTimer.Enabled = false;
                            CurrentTimerTicks = 0;
                            }
                            else if (ViewMode == 5)
                                {
                                AboutMapPrezGroupBox.Text = @"Deactivating License";
                                Text = "MapPrez - " + AboutMapPrezGroupBox.Text;

                                Please_wait_a_few_seconds_while_Label.Text = @"Please wait a few seconds while we deactivate your license...";
                                ActivatingLicenseTimer.Enabled = true;
                                CurrentTimerTicks = 0;
                                }
                                else if (ViewMode == 6)
                                    {
                                    AboutMapPrezGroupBox.Text = @"Deactivating License";
                                    Text = "MapPrez - " + AboutMapPrezGroupBox.Text;

                                    Congratulations_your_license_has_been_activated_Label.Text = "Congratulations, your license has been deactivated.";
                                    ActivatingLicenseTimer.Enabled = false;
                                    CurrentTimerTicks = 0;
                                    }
        }

        /// <summary>
        /// Returns the stored Credit_Left minus the credits the map task pane reports it expects to
        /// use, or Credit_Left unchanged when no such pane is found; for example, 50 left and 5
        /// expected gives 45.
        /// </summary>
        public int GetExpectedCredits()
        {
            GMapUserControl currentGMapUserContol = Utils.FindTaskPane_wtih_GMapUserControl();

            return ActiveLicenseKey_and_Credits.CurrentLicenseKey_and_Credits.Credit_Left - (currentGMapUserContol != null ? currentGMapUserContol.GetExpectedCredits() : 0);
        }

        /// <summary>
        /// Creates the key-file dialog; RestoreDirectory puts the current directory back after the
        /// dialog closes.
        /// </summary>
        private void InitOpenDialog()
        {
            openFileDialog1 = new OpenFileDialog();

            openFileDialog1.InitialDirectory = ThisAddIn.StartDir + Path.DirectorySeparatorChar + @"ExampleData\";
            openFileDialog1.Filter = @"MapPrez key files (*.mpkey)|*.mpkey|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
        }

        /// <summary>
        /// Reached through the OK button while in view 2 (see Close_Click); on any rejection it
        /// refocuses the path box and leaves the view unchanged.
        /// </summary>
        private void AddKeyButton_Click(object sender, EventArgs e)
        {
            string licenseFilePath = LicenseKeyFilePathTextBox.Text;

            if (String.IsNullOrEmpty(licenseFilePath) || !File.Exists(licenseFilePath))
            {
                MessageBox.Show("File \"" + licenseFilePath + "\" do not exist! \n Please enter a existing file name", @"MapPrez – Warning",
 MessageBoxButtons.OK,
 MessageBoxIcon.Warning
 );

                LicenseKeyFilePathTextBox.Focus();
                return;
            }

            string license = LicenseKeyManager.DecodeLicenseFile(licenseFilePath);
            Dictionary<string, string> values = LicenseKeyManager.ParseLicanseKeyString(license);

            // An empty field dictionary is how a file that fails decoding or parsing is
            // recognized.
            if (values.Keys.Count == 0)
            {
                MessageBox.Show("File \"" + licenseFilePath + "\" is not valid MapPrez license or credits file! \n Please enter a file with valid license", @"MapPrez – Warning",
 MessageBoxButtons.OK,
 MessageBoxIcon.Error
 );

                LicenseKeyFilePathTextBox.Focus();
                return;
            }
            else
            {
                // A key already recorded in either the registry list or the file list is refused,
                // so the same file cannot add credits twice.
                if (ActiveUsedLicensesList_from_Registry.CurrentUsedLicensesList.CheckLicenseExistInList(license)
                    || ActiveUsedLicensesList_from_File.CurrentUsedLicensesList.CheckLicenseExistInList(license))
                {
                    MessageBox.Show("File \"" + licenseFilePath + "\" is already used! \n Please enter a file with valid license", @"MapPrez – Warning",
 MessageBoxButtons.OK,
 MessageBoxIcon.Error
 );

                    LicenseKeyFilePathTextBox.Focus();
                    return;
                }

                //if, loaded key is license key - save it as Current LicanseKey
                string productGUID = values["PRODUCT_ID"];
                // Only a key whose PRODUCT_ID equals MapPrezProductCode counts as a license and
                // replaces the current license key; any other product id is treated as credits.
                IsLoadedKeyCredit = productGUID != LicenseKeyManager.MapPrezProductCode;

                if (!IsLoadedKeyCredit)
                    ActiveLicenseKey_and_Credits.CurrentLicenseKey_and_Credits.LicanseKeyString = license;

                // The key is recorded in both used lists and each list is persisted; the duplicate
                // check above relies on this the next time.
                ActiveUsedLicensesList_from_Registry.CurrentUsedLicensesList.AddLicense(license);
                ActiveUsedLicensesList_from_Registry.SaveUsedLicensesListToRegistry();

                ActiveUsedLicensesList_from_File.CurrentUsedLicensesList.AddLicense(license);
                ActiveUsedLicensesList_from_File.SaveUsedLicensesListToFile();

                // Credits are added only when PRODUCT_ID matches an entry of
                // MapPrezProductCodesAtShareIt. The same index picks the product name whose credit
                // count is multiplied by QUANTITY, and an id found in no entry adds no credits.
                for (int catIndex = 0; catIndex < LicenseKeyManager.MapPrezProductCodesAtShareIt.Length; catIndex++)
                    if (LicenseKeyManager.MapPrezProductCodesAtShareIt[catIndex] == productGUID)
                    {
                        int creditsPerItem = LicenseKeyManager.GetNumberOfCredits_from_ProductName(LicenseKeyManager.MapPrezProductNames[catIndex]);

                        int quantity = Convert.ToInt32(values["QUANTITY"]);

                        // A Credit_Left of -1 is reset to 0 first so it is not counted against the
                        // purchase; for example, -1 with 100 credits per item and quantity 2 ends
                        // at 200, not 199.
                        if (ActiveLicenseKey_and_Credits.CurrentLicenseKey_and_Credits.Credit_Left == -1)
                            ActiveLicenseKey_and_Credits.CurrentLicenseKey_and_Credits.Credit_Left = 0;

                        ActiveLicenseKey_and_Credits.CurrentLicenseKey_and_Credits.Credit_Left += (creditsPerItem * quantity);
                        
                        break;
                    }

                // Saved after both the key and the credits have changed, so the registry gets them
                // together.
                ActiveLicenseKey_and_Credits.SaveLicenseKey_and_CreditsToRegistry();

                // View 3 starts the timer that later switches to the completion view.
                ViewMode = 3;
                InitControls();

                LicenseKeyManager.CheckCreditsAvaible(0, true);
            }
        }
        /// <summary>
        /// OK acts per view: it closes in 0 and 1, submits the key file in 2 and returns to the
        /// about view from 4 and 6. It does nothing in 3 and 5, where it is disabled anyway.
        /// </summary>
        private void Close_Click(object sender, EventArgs e)
        {
            if (ViewMode == 0 || ViewMode == 1)
            {
                Close();
                return; //we are at default view, just close the form
            }
            else if (ViewMode == 2) //we are at register view, so
            {
                AddKeyButton_Click(sender, e);
            }
            else if (ViewMode == 4 || ViewMode == 6)
            {
                ViewMode = 0;
                InitControls();
            }
        }

        /// <summary>
        /// Only a confirmed choice overwrites the path box; cancelling keeps whatever path was
        /// typed.
        /// </summary>
        private void BrowseButton_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                LicenseKeyFilePathTextBox.Text = openFileDialog1.FileName;
            }
        }

        private void ActiveLicenseGroupBox_Enter(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void Look_at_shareit_com_Button_Click(object sender, EventArgs e)
        {

        }

        private void LicensedToL_Click(object sender, EventArgs e)
        {

        }

        private void LicensedToLabel_Click(object sender, EventArgs e)
        {

        }

        private void label7_Click(object sender, EventArgs e)
        {

        }

        private void label6_Click(object sender, EventArgs e)
        {

        }

        private void SupportLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        private void SupportLabel_Click(object sender, EventArgs e)
        {
            Help.OpenURLinDefaultBrowser(@"http://www.vendor.example/mapprez");
        }

        private void SupportLabel_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void BuyCreditsButton_Click(object sender, EventArgs e)
        {
            Help.OpenURLinDefaultBrowser(LicenseKeyManager.ShareItProductsURLPrefix + LicenseKeyManager.CreditListCode);
        }

        private void BuyMapPrezButton_Click(object sender, EventArgs e)
        {
            Help.OpenURLinDefaultBrowser(LicenseKeyManager.ShareItProductsURLPrefix + LicenseKeyManager.MapPrezProductCode);
        }
        private void HelpButton_Click(object sender, EventArgs e)
        {
            Help.ShowHelpPage(Help.MapPrez_Help_from_LicenseAndAbout_Form);
        }

        /// <summary>
        /// The post-increment compares the old count, so with 5 required ticks and a 1000 ms
        /// interval the switch happens on the sixth tick, about six seconds after the wait view
        /// opened.
        /// </summary>
        private void ActivatingLicenseTimer_Tick(object sender, EventArgs e)
        {
            if (CurrentTimerTicks++ >= TimerTicksToActivate)
            {
                ActivatingLicenseTimer.Enabled = false;

                // Any mode other than 3 goes to 6, which is correct only because the timer runs
                // just in views 3 and 5.
                if (ViewMode == 3)
                    ViewMode = 4;
                else
                    ViewMode = 6;

                InitControls();

            }
        }

        /// <summary>
        /// Leaves the register view for the about view when credits remain, and for the credits-low
        /// view otherwise.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            ViewMode = GetExpectedCredits() > 0 ? 0 : 1;
            InitControls();
        }

        /// <summary>
        /// The bottom Register button is wired here too, so both buttons open the register view.
        /// </summary>
        private void RegisterCreditsButton_Click(object sender, EventArgs e)
        {
            ViewMode = 2;
            InitControls();
        }

        /// <summary>
        /// After a Yes, the current key is dropped from both used lists so the same key file passes
        /// the duplicate check again. The stored key is then cleared and saved, which makes view 0
        /// show the trial state.
        /// </summary>
        private void DeregisterButton_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("This will remove you license from this machine and all remaining credits will be lost.\nYou may want to do this before uninstalling MapPrez so that you may transfer you license to another machine.\nAre you sure you want to proceed?"
                                                , "MapPrez - Remove License", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                ActiveUsedLicensesList_from_Registry.CurrentUsedLicensesList.DeleteLicense(ActiveLicenseKey_and_Credits.CurrentLicenseKey_and_Credits.LicanseKeyString);
                ActiveUsedLicensesList_from_Registry.SaveUsedLicensesListToRegistry();

                ActiveUsedLicensesList_from_File.CurrentUsedLicensesList.DeleteLicense(ActiveLicenseKey_and_Credits.CurrentLicenseKey_and_Credits.LicanseKeyString);
                ActiveUsedLicensesList_from_File.SaveUsedLicensesListToFile();

                ActiveLicenseKey_and_Credits.CurrentLicenseKey_and_Credits.LicanseKeyString = String.Empty;
                ActiveLicenseKey_and_Credits.SaveLicenseKey_and_CreditsToRegistry();

                // View 5 shows the deactivation wait and starts the timer that leads to view 6.
                ViewMode = 5;
                InitControls();
            }
        }

        /// <summary>
        /// Clears the static reference so it does not point at a closed form.
        /// </summary>
        private void LicenseManagment_FormClosed(object sender, FormClosedEventArgs e)
        {
            LastOpenedLicenseManagmentForm = null;
        }
    }
}
