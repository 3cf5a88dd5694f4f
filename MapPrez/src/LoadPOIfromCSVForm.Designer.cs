using System;
using GMap.NET.WindowsForms;
using GMap.NET;
using GMap.NET.WindowsForms.Markers;
using System.Drawing;

namespace MapPrez
{
    partial class LoadPOIfromCSVForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Label CSV_file_containing_POI_data_Label;
        private System.Windows.Forms.TextBox FileNameTextBox;
        private System.Windows.Forms.Button BrowseButton;
        private System.Windows.Forms.Button HelpButton;
        private System.Windows.Forms.Button OpenExampleButton;
        private System.Windows.Forms.TextBox HelpTextBox;
        private System.Windows.Forms.Label HelpLabel;
       	private System.Windows.Forms.OpenFileDialog openFileDialog1;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadPOIfromCSVForm));
			this.Cancel = new System.Windows.Forms.Button();
			this.OkButton = new System.Windows.Forms.Button();
			this.CSV_file_containing_POI_data_Label = new System.Windows.Forms.Label();
			this.FileNameTextBox = new System.Windows.Forms.TextBox();
			this.BrowseButton = new System.Windows.Forms.Button();
			this.HelpButton = new System.Windows.Forms.Button();
			this.OpenExampleButton = new System.Windows.Forms.Button();
			this.HelpTextBox = new System.Windows.Forms.TextBox();
			this.HelpLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Cancel
			// 
			this.Cancel.Location = new System.Drawing.Point(250, 73);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(75, 23);
			this.Cancel.TabIndex = 11;
			this.Cancel.Text = "Cancel";
			this.Cancel.UseVisualStyleBackColor = true;
			this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// OkButton
			// 
			this.OkButton.Location = new System.Drawing.Point(135, 73);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(75, 23);
			this.OkButton.TabIndex = 10;
			this.OkButton.Text = "OK";
			this.OkButton.UseVisualStyleBackColor = true;
			this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// CSV_file_containing_POI_data_Label
			// 
			this.CSV_file_containing_POI_data_Label.AutoSize = true;
			this.CSV_file_containing_POI_data_Label.Location = new System.Drawing.Point(27, 9);
			this.CSV_file_containing_POI_data_Label.Name = "CSV_file_containing_POI_data_Label";
			this.CSV_file_containing_POI_data_Label.Size = new System.Drawing.Size(157, 13);
			this.CSV_file_containing_POI_data_Label.TabIndex = 12;
			this.CSV_file_containing_POI_data_Label.Text = "CSV file containing places data:";
			// 
			// FileNameTextBox
			// 
			this.FileNameTextBox.Location = new System.Drawing.Point(12, 37);
			this.FileNameTextBox.Name = "FileNameTextBox";
			this.FileNameTextBox.Size = new System.Drawing.Size(651, 20);
			this.FileNameTextBox.TabIndex = 13;
			// 
			// BrowseButton
			// 
			this.BrowseButton.Location = new System.Drawing.Point(669, 37);
			this.BrowseButton.Name = "BrowseButton";
			this.BrowseButton.Size = new System.Drawing.Size(75, 23);
			this.BrowseButton.TabIndex = 14;
			this.BrowseButton.Text = "Browse";
			this.BrowseButton.UseVisualStyleBackColor = true;
			this.BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
			// 
			// HelpButton
			// 
			this.HelpButton.Location = new System.Drawing.Point(12, 73);
			this.HelpButton.Name = "HelpButton";
			this.HelpButton.Size = new System.Drawing.Size(75, 23);
			this.HelpButton.TabIndex = 15;
			this.HelpButton.Text = "Help";
			this.HelpButton.UseVisualStyleBackColor = true;
			this.HelpButton.Click += new System.EventHandler(this.HelpButton_Click);
			// 
			// OpenExampleButton
			// 
			this.OpenExampleButton.Location = new System.Drawing.Point(39, 238);
			this.OpenExampleButton.Name = "OpenExampleButton";
			this.OpenExampleButton.Size = new System.Drawing.Size(104, 23);
			this.OpenExampleButton.TabIndex = 16;
			this.OpenExampleButton.Text = "Open example";
			this.OpenExampleButton.UseVisualStyleBackColor = true;
			this.OpenExampleButton.Click += new System.EventHandler(this.OpenExampleButton_Click);
			// 
			// HelpTextBox
			// 
			this.HelpTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.HelpTextBox.Location = new System.Drawing.Point(30, 140);
			this.HelpTextBox.Multiline = true;
			this.HelpTextBox.Name = "HelpTextBox";
			this.HelpTextBox.ReadOnly = true;
			this.HelpTextBox.Size = new System.Drawing.Size(403, 92);
			this.HelpTextBox.TabIndex = 17;
			this.HelpTextBox.Text = "You may enter multiple points from a separate file in a CSV format.  Open the exa" +
				"mple below to view the required format and read the online help.";
			// 
			// HelpLabel
			// 
			this.HelpLabel.AutoSize = true;
			this.HelpLabel.Location = new System.Drawing.Point(27, 113);
			this.HelpLabel.Name = "HelpLabel";
			this.HelpLabel.Size = new System.Drawing.Size(32, 13);
			this.HelpLabel.TabIndex = 18;
			this.HelpLabel.Text = "Help:";
			// 
			// LoadPOIfromCSVForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(767, 286);
			this.Controls.Add(this.HelpLabel);
			this.Controls.Add(this.HelpTextBox);
			this.Controls.Add(this.OpenExampleButton);
			this.Controls.Add(this.HelpButton);
			this.Controls.Add(this.BrowseButton);
			this.Controls.Add(this.FileNameTextBox);
			this.Controls.Add(this.CSV_file_containing_POI_data_Label);
			this.Controls.Add(this.Cancel);
			this.Controls.Add(this.OkButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "LoadPOIfromCSVForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Load places from file";
			this.Load += new System.EventHandler(this.LoadPOIfromCSVForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
        }


        #endregion
    }
}
