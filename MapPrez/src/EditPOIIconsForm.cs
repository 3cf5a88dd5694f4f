/*
 * Lets the user choose an icon image for places. The list is made of a default marker, the image
 * files in a folder under ThisAddIn.StartDir and files added by hand, minus those deleted earlier.
 * The three static lists are shared by every instance and outlive a single dialog, so additions
 * and deletions carry over to the next load. POIIconsFileNames, the image list and the list view
 * items are kept in step: the name at index i is the file of image i, and the item at position i
 * shows image i. On OK or double-click, DoClose passes the selected file to whichever linked forms
 * the caller set.
 */
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using System;               // EventArgs
using System.ComponentModel.Design;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;

namespace MapPrez
{

public class EditPOIIconsForm : Form
{
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Button Cancel;
    private System.Windows.Forms.Button OkButton;
    private System.Windows.Forms.ListView POIIconsListView;
    private System.Windows.Forms.ImageList POIIconsImageList;
    private System.Windows.Forms.Button DeleteIcon;
    private System.Windows.Forms.Button AddButton;
    private System.Windows.Forms.Button HelpButton;
    private System.Windows.Forms.OpenFileDialog openFileDialog1;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditPOIIconsForm));
        this.Cancel = new System.Windows.Forms.Button();
        this.OkButton = new System.Windows.Forms.Button();
        this.POIIconsListView = new System.Windows.Forms.ListView();
        this.POIIconsImageList = new System.Windows.Forms.ImageList(this.components);
        this.DeleteIcon = new System.Windows.Forms.Button();
        this.AddButton = new System.Windows.Forms.Button();
        this.HelpButton = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // Cancel
        // 
        this.Cancel.Location = new System.Drawing.Point(221, 363);
        this.Cancel.Name = "Cancel";
        this.Cancel.Size = new System.Drawing.Size(75, 23);
        this.Cancel.TabIndex = 13;
        this.Cancel.Text = "Cancel";
        this.Cancel.UseVisualStyleBackColor = true;
        this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
        // 
        // OkButton
        // 
        this.OkButton.Location = new System.Drawing.Point(117, 363);
        this.OkButton.Name = "OkButton";
        this.OkButton.Size = new System.Drawing.Size(75, 23);
        this.OkButton.TabIndex = 12;
        this.OkButton.Text = "OK";
        this.OkButton.UseVisualStyleBackColor = true;
        this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
        // 
        // POIIconsListView
        // 
        this.POIIconsListView.Activation = System.Windows.Forms.ItemActivation.OneClick;
        this.POIIconsListView.HideSelection = false;
        this.POIIconsListView.Location = new System.Drawing.Point(12, 12);
        this.POIIconsListView.MultiSelect = false;
        this.POIIconsListView.Name = "POIIconsListView";
        this.POIIconsListView.Size = new System.Drawing.Size(448, 270);
        this.POIIconsListView.TabIndex = 14;
        this.POIIconsListView.UseCompatibleStateImageBehavior = false;
        this.POIIconsListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.POIIconsListView_MouseDoubleClick);
        // 
        // POIIconsImageList
        // 
        this.POIIconsImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
        this.POIIconsImageList.ImageSize = new System.Drawing.Size(16, 16);
        this.POIIconsImageList.TransparentColor = System.Drawing.Color.Transparent;
        // 
        // DeleteIcon
        // 
        this.DeleteIcon.Location = new System.Drawing.Point(117, 311);
        this.DeleteIcon.Name = "DeleteIcon";
        this.DeleteIcon.Size = new System.Drawing.Size(75, 23);
        this.DeleteIcon.TabIndex = 15;
        this.DeleteIcon.Text = "Delete";
        this.DeleteIcon.UseVisualStyleBackColor = true;
        this.DeleteIcon.Click += new System.EventHandler(this.DeleteIcon_Click);
        // 
        // AddButton
        // 
        this.AddButton.Location = new System.Drawing.Point(12, 311);
        this.AddButton.Name = "AddButton";
        this.AddButton.Size = new System.Drawing.Size(75, 23);
        this.AddButton.TabIndex = 16;
        this.AddButton.Text = "Add";
        this.AddButton.UseVisualStyleBackColor = true;
        this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
        // 
        // HelpButton
        // 
        this.HelpButton.Location = new System.Drawing.Point(12, 363);
        this.HelpButton.Name = "HelpButton";
        this.HelpButton.Size = new System.Drawing.Size(75, 23);
        this.HelpButton.TabIndex = 17;
        this.HelpButton.Text = "Help";
        this.HelpButton.UseVisualStyleBackColor = true;
        this.HelpButton.Click += new System.EventHandler(this.HelpButton_Click);
        // 
        // EditPOIIconsForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(472, 407);
        this.Controls.Add(this.HelpButton);
        this.Controls.Add(this.AddButton);
        this.Controls.Add(this.DeleteIcon);
        this.Controls.Add(this.POIIconsListView);
        this.Controls.Add(this.Cancel);
        this.Controls.Add(this.OkButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "EditPOIIconsForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Edit Places Icons";
        this.Load += new System.EventHandler(this.EditPOIIconsForm_Load);
        this.ResumeLayout(false);
    }

    public EditPOIIconsForm()
    {
        this.InitializeComponent();
        this.InitOpenDialog();
    }

    /// <summary>
    /// Relative to ThisAddIn.StartDir; used both to scan for icons and as the open dialog's
    /// starting folder.
    /// </summary>
    public const string PreInstalledPOIIconsDirectory = @"POI_Icons\";

    /// <summary>
    /// The linked forms are public fields set by the caller before the dialog is shown; DoClose
    /// skips any that are left null.
    /// </summary>
    public AddPOIForm AssoteatedAddPOIForm;

    public GMapUserControl AssoteatedGMapUserControlForm;

    public DefineIconsForm AssoteatedDefineIconsForm;

    public Groups_of_POI_Form AssoteatedGroups_of_POI_Form;

    
    /// <summary>
    /// Full paths of the icons currently shown, rebuilt on each load; the default marker goes
    /// first, at index 0.
    /// </summary>
    public static List<string> POIIconsFileNames                = new List<string>();
    /// <summary>
    /// Full paths the user deleted; loading skips them, and adding the same path again takes it out
    /// of this list.
    /// </summary>
    public static List<string> RemovedPOIIconsFileNames         = new List<string>(); 
    /// <summary>
    /// Full paths added with the Add button; each load appends those not already present.
    /// </summary>
    public static List<string> ManuallyLoadedPOIIconsFileNames  = new List<string>();   

    private void InitOpenDialog()
    {
        this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
        // The dialog opens in the preinstalled icons folder; RestoreDirectory puts the process's
        // current directory back after the dialog closes.
        this.openFileDialog1.InitialDirectory = ThisAddIn.StartDir + Path.DirectorySeparatorChar + PreInstalledPOIIconsDirectory ;
        this.openFileDialog1.Filter =               "Image files (*.png,*.bmp,*.gif,*.jpeg,*.jpg,*.tiff )|*.png;*.bmp;*.gif;*.jpeg;*.jpg;*.tiff " 
                                    +           "|All files (*.*)|*.*" ;
        this.openFileDialog1.FilterIndex            = 1;
        this.openFileDialog1.RestoreDirectory       = true;
    }

    private void EditPOIIconsForm_Load(object sender, EventArgs e)
    {
        LoadPreInstalledPOIIcons();
    }

    private void Cancel_Click(object sender, EventArgs e)
    {
        this.Close();
    }
    
    private void OkButton_Click(object sender, EventArgs e)
    {
    // With no selection the dialog stays open, the first item is selected as a suggestion, and the
    // user must press OK again.
    if (POIIconsListView.SelectedIndices.Count == 0)
        {
        MessageBox.Show("Please select a icon for places", "Warning", MessageBoxButtons.OK , MessageBoxIcon.Warning);
        if (POIIconsListView.Items.Count >0) POIIconsListView.Items[0].Selected = true;
        POIIconsListView.Focus();
                               
        return ;
        }
            
    DoClose ();
    this.Close();
    }

    /// <summary>
    /// Requires a selected item, because SelectedIndices[0] is read; OkButton_Click and the
    /// double-click handler check this first. The selected position indexes POIIconsFileNames
    /// directly, which relies on item positions matching image indices.
    /// </summary>
    public void DoClose ()
        {
        #region Selected_Style_is_change
        if (AssoteatedAddPOIForm != null) AssoteatedAddPOIForm.SetPOIIcon(POIIconsFileNames [POIIconsListView.SelectedIndices[0]]);
        
        // This form receives the whole list view and image list rather than a single file.
        if (AssoteatedGMapUserControlForm != null) AssoteatedGMapUserControlForm.SetToolStripMenuImages(POIIconsListView, POIIconsImageList);
        
        if (AssoteatedDefineIconsForm != null) AssoteatedDefineIconsForm.SetPOIIcon(POIIconsFileNames[POIIconsListView.SelectedIndices[0]]);
        
        if (AssoteatedGroups_of_POI_Form != null ) AssoteatedGroups_of_POI_Form.SetPOIGroupIcon(POIIconsFileNames[POIIconsListView.SelectedIndices[0]]);
                          
        #endregion
        }

    public void LoadPreInstalledPOIIcons()
        {
        POIIconsFileNames.Clear();
        POIIconsListView.Items.Clear();
        POIIconsImageList.Images.Clear();

        // The default marker is listed first, so it gets image index 0 and is the item selected
        // initially.
        POIIconsFileNames.Add(ThisAddIn.DefaultMarkerFileName);
        DirectoryInfo DI = new DirectoryInfo(ThisAddIn.StartDir + Path.DirectorySeparatorChar + PreInstalledPOIIconsDirectory);
        // Files previously deleted are skipped. The thumbs test reads the lowercased full path: a
        // path containing thumbs. is skipped unless it also contains thumbs.png, thumbs.bmp,
        // thumbs.gif, thumbs.jpeg, thumbs.jpg or thumbs.tiff. So thumbs.db is left out while
        // thumbs.png is kept.
        foreach (FileInfo FI in DI.GetFiles())
            if (RemovedPOIIconsFileNames.IndexOf(FI.FullName) == -1)
                if (FI.FullName.ToLower().IndexOf("thumbs.") == -1  ||  
                        FI.FullName.ToLower().IndexOf("thumbs.png") != -1  ||
                        FI.FullName.ToLower().IndexOf("thumbs.bmp") != -1  ||  
                        FI.FullName.ToLower().IndexOf("thumbs.gif") != -1  ||
                        FI.FullName.ToLower().IndexOf("thumbs.jpeg")!= -1  ||
                        FI.FullName.ToLower().IndexOf("thumbs.jpg") != -1  ||
                        FI.FullName.ToLower().IndexOf("thumbs.tiff")!= -1 
                        ) POIIconsFileNames.Add(FI.FullName);
            
        foreach (string ManuallyLoadedPOIIconsFileName in ManuallyLoadedPOIIconsFileNames)
            {
            if (POIIconsFileNames.IndexOf(ManuallyLoadedPOIIconsFileName) == -1) POIIconsFileNames.Add(ManuallyLoadedPOIIconsFileName);
            }

        // A file that is no image leaves the list, so names and images keep the same indices. Each
        // image is copied, so its file is not kept open.
        foreach (string S in POIIconsFileNames.ToArray())
            {
            // The loop runs over a ToArray copy, so removing a failed name inside the catch does
            // not disturb the iteration.
            try
                {
                using (Image FileImage = Image.FromFile(S)) POIIconsImageList.Images.Add(new Bitmap(FileImage));
                }
            catch { POIIconsFileNames.Remove(S); }
            }

        POIIconsListView.View = View.LargeIcon;
        POIIconsImageList.ImageSize = new Size(32, 32);
        POIIconsListView.LargeImageList = POIIconsImageList;


        // One item is added per loaded image, in order, so each item's position equals its image
        // index.
        for (int i = 0; i < POIIconsImageList.Images.Count; i++)
            AddNewPOIIconsListViewItem (i);
        }

    /// <summary>
    /// Matches the name without extension, ignoring case, and returns the first match or an empty
    /// string; for example, pin finds a path ending in Pin.png. It only sees icons once a load has
    /// filled the static list.
    /// </summary>
    public static string GetFullPath_to_IconFileName(string IconFileName_without_Path)
        {
        foreach (var I in POIIconsFileNames)
            if (string.Compare(Path.GetFileNameWithoutExtension(I), IconFileName_without_Path, true)==0) return I;

        return string.Empty;
        }

    private void DeleteIcon_Click(object sender, EventArgs e)
    {
    if (POIIconsListView.SelectedIndices.Count == 0)
        {
        MessageBox.Show("Please select a icon to delete", "Warning", MessageBoxButtons.OK , MessageBoxIcon.Warning);
        if (POIIconsListView.Items.Count >0) POIIconsListView.Items[0].Selected = true;
        POIIconsListView.Focus();
                               
        return ;
        }
        
    DialogResult DR = MessageBox.Show("Are you sure?", "Delete selected icon \"" + POIIconsListView.SelectedItems[0].Text +"\"", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
    if (DR == DialogResult.Yes)
        {
        // Deleting only hides the icon: the file stays on disk, and its path goes to the removed
        // list so later loads skip it.
        int l_ImageIndex = POIIconsListView.Items [POIIconsListView.SelectedIndices [0] ].ImageIndex;
        RemovedPOIIconsFileNames.Add(POIIconsFileNames[l_ImageIndex]);
        if (ManuallyLoadedPOIIconsFileNames.IndexOf(POIIconsFileNames[l_ImageIndex])!=-1) ManuallyLoadedPOIIconsFileNames.Remove(POIIconsFileNames[l_ImageIndex]);
        
        POIIconsFileNames.        RemoveAt(l_ImageIndex); 

        // Items at or after the deleted image are shifted down so indices still match once the
        // image is removed; deleting image 2 of 5 turns items 3 and 4 into 2 and 3. The deleted
        // item is shifted too, but it is removed next.
        foreach (ListViewItem Item in POIIconsListView.Items)
            if (Item.ImageIndex>= l_ImageIndex) Item.ImageIndex--;
            
        POIIconsListView.Items.    RemoveAt(POIIconsListView.SelectedIndices[0]);
        POIIconsImageList.Images. RemoveAt(l_ImageIndex); 

        // If the removal left nothing selected, the last remaining item is selected.
        if (POIIconsListView.SelectedIndices.Count == 0 && POIIconsListView.Items.Count >0) POIIconsListView.Items[POIIconsListView.Items.Count-1].Selected = true;
        }
    }

    private void AddButton_Click(object sender, EventArgs e)
    {
    if (openFileDialog1.ShowDialog() == DialogResult.OK)
    {
        try
        {
        string FileName = openFileDialog1.FileName;
        

        // The duplicate check compares the full path as an exact string; on a match the existing
        // item is selected and nothing is added.
        int Found = POIIconsFileNames.IndexOf(FileName);
        if (Found != -1)
            {    
            MessageBox.Show("This image already exist in list", "Warning", MessageBoxButtons.OK , MessageBoxIcon.Warning);
            if (POIIconsListView.Items.Count > Found) POIIconsListView.Items[Found].Selected = true;
            POIIconsListView.Focus();

            return ;
            }
        
        // Image.FromFile throws for a file that is not an image, which reaches the catch below
        // before any list holds the file.
        Image NewIcon;
        using (Image FileImage = Image.FromFile(FileName)) NewIcon = new Bitmap(FileImage);

        // Adding a previously deleted file brings it back on later loads, and the manual list
        // keeps it across loads.
        if ( RemovedPOIIconsFileNames.IndexOf(FileName) !=-1 ) 
            RemovedPOIIconsFileNames.Remove(FileName);

        if ( ManuallyLoadedPOIIconsFileNames.IndexOf(FileName) == -1 ) 
            ManuallyLoadedPOIIconsFileNames.Add (FileName);
      
        POIIconsFileNames.Add (FileName); 
        // The name and image are both appended, so Count-1 is the new index in both lists, and the
        // new item goes at the end of the view.
        int l_ImageIndex = POIIconsFileNames.Count-1;
          
        POIIconsImageList.Images.Add (NewIcon);
        AddNewPOIIconsListViewItem(l_ImageIndex, true);

        }
        catch
        {
        MessageBox.Show("This is not an image file", "Warning", MessageBoxButtons.OK , MessageBoxIcon.Warning);
        }
    }
    }

    /// <summary>
    /// The item shows the file name without extension, with the full path as its tooltip; it starts
    /// selected when asked or when it is image 0.
    /// </summary>
    private void AddNewPOIIconsListViewItem(int ImageIndex, bool SelectAdded = false, bool InsertAsFirst = false )
        {   
        ListViewItem  item = new ListViewItem();
        item.ImageIndex =   ImageIndex ;
        item.Text       =   Path.GetFileNameWithoutExtension(POIIconsFileNames [ImageIndex]);
        item.ToolTipText = POIIconsFileNames [ImageIndex];
        item.Selected = SelectAdded || (ImageIndex == 0);
       
        if (InsertAsFirst) POIIconsListView.Items.Insert(0, item);
        else POIIconsListView.Items.Add(   item);
        }

    private void POIIconsListView_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        // A double-click with nothing selected does nothing; otherwise it acts like OK.
        if (POIIconsListView.SelectedIndices.Count == 0) return;

        
        DoClose ();
        this.Close();
    }

    private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
    {

    }

    private void HelpButton_Click(object sender, EventArgs e)
    {
    Help.ShowHelpPage(Help.MapPrez_Help_from_EditPOIIcons_Form); 
    } 


}
}
