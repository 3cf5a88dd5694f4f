/*
 * Shows a modal dialog that collects the address, title, icon and link of a new place and hands
 * them to the map editor's AddPOI when OK is pressed. The icon and link are chosen in child
 * dialogs (EditPOIIconsForm and LinkOfPOIForm), which call SetPOIIcon and SetLinkOfPOI back on
 * this form. Those values are kept in fields until OK. OK requires a non-empty address and enough
 * credits, uses the address as the title when the title is blank, and closes the form only when
 * AddPOI succeeds.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MapPrez
{
    /// <summary>
    /// Adds one place to the map editor: its address (geocoded), title, icon and link.
    /// </summary>
    public class AddPOIForm : Form
    {
        private System.Windows.Forms.Label AddressLabel;
        private System.Windows.Forms.TextBox AddressTextBox;
        private System.Windows.Forms.Label TitleLabel;
        private System.Windows.Forms.TextBox TitleTextBox;
        private System.Windows.Forms.Label IconLabel;
        private System.Windows.Forms.PictureBox POIIconPictureBox;
        private System.Windows.Forms.Button SelectIconButton;
        private System.Windows.Forms.Label LinkLabel;
        private System.Windows.Forms.Label LinkTextLabel;
        private System.Windows.Forms.Button LinkButton;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button Cancel;

        public GMapUserControl AssoteatedGMapUserControlForm;
        /// <summary>
        /// Starts as the default marker, and SetPOIIcon replaces it only with a file that exists.
        /// AddPOI may still swap the default marker for the icon of the selected category.
        /// </summary>
        private string POIIconFileName = ThisAddIn.DefaultMarkerFileName;
        /// <summary>
        /// -1 means no link, and the label then shows "(none)" whatever LinkText holds.
        /// </summary>
        private int LinkType = -1;
        private string LinkText = string.Empty;

        public AddPOIForm(GMapUserControl GMapUserControl, string Address)
        {
            InitializeComponent();
            AssoteatedGMapUserControlForm = GMapUserControl;
            AddressTextBox.Text = Address;
            // Going through the setters makes the picture box and the link label show the starting
            // state. If the default marker file is missing, the picture box stays empty.
            SetPOIIcon(POIIconFileName);
            SetLinkOfPOI(LinkType, LinkText);
        }

        private void InitializeComponent()
        {
            this.AddressLabel = new System.Windows.Forms.Label();
            this.AddressTextBox = new System.Windows.Forms.TextBox();
            this.TitleLabel = new System.Windows.Forms.Label();
            this.TitleTextBox = new System.Windows.Forms.TextBox();
            this.IconLabel = new System.Windows.Forms.Label();
            this.POIIconPictureBox = new System.Windows.Forms.PictureBox();
            this.SelectIconButton = new System.Windows.Forms.Button();
            this.LinkLabel = new System.Windows.Forms.Label();
            this.LinkTextLabel = new System.Windows.Forms.Label();
            this.LinkButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.AddressLabel.AutoSize = true;
            this.AddressLabel.Location = new System.Drawing.Point(12, 15);
            this.AddressLabel.Text = "Address:";
            this.AddressTextBox.Location = new System.Drawing.Point(80, 12);
            this.AddressTextBox.Name = "AddressTextBox";
            this.AddressTextBox.Size = new System.Drawing.Size(300, 20);
            this.TitleLabel.AutoSize = true;
            this.TitleLabel.Location = new System.Drawing.Point(12, 45);
            this.TitleLabel.Text = "Title:";
            this.TitleTextBox.Location = new System.Drawing.Point(80, 42);
            this.TitleTextBox.Name = "TitleTextBox";
            this.TitleTextBox.Size = new System.Drawing.Size(300, 20);
            this.IconLabel.AutoSize = true;
            this.IconLabel.Location = new System.Drawing.Point(12, 80);
            this.IconLabel.Text = "Icon:";
            this.POIIconPictureBox.Location = new System.Drawing.Point(80, 72);
            this.POIIconPictureBox.Name = "POIIconPictureBox";
            this.POIIconPictureBox.Size = new System.Drawing.Size(32, 32);
            this.POIIconPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.SelectIconButton.Location = new System.Drawing.Point(305, 77);
            this.SelectIconButton.Name = "SelectIconButton";
            this.SelectIconButton.Size = new System.Drawing.Size(75, 23);
            this.SelectIconButton.Text = "Icon...";
            this.SelectIconButton.Click += new System.EventHandler(this.SelectIconButton_Click);
            this.LinkLabel.AutoSize = true;
            this.LinkLabel.Location = new System.Drawing.Point(12, 117);
            this.LinkLabel.Text = "Link:";
            this.LinkTextLabel.AutoSize = true;
            this.LinkTextLabel.Location = new System.Drawing.Point(80, 117);
            this.LinkTextLabel.Name = "LinkTextLabel";
            this.LinkButton.Location = new System.Drawing.Point(305, 112);
            this.LinkButton.Name = "LinkButton";
            this.LinkButton.Size = new System.Drawing.Size(75, 23);
            this.LinkButton.Text = "Link...";
            this.LinkButton.Click += new System.EventHandler(this.LinkButton_Click);
            this.OkButton.Location = new System.Drawing.Point(120, 152);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.Text = "OK";
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            this.Cancel.Location = new System.Drawing.Point(210, 152);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.Text = "Cancel";
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            this.AcceptButton = this.OkButton;
            this.ClientSize = new System.Drawing.Size(394, 190);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.AddressLabel, this.AddressTextBox, this.TitleLabel, this.TitleTextBox,
                this.IconLabel, this.POIIconPictureBox, this.SelectIconButton, this.LinkLabel, this.LinkTextLabel, this.LinkButton, this.OkButton, this.Cancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddPOIForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Place";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Called back by EditPOIIconsForm with the chosen icon file.
        /// </summary>
        public void SetPOIIcon(string NewPOIIconFileName)
        {
            // A path that does not exist leaves both the shown icon and the stored path unchanged.
            if (!File.Exists(NewPOIIconFileName))
                return;
            POIIconFileName = NewPOIIconFileName;
            // Copying into a new Bitmap lets the loaded Image be disposed, so the icon file is not
            // kept open by the picture box.
            using (Image Icon = Image.FromFile(NewPOIIconFileName))
                POIIconPictureBox.Image = new Bitmap(Icon);
        }

        /// <summary>
        /// Called back by LinkOfPOIForm with the link type (-1 none, 0 slide, 1 first/next/
        /// previous/last slide, 2 custom show, 3 web address) and its text.
        /// </summary>
        public void SetLinkOfPOI(int NewLinkType, string NewLinkText)
        {
            LinkType = NewLinkType;
            LinkText = NewLinkText;
            LinkTextLabel.Text = LinkType == -1 ? "(none)" : LinkText;
        }

        private void SelectIconButton_Click(object sender, EventArgs e)
        {
            EditPOIIconsForm EditPOIIconsForm = new EditPOIIconsForm();
            EditPOIIconsForm.Owner = this;
            EditPOIIconsForm.AssoteatedAddPOIForm = this;
            EditPOIIconsForm.ShowDialog();
        }

        private void LinkButton_Click(object sender, EventArgs e)
        {
            LinkOfPOIForm LinkOfPOIForm = new LinkOfPOIForm();
            LinkOfPOIForm.Owner = this;
            LinkOfPOIForm.AssoteatedAddPOIForm = this;
            // The link dialog opens on the current link, so leaving it unchanged keeps the same
            // link.
            LinkOfPOIForm.SetInitialLinkOfPOI(LinkType, LinkText);
            LinkOfPOIForm.ShowDialog();
        }

        /// <summary>
        /// Adds the place and closes; an empty address, too few credits or an address the
        /// geocoder does not find keep the form open.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            string Address = AddressTextBox.Text.Trim();
            if (Address == string.Empty)
            {
                MessageBox.Show("Please enter the address of the place.", "MapPrez – Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                AddressTextBox.Focus();
                return;
            }
            // Shows "credits depleted" when one more place is not covered.
            if (!AssoteatedGMapUserControlForm.CheckCreditsForOneMorePOI(true))
                return;

            // A blank title falls back to the address; for example, address "Paris" with an empty
            // title gives the title "Paris".
            string Title = TitleTextBox.Text.Trim() != string.Empty ? TitleTextBox.Text.Trim() : Address;
            // AddPOI takes the category from the editor's selected list entry and checks credits
            // again without a message. Because credits were just checked, a false result here is
            // reported as an address that was not found.
            if (AssoteatedGMapUserControlForm.AddPOI(Address, Title, POIIconFileName, string.Empty, LinkType, LinkText))
            {
                Close();
            }
            else
            {
                MessageBox.Show("The address \"" + Address + "\" was not found. \n Please check it and try again.", "MapPrez – Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                AddressTextBox.Focus();
            }
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
