using System;
using GMap.NET.WindowsForms;
using GMap.NET;
using GMap.NET.WindowsForms.Markers;
using System.Drawing;

namespace MapPrez
{
    partial class Groups_of_POI_Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.ListBox GroupsListBox;
        private System.Windows.Forms.Button AddButton;
        private System.Windows.Forms.Button DeleteButton;
        private System.Windows.Forms.PictureBox POIIconPictureBox;
        private System.Windows.Forms.Label IconLabel;
        private System.Windows.Forms.Button SelectIconButton;
        private System.Windows.Forms.Button HelpButton;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Groups_of_POI_Form));
			this.Cancel = new System.Windows.Forms.Button();
			this.OkButton = new System.Windows.Forms.Button();
			this.GroupsListBox = new System.Windows.Forms.ListBox();
			this.AddButton = new System.Windows.Forms.Button();
			this.DeleteButton = new System.Windows.Forms.Button();
			this.POIIconPictureBox = new System.Windows.Forms.PictureBox();
			this.IconLabel = new System.Windows.Forms.Label();
			this.SelectIconButton = new System.Windows.Forms.Button();
			this.HelpButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.POIIconPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// Cancel
			// 
			this.Cancel.Location = new System.Drawing.Point(203, 397);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(75, 23);
			this.Cancel.TabIndex = 11;
			this.Cancel.Text = "Cancel";
			this.Cancel.UseVisualStyleBackColor = true;
			this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// OkButton
			// 
			this.OkButton.Location = new System.Drawing.Point(108, 397);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(66, 23);
			this.OkButton.TabIndex = 10;
			this.OkButton.Text = "OK";
			this.OkButton.UseVisualStyleBackColor = true;
			this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// GroupsListBox
			// 
			this.GroupsListBox.FormattingEnabled = true;
			this.GroupsListBox.Location = new System.Drawing.Point(12, 22);
			this.GroupsListBox.Name = "GroupsListBox";
			this.GroupsListBox.Size = new System.Drawing.Size(162, 290);
			this.GroupsListBox.TabIndex = 12;
			this.GroupsListBox.SelectedIndexChanged += new System.EventHandler(this.GroupsListBox_SelectedIndexChanged);
			// 
			// AddButton
			// 
			this.AddButton.Location = new System.Drawing.Point(12, 318);
			this.AddButton.Name = "AddButton";
			this.AddButton.Size = new System.Drawing.Size(66, 23);
			this.AddButton.TabIndex = 13;
			this.AddButton.Text = "Add";
			this.AddButton.UseVisualStyleBackColor = true;
			this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
			// 
			// DeleteButton
			// 
			this.DeleteButton.Location = new System.Drawing.Point(108, 318);
			this.DeleteButton.Name = "DeleteButton";
			this.DeleteButton.Size = new System.Drawing.Size(66, 23);
			this.DeleteButton.TabIndex = 14;
			this.DeleteButton.Text = "Delete";
			this.DeleteButton.UseVisualStyleBackColor = true;
			this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
			// 
			// POIIconPictureBox
			// 
			this.POIIconPictureBox.Location = new System.Drawing.Point(216, 134);
			this.POIIconPictureBox.Name = "POIIconPictureBox";
			this.POIIconPictureBox.Size = new System.Drawing.Size(35, 35);
			this.POIIconPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.POIIconPictureBox.TabIndex = 21;
			this.POIIconPictureBox.TabStop = false;
			// 
			// IconLabel
			// 
			this.IconLabel.AutoSize = true;
			this.IconLabel.Location = new System.Drawing.Point(178, 134);
			this.IconLabel.Name = "IconLabel";
			this.IconLabel.Size = new System.Drawing.Size(31, 13);
			this.IconLabel.TabIndex = 20;
			this.IconLabel.Text = "Icon:";
			// 
			// SelectIconButton
			// 
			this.SelectIconButton.Location = new System.Drawing.Point(272, 134);
			this.SelectIconButton.Name = "SelectIconButton";
			this.SelectIconButton.Size = new System.Drawing.Size(75, 23);
			this.SelectIconButton.TabIndex = 19;
			this.SelectIconButton.Text = "Select icon";
			this.SelectIconButton.UseVisualStyleBackColor = true;
			this.SelectIconButton.Click += new System.EventHandler(this.SelectIconButton_Click);
			// 
			// HelpButton
			// 
			this.HelpButton.Location = new System.Drawing.Point(12, 397);
			this.HelpButton.Name = "HelpButton";
			this.HelpButton.Size = new System.Drawing.Size(66, 23);
			this.HelpButton.TabIndex = 22;
			this.HelpButton.Text = "Help";
			this.HelpButton.UseVisualStyleBackColor = true;
			this.HelpButton.Click += new System.EventHandler(this.HelpButton_Click);
			// 
			// Groups_of_POI_Form
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(388, 432);
			this.Controls.Add(this.HelpButton);
			this.Controls.Add(this.POIIconPictureBox);
			this.Controls.Add(this.IconLabel);
			this.Controls.Add(this.SelectIconButton);
			this.Controls.Add(this.DeleteButton);
			this.Controls.Add(this.AddButton);
			this.Controls.Add(this.GroupsListBox);
			this.Controls.Add(this.Cancel);
			this.Controls.Add(this.OkButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Groups_of_POI_Form";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Place Category";
			((System.ComponentModel.ISupportInitialize)(this.POIIconPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }


        #endregion
    }
}
