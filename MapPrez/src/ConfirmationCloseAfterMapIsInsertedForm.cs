/*
 * Asks whether the map editor should close automatically after a map is inserted. Yes or No writes
 * that answer into the shared current options, and both then go through DoClose, which stores the
 * do-not-show-again checkbox only when it changed.
 */
using System;
using System.Windows.Forms;

namespace MapPrez
{
    public partial class ConfirmationCloseAfterMapIsInsertedForm : Form
    {
        public ConfirmationCloseAfterMapIsInsertedForm()
        {
            InitializeComponent();

            Do_not_show_this_again_CB.Checked = ActiveOptions.CurrentOptions.DoNotShowYour_map_has_been_added_to_the_current_slide;
        }

        private void YesButton_Click(object sender, EventArgs e)
        {
            ActiveOptions.CurrentOptions.AutomaticallyCloseMapEditor_After_map_is_inserted = true;

            DoClose();
        }

        private void NoButton_Click(object sender, EventArgs e)
        {
            ActiveOptions.CurrentOptions.AutomaticallyCloseMapEditor_After_map_is_inserted = false;
 
            DoClose();
        }

        private void DoClose()
        {

            // Saving is skipped when the box still matches the stored flag, so
            // SaveOptionsToRegistry runs only on a real change.
            if (Do_not_show_this_again_CB.Checked != ActiveOptions.CurrentOptions.DoNotShowYour_map_has_been_added_to_the_current_slide)
            {
                ActiveOptions.CurrentOptions.DoNotShowYour_map_has_been_added_to_the_current_slide = Do_not_show_this_again_CB.Checked;
                ActiveOptions.SaveOptionsToRegistry();
            }


            Close();
        }

    }
}
