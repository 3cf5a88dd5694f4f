using System;
using System.Windows.Forms;

namespace MapPrez
{
    /// <summary>
    /// Picks one of Utils.MapTypes and opens the map editor with that map in a custom task pane.
    /// </summary>
    public class SelectMapTypeForm : Form
    {
        private System.Windows.Forms.Label Choose_the_map_type_Label;
        private System.Windows.Forms.ListBox MapTypesListBox;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button Cancel;

        public SelectMapTypeForm()
        {
            InitializeComponent();
            MapTypesListBox.Items.AddRange(Utils.MapTypes);
            // Preselecting the first entry lets OK or Enter work without a click; an empty
            // Utils.MapTypes would make this assignment throw.
            MapTypesListBox.SelectedIndex = 0;
        }

        private void InitializeComponent()
        {
            this.Choose_the_map_type_Label = new System.Windows.Forms.Label();
            this.MapTypesListBox = new System.Windows.Forms.ListBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.Choose_the_map_type_Label.AutoSize = true;
            this.Choose_the_map_type_Label.Location = new System.Drawing.Point(12, 9);
            this.Choose_the_map_type_Label.Text = "Choose the type of map you require:";
            this.MapTypesListBox.Location = new System.Drawing.Point(12, 28);
            this.MapTypesListBox.Name = "MapTypesListBox";
            this.MapTypesListBox.Size = new System.Drawing.Size(260, 82);
            this.MapTypesListBox.DoubleClick += new System.EventHandler(this.OkButton_Click);
            this.OkButton.Location = new System.Drawing.Point(56, 122);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.Text = "OK";
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            this.Cancel.Location = new System.Drawing.Point(152, 122);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.Text = "Cancel";
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            this.AcceptButton = this.OkButton;
            this.ClientSize = new System.Drawing.Size(284, 157);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.Choose_the_map_type_Label, this.MapTypesListBox, this.OkButton, this.Cancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectMapTypeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MapPrez – Map type";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Opens the editor in a task pane. Closing the pane removes it, and the ribbon's Insert
        /// button is enabled again.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            int MapTypeIndex = MapTypesListBox.SelectedIndex;
            // -1 means no entry is selected; the dialog then stays open.
            if (MapTypeIndex == -1)
                return;
            Close();

            GMapUserControl GMapUserControl = new GMapUserControl(MapTypeIndex);
            Microsoft.Office.Tools.CustomTaskPane Pane = Globals.ThisAddIn.CustomTaskPanes.Add(GMapUserControl, "MapPrez – " + Utils.MapTypes[MapTypeIndex]);
            Pane.Width = 520;
            // Each OK makes a new pane; hiding it, as the pane's close button does, removes it for
            // good.
            Pane.VisibleChanged += delegate
            {
                if (!Pane.Visible)
                {
                    Globals.ThisAddIn.CustomTaskPanes.Remove(Pane);
                    // AvtiveMapPrezToolbar must already be set, or this throws.
                    Ribbon_ToolBar.AvtiveMapPrezToolbar.Update_InsertButton_Visibility();
                }
            };
            Pane.Visible = true;
            Ribbon_ToolBar.AvtiveMapPrezToolbar.Update_InsertButton_Visibility();

            if (!ActiveOptions.CurrentOptions.DoNotShow_Tip_Use_the_left_MB_to_pan_around_the_map_and_the_right_MB)
                MessageBox.Show("Use the left mouse button to pan around the map and the wheel to zoom. \n Use the right mouse button to add places, and on a place to change its link or icon or to delete it.",
                    "MapPrez – Tip", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
