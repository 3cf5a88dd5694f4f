/*
 * Shows a tip about refreshing place locations after the map is moved or resized, and lets the
 * user turn it off. The checkbox starts from the shared option flag.
 */
using System;
using System.Windows.Forms;

namespace MapPrez
{
    public partial class Tip_click_Refresh_Places_to_reset_their_locations_Form : Form
    {
        public Tip_click_Refresh_Places_to_reset_their_locations_Form()
        {
            InitializeComponent();

            TipCB.Checked = ActiveOptions.CurrentOptions.DoNotShow_click_Refresh_Places_to_reset_their_locations;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Options are saved only when the box was actually changed.
            if (TipCB.Checked != ActiveOptions.CurrentOptions.DoNotShow_click_Refresh_Places_to_reset_their_locations)
            {
                ActiveOptions.CurrentOptions.DoNotShow_click_Refresh_Places_to_reset_their_locations = TipCB.Checked;
                ActiveOptions.SaveOptionsToRegistry();
            }
            
            Close();
        }
    }
}
