/*
 * Lets the user edit the list of place categories and give each one an icon file. The constructor
 * fills the list box from the shared GMapUserControl.CategoryNames, and Add and Delete then change
 * only the list box and the GroupIcons map. OK copies the list box items back into CategoryNames
 * in their current order and hands GroupIcons to the associated control; Cancel closes without
 * writing anything back. The icon dialog is given this form, and SetPOIGroupIcon stores a file for
 * the selected category and shows it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GMap.NET.WindowsForms;
using GMap.NET;
using GMap.NET.WindowsForms.Markers;
using System.Drawing;

namespace MapPrez
{
    // Partial class to stored interface related code 
    public partial class Groups_of_POI_Form : Form
    {
        #region Common Fields
        /// <summary>
        /// Must be set by the caller before OK is pressed, because OkButton_Click calls
        /// SetCategorysToListBox on it.
        /// </summary>
        public GMapUserControl AssoteatedGMapUserControlForm;
        /// <summary>
        /// Maps a category name to an icon file path; it is created empty and is public so a caller
        /// can fill it.
        /// </summary>
        public System.Collections.Generic.Dictionary<string,string> GroupIcons = new Dictionary<string,string>();
        #endregion

        #region Constructor
        public Groups_of_POI_Form()
        {
            InitializeComponent();
            // Clearing first drops any items the designer put in, so the list holds exactly the
            // shared category names.
            this.GroupsListBox.Items.Clear();
            this.GroupsListBox.Items.AddRange(GMapUserControl.CategoryNames.ToArray());
        }
        #endregion

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            // With nothing selected, warn, select the first item if there is one, and stop without
            // deleting.
            if (this.GroupsListBox.SelectedIndex == -1)
            {
                // Message
                MessageBox.Show("Please select a group to delete"
                    , "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                if (GroupsListBox.Items.Count > 0)
                    this.GroupsListBox.SelectedIndex = 0;
                this.GroupsListBox.Focus();
                return;
            }
            DialogResult DialogResult = MessageBox.Show("Are you sure?"
               , "Delete group " + this.GroupsListBox.SelectedItem as string, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
            if (DialogResult == DialogResult.Yes)
            {
                // The icon entry is removed before the item, because SelectedItem no longer points
                // to this category once it is removed.
                if (GroupIcons.ContainsKey(this.GroupsListBox.SelectedItem as string))
                GroupIcons.Remove(this.GroupsListBox.SelectedItem as string);
                this.GroupsListBox.Items.Remove(this.GroupsListBox.SelectedItem);
                // Removing the selected item can leave no selection, so the first item is selected
                // and its icon shown.
                if (this.GroupsListBox.SelectedIndex == -1 && GroupsListBox.Items.Count > 0)
                    this.GroupsListBox.SelectedIndex = 0;
                ShowGroupIcon();
            }
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            string NewCategoryName = string.Empty;
            // The name is added exactly as entered; no check is made here for empty or repeated
            // names.
            if (InputBox.Query("Add new gorup:", "Enter name of group here", ref NewCategoryName))
            {
                // Inserts just after the selection: with 5 items and index 1 selected, the new
                // name goes to index 2; with nothing or the last item selected, it is appended.
                if (this.GroupsListBox.SelectedIndex != -1
                    && this.GroupsListBox.SelectedIndex < this.GroupsListBox.Items.Count - 1)
                this.GroupsListBox.Items.Insert(this.GroupsListBox.SelectedIndex + 1, NewCategoryName);
                else
                    this.GroupsListBox.Items.Add(NewCategoryName);
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // The shared list is rebuilt from scratch, so deletions and the list box order both
            // carry over.
            GMapUserControl.CategoryNames.Clear();
            foreach (object o in this.GroupsListBox.Items)
            {
                GMapUserControl.CategoryNames.Add(o as string);
            }
            this.AssoteatedGMapUserControlForm.SetCategorysToListBox(GroupIcons);
            this.Close();
        }

        private void SelectIconButton_Click(object sender, EventArgs e)
        {
            EditPOIIconsForm EditPOIIconsForm = new EditPOIIconsForm();
            EditPOIIconsForm.Owner = this;
            EditPOIIconsForm.AssoteatedGroups_of_POI_Form = this;
            EditPOIIconsForm.ShowDialog();
        }
        public void SetPOIGroupIcon(string NewPOIIconFileName)
        {
            if (this.GroupsListBox.SelectedIndex != -1)
            {
                if (GroupIcons.ContainsKey(this.GroupsListBox.SelectedItem as string))
                GroupIcons[this.GroupsListBox.SelectedItem as string] = NewPOIIconFileName;
                else GroupIcons.Add(this.GroupsListBox.SelectedItem as string, NewPOIIconFileName);
                // Disposing the previous image releases the file that Image.FromFile keeps open.
                if (this.POIIconPictureBox.Image != null) this.POIIconPictureBox.Image.Dispose();
                this.POIIconPictureBox.Image = System.Drawing.Image.FromFile(NewPOIIconFileName);
            }
        }

        private void GroupsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowGroupIcon();
        }
        private void ShowGroupIcon()
        {
            // With no selection, the picture box keeps whatever image it last showed.
            if (this.GroupsListBox.SelectedIndex != -1)
            {
                if (this.POIIconPictureBox.Image != null) this.POIIconPictureBox.Image.Dispose();
                if (GroupIcons.ContainsKey(this.GroupsListBox.SelectedItem as string))
                {
                    this.POIIconPictureBox.Image = System.Drawing.Image.FromFile(GroupIcons[this.GroupsListBox.SelectedItem as string]);
                }
                else
                {
                    // A category with no icon entry shows an empty picture box.
                    this.POIIconPictureBox.Image = null;
                }
            }
        }

        private void HelpButton_Click(object sender, EventArgs e)
        {
            Help.ShowHelpPage(Help.MapPrez_Help_from_Groups_of_POI_Form);
        }
    }
}
