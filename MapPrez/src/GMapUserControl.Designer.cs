namespace MapPrez
{
    partial class GMapUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MainMap = new GMap.NET.WindowsForms.GMapControl();
            this.ButtonsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.AddPOIButton = new System.Windows.Forms.Button();
            this.LoadPOIsButton = new System.Windows.Forms.Button();
            this.InsertMapButton = new System.Windows.Forms.Button();
            this.CategoriesPanel = new System.Windows.Forms.Panel();
            this.CategoriesListBox = new System.Windows.Forms.ListBox();
            this.CategoriesLabel = new System.Windows.Forms.Label();
            this.MapContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AddPOIHereMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MarkerContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.EditLinkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ChangeIconMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeletePOIMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ButtonsPanel.SuspendLayout();
            this.CategoriesPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainMap
            // 
            this.MainMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainMap.Name = "MainMap";
            this.MainMap.TabIndex = 0;
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Controls.Add(this.AddPOIButton);
            this.ButtonsPanel.Controls.Add(this.LoadPOIsButton);
            this.ButtonsPanel.Controls.Add(this.InsertMapButton);
            this.ButtonsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ButtonsPanel.Name = "ButtonsPanel";
            this.ButtonsPanel.Size = new System.Drawing.Size(500, 31);
            this.ButtonsPanel.TabIndex = 1;
            // 
            // AddPOIButton
            // 
            this.AddPOIButton.Name = "AddPOIButton";
            this.AddPOIButton.Size = new System.Drawing.Size(80, 23);
            this.AddPOIButton.Text = "Add place";
            this.AddPOIButton.Click += new System.EventHandler(this.AddPOIButton_Click);
            // 
            // LoadPOIsButton
            // 
            this.LoadPOIsButton.Name = "LoadPOIsButton";
            this.LoadPOIsButton.Size = new System.Drawing.Size(80, 23);
            this.LoadPOIsButton.Text = "Load places";
            this.LoadPOIsButton.Click += new System.EventHandler(this.LoadPOIsButton_Click);
            // 
            // InsertMapButton
            // 
            this.InsertMapButton.Name = "InsertMapButton";
            this.InsertMapButton.Size = new System.Drawing.Size(80, 23);
            this.InsertMapButton.Text = "Insert map";
            this.InsertMapButton.Click += new System.EventHandler(this.InsertMapButton_Click);
            // 
            // CategoriesPanel
            // 
            this.CategoriesPanel.Controls.Add(this.CategoriesListBox);
            this.CategoriesPanel.Controls.Add(this.CategoriesLabel);
            this.CategoriesPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.CategoriesPanel.Name = "CategoriesPanel";
            this.CategoriesPanel.Size = new System.Drawing.Size(500, 90);
            this.CategoriesPanel.TabIndex = 2;
            // 
            // CategoriesListBox
            // 
            this.CategoriesListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CategoriesListBox.Name = "CategoriesListBox";
            this.CategoriesListBox.TabIndex = 1;
            // 
            // CategoriesLabel
            // 
            this.CategoriesLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.CategoriesLabel.Name = "CategoriesLabel";
            this.CategoriesLabel.Size = new System.Drawing.Size(500, 18);
            this.CategoriesLabel.Text = "Category of new places:";
            // 
            // MapContextMenu
            // 
            this.MapContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddPOIHereMenuItem});
            this.MapContextMenu.Name = "MapContextMenu";
            // 
            // AddPOIHereMenuItem
            // 
            this.AddPOIHereMenuItem.Name = "AddPOIHereMenuItem";
            this.AddPOIHereMenuItem.Text = "Add a place here...";
            this.AddPOIHereMenuItem.Click += new System.EventHandler(this.AddPOIHereMenuItem_Click);
            // 
            // MarkerContextMenu
            // 
            this.MarkerContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditLinkMenuItem,
            this.ChangeIconMenuItem,
            this.DeletePOIMenuItem});
            this.MarkerContextMenu.Name = "MarkerContextMenu";
            // 
            // EditLinkMenuItem
            // 
            this.EditLinkMenuItem.Name = "EditLinkMenuItem";
            this.EditLinkMenuItem.Text = "Link...";
            this.EditLinkMenuItem.Click += new System.EventHandler(this.EditLinkMenuItem_Click);
            // 
            // ChangeIconMenuItem
            // 
            this.ChangeIconMenuItem.Name = "ChangeIconMenuItem";
            this.ChangeIconMenuItem.Text = "Icon";
            // 
            // DeletePOIMenuItem
            // 
            this.DeletePOIMenuItem.Name = "DeletePOIMenuItem";
            this.DeletePOIMenuItem.Text = "Delete place";
            this.DeletePOIMenuItem.Click += new System.EventHandler(this.DeletePOIMenuItem_Click);
            // 
            // GMapUserControl
            // 
            this.Controls.Add(this.MainMap);
            this.Controls.Add(this.CategoriesPanel);
            this.Controls.Add(this.ButtonsPanel);
            this.Name = "GMapUserControl";
            this.Size = new System.Drawing.Size(500, 600);
            this.ButtonsPanel.ResumeLayout(false);
            this.CategoriesPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private GMap.NET.WindowsForms.GMapControl MainMap;
        private System.Windows.Forms.FlowLayoutPanel ButtonsPanel;
        private System.Windows.Forms.Button AddPOIButton;
        private System.Windows.Forms.Button LoadPOIsButton;
        private System.Windows.Forms.Button InsertMapButton;
        private System.Windows.Forms.Panel CategoriesPanel;
        private System.Windows.Forms.ListBox CategoriesListBox;
        private System.Windows.Forms.Label CategoriesLabel;
        private System.Windows.Forms.ContextMenuStrip MapContextMenu;
        private System.Windows.Forms.ToolStripMenuItem AddPOIHereMenuItem;
        private System.Windows.Forms.ContextMenuStrip MarkerContextMenu;
        private System.Windows.Forms.ToolStripMenuItem EditLinkMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ChangeIconMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DeletePOIMenuItem;
    }
}
