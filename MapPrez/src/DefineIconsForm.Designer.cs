using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MapPrez
{
	/// <summary>
	/// Description of DefineIconsForm.
	/// </summary>
    public partial class DefineIconsForm : Form
    {
        public List<POI> POIs = null;
        public GMapUserControl AssoteatedGMapUserControlForm = null;

        public DefineIconsForm()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            this.POIs = GMapUserControl.POIs;
        }

        void Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void OkButton_Click(object sender, EventArgs e)
        {
            SaveDataFromDynamicControls();
            if (AssoteatedGMapUserControlForm != null)
            {
                AssoteatedGMapUserControlForm.UpdateAfterDefineIcons();
            }
            else
            {
                GMapUserControl.Update_in_Powerpoint_AfterDefineIcons();
            }
            this.Close();
        }

        void DefineIconsForm_Load(object sender, EventArgs e)
        {
             DynamicallyCreateControls();
        }

        void DynamicallyCreateControls()
        {
            this.CenterPanel.Controls.Clear();
            int i = 0;

            int INITALY_INDENT = 40;

            foreach (POI _POI in this.POIs)
            {
                TextBox POIDisplayTextTextBox             = new TextBox();
                POIDisplayTextTextBox.Name                = POIDisplayTextTextBoxNameS + i.ToString();
                POIDisplayTextTextBox.Text                = _POI.DisplayText;
                POIDisplayTextTextBox.Left                = 20;
                POIDisplayTextTextBox.Top                 = 10 + INITALY_INDENT * i;
                POIDisplayTextTextBox.Width               = 300;
                POIDisplayTextTextBox.Height              = 20;
                this.CenterPanel.Controls.Add(POIDisplayTextTextBox);

                PictureBox POIMapIconPictureBox           = new PictureBox();
                POIMapIconPictureBox.Name                 = POIIconPictureBoxNameS + i.ToString();
                if (File.Exists(_POI.IconFileName))
                    POIMapIconPictureBox.Image            = System.Drawing.Image.FromFile(_POI.IconFileName);
                POIMapIconPictureBox.Left                 = POIDisplayTextTextBox.Left + POIDisplayTextTextBox.Width + 20;
                POIMapIconPictureBox.Top                  = 10 + INITALY_INDENT * i;
                POIMapIconPictureBox.Width               = 32;
                POIMapIconPictureBox.Height              = 32;
                POIMapIconPictureBox.SizeMode             = PictureBoxSizeMode.Zoom;
                this.CenterPanel.Controls.Add(POIMapIconPictureBox);
                                    
                Button POISelectIconButton                = new Button();
                POISelectIconButton.Name                  = POISelectIconButtonNameS + i.ToString();
                POISelectIconButton.Text      = "SelectIcon";
                POISelectIconButton.Left                  = POIMapIconPictureBox.Left + POIMapIconPictureBox.Width + 20;
                POISelectIconButton.Top                   = 10 + INITALY_INDENT * i;
                POISelectIconButton.Width      = 70;
                POISelectIconButton.Height                = 20;
                POISelectIconButton.Click                += new EventHandler(POISelectIconButton_Click);
                this.CenterPanel.Controls.Add(POISelectIconButton);
                i++;
            }
        }
        
        void POISelectIconButton_Click(object o, EventArgs e)
        {
            if (!(o is Button))
                return;
            Button POISelectIconButton = o as Button;
            CurPOINIndex = Convert.ToInt32(POISelectIconButton.Name.Substring(POISelectIconButtonNameS.Length));
            
            EditPOIIconsForm _EditPOIIconsForm = new EditPOIIconsForm();
            _EditPOIIconsForm.Owner = this;
            _EditPOIIconsForm.AssoteatedDefineIconsForm = this;
            _EditPOIIconsForm.ShowDialog();
        }
        
        public void SetPOIIcon(String NewPOIIconFileName)
        {
            if (CurPOINIndex != -1)
            {
                if (File.Exists(NewPOIIconFileName))
                {
                    this.POIs[CurPOINIndex].IconFileName = NewPOIIconFileName;
                    PictureBox POIIconPictureBox = this.CenterPanel.Controls[POIIconPictureBoxNameS + CurPOINIndex.ToString()] as PictureBox;
                    if (POIIconPictureBox.Image != null) POIIconPictureBox.Image.Dispose();
                    POIIconPictureBox.Image = System.Drawing.Image.FromFile(this.POIs[CurPOINIndex].IconFileName);
                }
            }
        }

        public const String POIDisplayTextTextBoxNameS = "POIDisplayTextTextBoxName";
        public const String POIIconPictureBoxNameS = "POIIconPictureBoxName";        
        public  const String POISelectIconButtonNameS = "POISelectIconButtonName";
        
        
        int CurPOINIndex = -1;
        
        
        void SaveDataFromDynamicControls()
        {
            foreach (Control c in this.CenterPanel.Controls)
            {
                if (c is TextBox)
                {
                    TextBox POIDisplayTextTextBox = c as TextBox;
                    int CurPOINIndex = Convert.ToInt32(POIDisplayTextTextBox.Name.Substring(POIDisplayTextTextBoxNameS.Length));
                    this.POIs[CurPOINIndex].DisplayText = POIDisplayTextTextBox.Text;
                }
            }                
        }

		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapPrez.DefineIconsForm));
			this.BottomPanel = new System.Windows.Forms.Panel();
			this.Cancel = new System.Windows.Forms.Button();
			this.OkButton = new System.Windows.Forms.Button();
			this.CenterPanel = new System.Windows.Forms.Panel();
			this.BottomPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// BottomPanel
			// 
			this.BottomPanel.Controls.Add(this.Cancel);
			this.BottomPanel.Controls.Add(this.OkButton);
			this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.BottomPanel.Location = new System.Drawing.Point(0, 399);
			this.BottomPanel.Name = "BottomPanel";
			this.BottomPanel.Size = new System.Drawing.Size(521, 32);
			this.BottomPanel.TabIndex = 41;
			// 
			// Cancel
			// 
			this.Cancel.Location = new System.Drawing.Point(280, 5);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(75, 23);
			this.Cancel.TabIndex = 17;
			this.Cancel.Text = "Cancel";
			this.Cancel.UseVisualStyleBackColor = true;
			this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// OkButton
			// 
			this.OkButton.Location = new System.Drawing.Point(165, 5);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(75, 23);
			this.OkButton.TabIndex = 16;
			this.OkButton.Text = "OK";
			this.OkButton.UseVisualStyleBackColor = true;
			this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// CenterPanel
			// 
			this.CenterPanel.AutoScroll = true;
			this.CenterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CenterPanel.Location = new System.Drawing.Point(0, 0);
			this.CenterPanel.Name = "CenterPanel";
			this.CenterPanel.Size = new System.Drawing.Size(521, 399);
			this.CenterPanel.TabIndex = 42;
			// 
			// DefineIconsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(521, 431);
			this.Controls.Add(this.CenterPanel);
			this.Controls.Add(this.BottomPanel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "DefineIconsForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Define Icons";
			this.Load += new System.EventHandler(this.DefineIconsForm_Load);
			this.BottomPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.Panel BottomPanel;
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.Button OkButton;
		private System.Windows.Forms.Panel CenterPanel;
	}
}
