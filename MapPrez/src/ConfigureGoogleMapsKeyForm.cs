/*
 * Lets the user choose how Google Maps is accessed: a PowerMapPoint key, their own signing key
 * with client ID, or no key. The constructor copies the shared
 * GoogleAPIKeyManager.ActiveGoogleAPIKey into the radio buttons and text boxes. OK validates the
 * chosen option, writes it back to that same shared object, refreshes the map task pane if one is
 * found, and then saves to the registry. Editing a text box selects that box's radio button, so
 * typing in a field also picks its option.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MapPrez
{
	/// <summary>
	/// Description of ConfigureGoogleMapsKeyForm.
	/// </summary>
    public partial class ConfigureGoogleMapsKeyForm : Form
    {
        public ConfigureGoogleMapsKeyForm()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();

            // Mode RegularAPIKey selects the PowerMapPoint option, 1 selects the own signing key
            // and 2 selects no key. Any other mode leaves the designer default, the PowerMapPoint
            // button, checked.
            if (GoogleAPIKeyManager.ActiveGoogleAPIKey.Mode == GoogleAPIKeyManager.ModeVal.RegularAPIKey)
            {
                this.Use_PowerMapPoint_KeyRB.Checked = true;
                // When the stored key differs from the empty designer text, this raises
                // MapsKeyTextBox_TextChanged, which re-checks the button just set, so the choice
                // stays consistent.
                this.MapsKeyTextBox.Text = GoogleAPIKeyManager.ActiveGoogleAPIKey.GoogleAPI_Key;
            }
            else if (GoogleAPIKeyManager.ActiveGoogleAPIKey.Mode == 1)
            {
                this.Use_your_own_signing_keyRB.Checked = true;
                // These assignments replace the designer's placeholder prompts and raise
                // ClientIDTextBox_TextChanged, which keeps the own-key button checked.
                this.OwnMapsKeyTextBox.Text = GoogleAPIKeyManager.ActiveGoogleAPIKey.GoogleAPI_Key;
                this.ClientIDTextBox.Text = GoogleAPIKeyManager.ActiveGoogleAPIKey.GoogleAPIClientID;
            }
            else if (GoogleAPIKeyManager.ActiveGoogleAPIKey.Mode == 2)
            {
                this.Do_not_use_a_key_service_level_not_guaranteedRB.Checked = true;
            }
        }

        void Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

 
        void OkButton_Click(object sender, EventArgs e)
        {
            // All validation runs before any field is written, so a rejected entry leaves the
            // shared key object unchanged.
            if (this.Use_PowerMapPoint_KeyRB.Checked)
            {
                if (String.IsNullOrEmpty(this.MapsKeyTextBox.Text))
                {
                    MessageBox.Show("Please enter a map key", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.MapsKeyTextBox.Focus();
                    return;
                }
            }
            if (this.Use_your_own_signing_keyRB.Checked)
            {
                // The "Copy your Google" check rejects the designer's placeholder prompt if it is
                // still in the box. The client ID box is not checked here.
                if (String.IsNullOrEmpty(this.OwnMapsKeyTextBox.Text) || this.OwnMapsKeyTextBox.Text.IndexOf("Copy your Google")!= -1)
                {
                    MessageBox.Show("Please enter a map key", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.OwnMapsKeyTextBox.Focus();
                    return;
                }
            }

            if (this.Use_PowerMapPoint_KeyRB.Checked)
            {
                GoogleAPIKeyManager.ActiveGoogleAPIKey.Mode = GoogleAPIKeyManager.ModeVal.RegularAPIKey;
                GoogleAPIKeyManager.ActiveGoogleAPIKey.GoogleAPI_Key = MapsKeyTextBox.Text;
                GoogleAPIKeyManager.ActiveGoogleAPIKey.GoogleAPIClientID = String.Empty;
            }
            if (this.Use_your_own_signing_keyRB.Checked)
            {
                GoogleAPIKeyManager.ActiveGoogleAPIKey.Mode = 1;
                GoogleAPIKeyManager.ActiveGoogleAPIKey.GoogleAPI_Key = OwnMapsKeyTextBox.Text;
                GoogleAPIKeyManager.ActiveGoogleAPIKey.GoogleAPIClientID = ClientIDTextBox.Text;
            }
            if (this.Do_not_use_a_key_service_level_not_guaranteedRB.Checked)
            {
                GoogleAPIKeyManager.ActiveGoogleAPIKey.Mode = 2;
                // In no-key mode the stored key is GoogleAPIKeyManager's own value for that case,
                // not anything typed.
                GoogleAPIKeyManager.ActiveGoogleAPIKey.GoogleAPI_Key = GoogleAPIKeyManager.Do_not_use_a_key_GoogleAPIKey;
                GoogleAPIKeyManager.ActiveGoogleAPIKey.GoogleAPIClientID = String.Empty;
            }
            // The refresh happens only when a task pane holding a GMapUserControl is found. The
            // registry save runs either way.
            GMapUserControl _GMapUserControl = Utils.FindTaskPane_wtih_GMapUserControl();
            if (_GMapUserControl != null)
                _GMapUserControl.RefreshGoogleApiKey();
            GoogleAPIKeyManager.ActiveGoogleAPIKey.SaveToRegistry();
            
            this.Close();
        }

        void HelpButton_Click(object sender, EventArgs e)
        {
            Help.ShowHelpPage(Help.MapPrez_Help_UnderConstruction);
        }

        void ConfigureGoogleMapsKeyForm_Load(object sender, EventArgs e)
        {
            // If no connection is reported, the form closes while loading, before the user can
            // change anything.
            if (!Utils.CheckInternetConnectionAvaible(true))
			{
				this.Close();
			}
        }

        void FindouthowtogetyourkeyfromGooglelinkLabel_Click(object sender, EventArgs e)
        {
            Help.OpenURLinDefaultBrowser("http://code.google.com/apis/maps/documentation/webservices/#GettingKeys");
        }

        void Do_not_use_a_key_service_level_not_guaranteedRB_CheckedChanged(object sender, EventArgs e)
        {            

        }

        void RenewButton_Click(object sender, EventArgs e)
        {
            // Copies the license's GAK value into the PowerMapPoint key box. The resulting
            // TextChanged also selects the PowerMapPoint option.
            this.MapsKeyTextBox.Text = ActiveLicenseKey_and_CreditsOptions.CurrentLicenseKey_and_CreditsOptions.GAK;
        }

        /// <summary>
        /// This handler is wired to both the client ID box and the own key box, so editing either
        /// one selects the own-key option.
        /// </summary>
        private void ClientIDTextBox_TextChanged(object sender, EventArgs e)
        {
            this.Use_your_own_signing_keyRB.Checked = true;
        }

        private void MapsKeyTextBox_TextChanged(object sender, EventArgs e)
        {
            this.Use_PowerMapPoint_KeyRB.Checked = true;
        }

        private void FindouthowtogetyourkeyfromGooglelinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            
        }
        
        
	}
}
