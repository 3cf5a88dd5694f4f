using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MapPrez
{
	/// <summary>
	/// Description of ConfigureGoogleMapsKeyForm.
	/// </summary>
	public partial class ConfigureGoogleMapsKeyForm : Form
	{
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapPrez.ConfigureGoogleMapsKeyForm));
			this.Cancel = new System.Windows.Forms.Button();
			this.OkButton = new System.Windows.Forms.Button();
			this.HelpButton = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.TypeOfKeyGroupBox = new System.Windows.Forms.GroupBox();
			this.RenewButton = new System.Windows.Forms.Button();
			this.FindouthowtogetyourkeyfromGooglelinkLabel = new System.Windows.Forms.LinkLabel();
			this.Do_not_use_a_key_service_level_not_guaranteedRB = new System.Windows.Forms.RadioButton();
			this.OwnMapsKeyTextBox = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.ClientIDTextBox = new System.Windows.Forms.TextBox();
			this.ClientIDLabel = new System.Windows.Forms.Label();
			this.MapsKeyTextBox = new System.Windows.Forms.TextBox();
			this.MapsKeyLabel = new System.Windows.Forms.Label();
			this.Use_your_own_signing_keyRB = new System.Windows.Forms.RadioButton();
			this.Use_PowerMapPoint_KeyRB = new System.Windows.Forms.RadioButton();
			this.TypeOfKeyGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// Cancel
			// 
			this.Cancel.Location = new System.Drawing.Point(456, 386);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(75, 23);
			this.Cancel.TabIndex = 11;
			this.Cancel.Text = "Cancel";
			this.Cancel.UseVisualStyleBackColor = true;
			this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// OkButton
			// 
			this.OkButton.Location = new System.Drawing.Point(361, 386);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(75, 23);
			this.OkButton.TabIndex = 10;
			this.OkButton.Text = "OK";
			this.OkButton.UseVisualStyleBackColor = true;
			this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// HelpButton
			// 
			this.HelpButton.Location = new System.Drawing.Point(37, 386);
			this.HelpButton.Name = "HelpButton";
			this.HelpButton.Size = new System.Drawing.Size(75, 23);
			this.HelpButton.TabIndex = 16;
			this.HelpButton.Text = "Help";
			this.HelpButton.UseVisualStyleBackColor = true;
			this.HelpButton.Click += new System.EventHandler(this.HelpButton_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(238, 13);
			this.label1.TabIndex = 17;
			this.label1.Text = "Google charges for the use of their maps service.";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 35);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(419, 13);
			this.label2.TabIndex = 18;
			this.label2.Text = "You may subscribe to use one of our PowerMapPoint signing keys or use your own ke" +
				"y.";
			// 
			// TypeOfKeyGroupBox
			// 
			this.TypeOfKeyGroupBox.Controls.Add(this.RenewButton);
			this.TypeOfKeyGroupBox.Controls.Add(this.FindouthowtogetyourkeyfromGooglelinkLabel);
			this.TypeOfKeyGroupBox.Controls.Add(this.Do_not_use_a_key_service_level_not_guaranteedRB);
			this.TypeOfKeyGroupBox.Controls.Add(this.OwnMapsKeyTextBox);
			this.TypeOfKeyGroupBox.Controls.Add(this.label3);
			this.TypeOfKeyGroupBox.Controls.Add(this.ClientIDTextBox);
			this.TypeOfKeyGroupBox.Controls.Add(this.ClientIDLabel);
			this.TypeOfKeyGroupBox.Controls.Add(this.MapsKeyTextBox);
			this.TypeOfKeyGroupBox.Controls.Add(this.MapsKeyLabel);
			this.TypeOfKeyGroupBox.Controls.Add(this.Use_your_own_signing_keyRB);
			this.TypeOfKeyGroupBox.Controls.Add(this.Use_PowerMapPoint_KeyRB);
			this.TypeOfKeyGroupBox.Location = new System.Drawing.Point(12, 69);
			this.TypeOfKeyGroupBox.Name = "TypeOfKeyGroupBox";
			this.TypeOfKeyGroupBox.Size = new System.Drawing.Size(711, 264);
			this.TypeOfKeyGroupBox.TabIndex = 19;
			this.TypeOfKeyGroupBox.TabStop = false;
			// 
			// RenewButton
			// 
			this.RenewButton.Location = new System.Drawing.Point(348, 29);
			this.RenewButton.Name = "RenewButton";
			this.RenewButton.Size = new System.Drawing.Size(75, 22);
			this.RenewButton.TabIndex = 21;
			this.RenewButton.Text = "Renew now";
			this.RenewButton.UseVisualStyleBackColor = true;
			this.RenewButton.Click += new System.EventHandler(this.RenewButton_Click);
			// 
			// FindouthowtogetyourkeyfromGooglelinkLabel
			// 
			this.FindouthowtogetyourkeyfromGooglelinkLabel.AutoSize = true;
			this.FindouthowtogetyourkeyfromGooglelinkLabel.Location = new System.Drawing.Point(21, 186);
			this.FindouthowtogetyourkeyfromGooglelinkLabel.Name = "FindouthowtogetyourkeyfromGooglelinkLabel";
			this.FindouthowtogetyourkeyfromGooglelinkLabel.Size = new System.Drawing.Size(201, 13);
			this.FindouthowtogetyourkeyfromGooglelinkLabel.TabIndex = 20;
			this.FindouthowtogetyourkeyfromGooglelinkLabel.TabStop = true;
			this.FindouthowtogetyourkeyfromGooglelinkLabel.Text = "Find out how to get your key from Google";
			this.FindouthowtogetyourkeyfromGooglelinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.FindouthowtogetyourkeyfromGooglelinkLabel_LinkClicked);
			this.FindouthowtogetyourkeyfromGooglelinkLabel.Click += new System.EventHandler(this.FindouthowtogetyourkeyfromGooglelinkLabel_Click);
			// 
			// Do_not_use_a_key_service_level_not_guaranteedRB
			// 
			this.Do_not_use_a_key_service_level_not_guaranteedRB.AutoSize = true;
			this.Do_not_use_a_key_service_level_not_guaranteedRB.Location = new System.Drawing.Point(6, 224);
			this.Do_not_use_a_key_service_level_not_guaranteedRB.Name = "Do_not_use_a_key_service_level_not_guaranteedRB";
			this.Do_not_use_a_key_service_level_not_guaranteedRB.Size = new System.Drawing.Size(249, 17);
			this.Do_not_use_a_key_service_level_not_guaranteedRB.TabIndex = 20;
			this.Do_not_use_a_key_service_level_not_guaranteedRB.Text = "Do not use a key (service level not guaranteed)";
			this.Do_not_use_a_key_service_level_not_guaranteedRB.UseVisualStyleBackColor = true;
			this.Do_not_use_a_key_service_level_not_guaranteedRB.CheckedChanged += new System.EventHandler(this.Do_not_use_a_key_service_level_not_guaranteedRB_CheckedChanged);
			// 
			// OwnMapsKeyTextBox
			// 
			this.OwnMapsKeyTextBox.Location = new System.Drawing.Point(70, 150);
			this.OwnMapsKeyTextBox.Name = "OwnMapsKeyTextBox";
			this.OwnMapsKeyTextBox.Size = new System.Drawing.Size(621, 20);
			this.OwnMapsKeyTextBox.TabIndex = 19;
			this.OwnMapsKeyTextBox.Text = "Copy your Google Maps signing key here";
			this.OwnMapsKeyTextBox.TextChanged += new System.EventHandler(this.ClientIDTextBox_TextChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 150);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(28, 13);
			this.label3.TabIndex = 18;
			this.label3.Text = "Key:";
			// 
			// ClientIDTextBox
			// 
			this.ClientIDTextBox.Location = new System.Drawing.Point(70, 121);
			this.ClientIDTextBox.Name = "ClientIDTextBox";
			this.ClientIDTextBox.Size = new System.Drawing.Size(621, 20);
			this.ClientIDTextBox.TabIndex = 17;
			this.ClientIDTextBox.Text = "Copy your Google Maps client ID here";
			this.ClientIDTextBox.TextChanged += new System.EventHandler(this.ClientIDTextBox_TextChanged);
			// 
			// ClientIDLabel
			// 
			this.ClientIDLabel.AutoSize = true;
			this.ClientIDLabel.Location = new System.Drawing.Point(8, 124);
			this.ClientIDLabel.Name = "ClientIDLabel";
			this.ClientIDLabel.Size = new System.Drawing.Size(50, 13);
			this.ClientIDLabel.TabIndex = 16;
			this.ClientIDLabel.Text = "Client ID:";
			// 
			// MapsKeyTextBox
			// 
			this.MapsKeyTextBox.Location = new System.Drawing.Point(70, 57);
			this.MapsKeyTextBox.Name = "MapsKeyTextBox";
			this.MapsKeyTextBox.Size = new System.Drawing.Size(621, 20);
			this.MapsKeyTextBox.TabIndex = 15;
			this.MapsKeyTextBox.TextChanged += new System.EventHandler(this.MapsKeyTextBox_TextChanged);
			// 
			// MapsKeyLabel
			// 
			this.MapsKeyLabel.AutoSize = true;
			this.MapsKeyLabel.Location = new System.Drawing.Point(8, 60);
			this.MapsKeyLabel.Name = "MapsKeyLabel";
			this.MapsKeyLabel.Size = new System.Drawing.Size(56, 13);
			this.MapsKeyLabel.TabIndex = 14;
			this.MapsKeyLabel.Text = "Maps key:";
			// 
			// Use_your_own_signing_keyRB
			// 
			this.Use_your_own_signing_keyRB.AutoSize = true;
			this.Use_your_own_signing_keyRB.Location = new System.Drawing.Point(6, 98);
			this.Use_your_own_signing_keyRB.Name = "Use_your_own_signing_keyRB";
			this.Use_your_own_signing_keyRB.Size = new System.Drawing.Size(149, 17);
			this.Use_your_own_signing_keyRB.TabIndex = 1;
			this.Use_your_own_signing_keyRB.Text = "Use your own signing key:";
			this.Use_your_own_signing_keyRB.UseVisualStyleBackColor = true;
			// 
			// Use_PowerMapPoint_KeyRB
			// 
			this.Use_PowerMapPoint_KeyRB.AutoSize = true;
			this.Use_PowerMapPoint_KeyRB.Checked = true;
			this.Use_PowerMapPoint_KeyRB.Location = new System.Drawing.Point(6, 29);
			this.Use_PowerMapPoint_KeyRB.Name = "Use_PowerMapPoint_KeyRB";
			this.Use_PowerMapPoint_KeyRB.Size = new System.Drawing.Size(146, 17);
			this.Use_PowerMapPoint_KeyRB.TabIndex = 0;
			this.Use_PowerMapPoint_KeyRB.TabStop = true;
			this.Use_PowerMapPoint_KeyRB.Text = "Use PowerMapPoint Key:";
			this.Use_PowerMapPoint_KeyRB.UseVisualStyleBackColor = true;
			// 
			// ConfigureGoogleMapsKeyForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(735, 435);
			this.Controls.Add(this.TypeOfKeyGroupBox);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.HelpButton);
			this.Controls.Add(this.Cancel);
			this.Controls.Add(this.OkButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ConfigureGoogleMapsKeyForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Configure Google Maps Signing Key";
			this.Load += new System.EventHandler(this.ConfigureGoogleMapsKeyForm_Load);
			this.TypeOfKeyGroupBox.ResumeLayout(false);
			this.TypeOfKeyGroupBox.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.Button OkButton;
		private System.Windows.Forms.Button HelpButton;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox TypeOfKeyGroupBox;
		private System.Windows.Forms.RadioButton Use_your_own_signing_keyRB;
		private System.Windows.Forms.RadioButton Use_PowerMapPoint_KeyRB;
		private System.Windows.Forms.RadioButton Do_not_use_a_key_service_level_not_guaranteedRB;
		private System.Windows.Forms.TextBox OwnMapsKeyTextBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox ClientIDTextBox;
		private System.Windows.Forms.Label ClientIDLabel;
		private System.Windows.Forms.TextBox MapsKeyTextBox;
		private System.Windows.Forms.Label MapsKeyLabel;
		private System.Windows.Forms.LinkLabel FindouthowtogetyourkeyfromGooglelinkLabel;
		private System.Windows.Forms.Button RenewButton;
	}
}
