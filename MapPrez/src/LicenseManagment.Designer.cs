using System;
using System.Windows.Forms;
using System.Drawing;



namespace MapPrez
{
    public partial class LicenseManagment : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseManagment));
            this.OkButton = new System.Windows.Forms.Button();
            this.AboutMapPrezGroupBox = new System.Windows.Forms.GroupBox();
            this.RegisterCreditsButton = new System.Windows.Forms.Button();
            this.BuyCreditsButton = new System.Windows.Forms.Button();
            this.ActivatingLicenseCompletedPanel = new System.Windows.Forms.Panel();
            this.Congratulations_your_license_has_been_activated_Label = new System.Windows.Forms.Label();
            this.Credits_are_running_lowPanel = new System.Windows.Forms.Panel();
            this.inserting_Maps_and_Places_into_you_slidesLabel = new System.Windows.Forms.Label();
            this.Please_purchase_additional_credits_to_continueLabel = new System.Windows.Forms.Label();
            this.Your_credits_are_running_lowLabel = new System.Windows.Forms.Label();
            this.CreditsLeftLabel = new System.Windows.Forms.Label();
            this.CreditsLeftL = new System.Windows.Forms.Label();
            this.RegisterPane1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.BrowseButton = new System.Windows.Forms.Button();
            this.LicenseKeyFilePathTextBox = new System.Windows.Forms.TextBox();
            this.double_click_on_it_or_locate_it_from_PC_belowLabel = new System.Windows.Forms.Label();
            this.you_received_by_email_when_you_made_and_eitherLabel = new System.Windows.Forms.Label();
            this.Please_locate_the_MapPrezLicensempkey_file_thatLabel = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.BuyMapPrezButton = new System.Windows.Forms.Button();
            this.HelpButton = new System.Windows.Forms.Button();
            this.RegisterButton = new System.Windows.Forms.Button();
            this.DefaultPanel = new System.Windows.Forms.Panel();
            this.SupportLabel = new System.Windows.Forms.LinkLabel();
            this.SupportL = new System.Windows.Forms.Label();
            this.VersionLabel = new System.Windows.Forms.Label();
            this.VersionL = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.LicensedToLabel = new System.Windows.Forms.Label();
            this.LicensedToL = new System.Windows.Forms.Label();
            this.CancelButton = new System.Windows.Forms.Button();
            this.ActivatingLicenseTimer = new System.Windows.Forms.Timer(this.components);
            this.ActivatingLicensePanel = new System.Windows.Forms.Panel();
            this.Please_wait_a_few_seconds_while_Label = new System.Windows.Forms.Label();
            this.DeregisterButton = new System.Windows.Forms.Button();
            this.AboutMapPrezGroupBox.SuspendLayout();
            this.ActivatingLicenseCompletedPanel.SuspendLayout();
            this.Credits_are_running_lowPanel.SuspendLayout();
            this.RegisterPane1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.DefaultPanel.SuspendLayout();
            this.ActivatingLicensePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(220, 385);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 0;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.Close_Click);
            // 
            // AboutMapPrezGroupBox
            // 
            this.AboutMapPrezGroupBox.Controls.Add(this.RegisterCreditsButton);
            this.AboutMapPrezGroupBox.Controls.Add(this.BuyCreditsButton);
            this.AboutMapPrezGroupBox.Controls.Add(this.CreditsLeftLabel);
            this.AboutMapPrezGroupBox.Controls.Add(this.CreditsLeftL);
            this.AboutMapPrezGroupBox.Controls.Add(this.RegisterPane1);
            this.AboutMapPrezGroupBox.Controls.Add(this.Credits_are_running_lowPanel);
            this.AboutMapPrezGroupBox.Controls.Add(this.ActivatingLicenseCompletedPanel);
            this.AboutMapPrezGroupBox.Controls.Add(this.DefaultPanel);
            this.AboutMapPrezGroupBox.Controls.Add(this.ActivatingLicensePanel);
            this.AboutMapPrezGroupBox.Location = new System.Drawing.Point(5, 115);
            this.AboutMapPrezGroupBox.Name = "AboutMapPrezGroupBox";
            this.AboutMapPrezGroupBox.Size = new System.Drawing.Size(306, 249);
            this.AboutMapPrezGroupBox.TabIndex = 18;
            this.AboutMapPrezGroupBox.TabStop = false;
            this.AboutMapPrezGroupBox.Text = "About MapPrez";
            this.AboutMapPrezGroupBox.Enter += new System.EventHandler(this.ActiveLicenseGroupBox_Enter);
            // 
            // RegisterCreditsButton
            // 
            this.RegisterCreditsButton.Location = new System.Drawing.Point(110, 220);
            this.RegisterCreditsButton.Name = "RegisterCreditsButton";
            this.RegisterCreditsButton.Size = new System.Drawing.Size(103, 23);
            this.RegisterCreditsButton.TabIndex = 117;
            this.RegisterCreditsButton.Text = "Register credits";
            this.RegisterCreditsButton.UseVisualStyleBackColor = true;
            this.RegisterCreditsButton.Click += new System.EventHandler(this.RegisterCreditsButton_Click);
            // 
            // BuyCreditsButton
            // 
            this.BuyCreditsButton.Location = new System.Drawing.Point(13, 220);
            this.BuyCreditsButton.Name = "BuyCreditsButton";
            this.BuyCreditsButton.Size = new System.Drawing.Size(75, 23);
            this.BuyCreditsButton.TabIndex = 116;
            this.BuyCreditsButton.Text = "Buy credits";
            this.BuyCreditsButton.UseVisualStyleBackColor = true;
            this.BuyCreditsButton.Click += new System.EventHandler(this.BuyCreditsButton_Click);
            // 
            // ActivatingLicenseCompletedPanel
            // 
            this.ActivatingLicenseCompletedPanel.Controls.Add(this.Congratulations_your_license_has_been_activated_Label);
            this.ActivatingLicenseCompletedPanel.Location = new System.Drawing.Point(9, 28);
            this.ActivatingLicenseCompletedPanel.Name = "ActivatingLicenseCompletedPanel";
            this.ActivatingLicenseCompletedPanel.Size = new System.Drawing.Size(294, 99);
            this.ActivatingLicenseCompletedPanel.TabIndex = 115;
            this.ActivatingLicenseCompletedPanel.Visible = false;
            // 
            // Congratulations_your_license_has_been_activated_Label
            // 
            this.Congratulations_your_license_has_been_activated_Label.AutoSize = true;
            this.Congratulations_your_license_has_been_activated_Label.Location = new System.Drawing.Point(6, 8);
            this.Congratulations_your_license_has_been_activated_Label.Name = "Congratulations_your_license_has_been_activated_Label";
            this.Congratulations_your_license_has_been_activated_Label.Size = new System.Drawing.Size(239, 13);
            this.Congratulations_your_license_has_been_activated_Label.TabIndex = 24;
            this.Congratulations_your_license_has_been_activated_Label.Text = "Congratulations, your license has been activated.";
            // 
            // Credits_are_running_lowPanel
            // 
            this.Credits_are_running_lowPanel.Controls.Add(this.inserting_Maps_and_Places_into_you_slidesLabel);
            this.Credits_are_running_lowPanel.Controls.Add(this.Your_credits_are_running_lowLabel);
            this.Credits_are_running_lowPanel.Controls.Add(this.Please_purchase_additional_credits_to_continueLabel);
            this.Credits_are_running_lowPanel.Location = new System.Drawing.Point(8, 28);
            this.Credits_are_running_lowPanel.Name = "Credits_are_running_lowPanel";
            this.Credits_are_running_lowPanel.Size = new System.Drawing.Size(294, 99);
            this.Credits_are_running_lowPanel.TabIndex = 111;
            this.Credits_are_running_lowPanel.Visible = false;
            // 
            // inserting_Maps_and_Places_into_you_slidesLabel
            // 
            this.inserting_Maps_and_Places_into_you_slidesLabel.AutoSize = true;
            this.inserting_Maps_and_Places_into_you_slidesLabel.Location = new System.Drawing.Point(6, 52);
            this.inserting_Maps_and_Places_into_you_slidesLabel.Name = "inserting_Maps_and_Places_into_you_slidesLabel";
            this.inserting_Maps_and_Places_into_you_slidesLabel.Size = new System.Drawing.Size(206, 13);
            this.inserting_Maps_and_Places_into_you_slidesLabel.TabIndex = 26;
            this.inserting_Maps_and_Places_into_you_slidesLabel.Text = "inserting Maps and Places into you slides. ";
            // 
            // Please_purchase_additional_credits_to_continueLabel
            // 
            this.Please_purchase_additional_credits_to_continueLabel.AutoSize = true;
            this.Please_purchase_additional_credits_to_continueLabel.Location = new System.Drawing.Point(6, 29);
            this.Please_purchase_additional_credits_to_continueLabel.Name = "Please_purchase_additional_credits_to_continueLabel";
            this.Please_purchase_additional_credits_to_continueLabel.Size = new System.Drawing.Size(224, 13);
            this.Please_purchase_additional_credits_to_continueLabel.TabIndex = 25;
            this.Please_purchase_additional_credits_to_continueLabel.Text = "Please purchase additional credits to continue";
            // 
            // Your_credits_are_running_lowLabel
            // 
            this.Your_credits_are_running_lowLabel.AutoSize = true;
            this.Your_credits_are_running_lowLabel.Location = new System.Drawing.Point(6, 8);
            this.Your_credits_are_running_lowLabel.Name = "Your_credits_are_running_lowLabel";
            this.Your_credits_are_running_lowLabel.Size = new System.Drawing.Size(141, 13);
            this.Your_credits_are_running_lowLabel.TabIndex = 24;
            this.Your_credits_are_running_lowLabel.Text = "Your credits are running low.";
            // 
            // CreditsLeftLabel
            // 
            this.CreditsLeftLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.CreditsLeftLabel.Location = new System.Drawing.Point(111, 174);
            this.CreditsLeftLabel.Name = "CreditsLeftLabel";
            this.CreditsLeftLabel.Size = new System.Drawing.Size(44, 23);
            this.CreditsLeftLabel.TabIndex = 1;
            this.CreditsLeftLabel.Text = "40000";
            this.CreditsLeftLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CreditsLeftL
            // 
            this.CreditsLeftL.Location = new System.Drawing.Point(10, 174);
            this.CreditsLeftL.Name = "CreditsLeftL";
            this.CreditsLeftL.Size = new System.Drawing.Size(98, 23);
            this.CreditsLeftL.TabIndex = 0;
            this.CreditsLeftL.Text = "Credits remaining:";
            this.CreditsLeftL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // RegisterPane1
            // 
            this.RegisterPane1.Controls.Add(this.label2);
            this.RegisterPane1.Controls.Add(this.BrowseButton);
            this.RegisterPane1.Controls.Add(this.LicenseKeyFilePathTextBox);
            this.RegisterPane1.Controls.Add(this.double_click_on_it_or_locate_it_from_PC_belowLabel);
            this.RegisterPane1.Controls.Add(this.you_received_by_email_when_you_made_and_eitherLabel);
            this.RegisterPane1.Controls.Add(this.Please_locate_the_MapPrezLicensempkey_file_thatLabel);
            this.RegisterPane1.Location = new System.Drawing.Point(8, 24);
            this.RegisterPane1.Name = "RegisterPane1";
            this.RegisterPane1.Size = new System.Drawing.Size(295, 176);
            this.RegisterPane1.TabIndex = 113;
            this.RegisterPane1.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 101);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 108;
            this.label2.Text = "Key file:";
            // 
            // BrowseButton
            // 
            this.BrowseButton.Location = new System.Drawing.Point(198, 148);
            this.BrowseButton.Name = "BrowseButton";
            this.BrowseButton.Size = new System.Drawing.Size(75, 23);
            this.BrowseButton.TabIndex = 107;
            this.BrowseButton.Text = "Browse";
            this.BrowseButton.UseVisualStyleBackColor = true;
            this.BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // LicenseKeyFilePathTextBox
            // 
            this.LicenseKeyFilePathTextBox.Location = new System.Drawing.Point(9, 122);
            this.LicenseKeyFilePathTextBox.Name = "LicenseKeyFilePathTextBox";
            this.LicenseKeyFilePathTextBox.Size = new System.Drawing.Size(275, 20);
            this.LicenseKeyFilePathTextBox.TabIndex = 106;
            // 
            // double_click_on_it_or_locate_it_from_PC_belowLabel
            // 
            this.double_click_on_it_or_locate_it_from_PC_belowLabel.AutoSize = true;
            this.double_click_on_it_or_locate_it_from_PC_belowLabel.Location = new System.Drawing.Point(2, 58);
            this.double_click_on_it_or_locate_it_from_PC_belowLabel.Name = "double_click_on_it_or_locate_it_from_PC_belowLabel";
            this.double_click_on_it_or_locate_it_from_PC_belowLabel.Size = new System.Drawing.Size(286, 13);
            this.double_click_on_it_or_locate_it_from_PC_belowLabel.TabIndex = 26;
            this.double_click_on_it_or_locate_it_from_PC_belowLabel.Text = "and either double click on it or locate it from your PC below:";
            // 
            // you_received_by_email_when_you_made_and_eitherLabel
            // 
            this.you_received_by_email_when_you_made_and_eitherLabel.AutoSize = true;
            this.you_received_by_email_when_you_made_and_eitherLabel.Location = new System.Drawing.Point(6, 32);
            this.you_received_by_email_when_you_made_and_eitherLabel.Name = "you_received_by_email_when_you_made_and_eitherLabel";
            this.you_received_by_email_when_you_made_and_eitherLabel.Size = new System.Drawing.Size(257, 13);
            this.you_received_by_email_when_you_made_and_eitherLabel.TabIndex = 25;
            this.you_received_by_email_when_you_made_and_eitherLabel.Text = "you received by email when you made your purchase";
            // 
            // Please_locate_the_MapPrezLicensempkey_file_thatLabel
            // 
            this.Please_locate_the_MapPrezLicensempkey_file_thatLabel.AutoSize = true;
            this.Please_locate_the_MapPrezLicensempkey_file_thatLabel.Location = new System.Drawing.Point(6, 8);
            this.Please_locate_the_MapPrezLicensempkey_file_thatLabel.Name = "Please_locate_the_MapPrezLicensempkey_file_thatLabel";
            this.Please_locate_the_MapPrezLicensempkey_file_thatLabel.Size = new System.Drawing.Size(242, 13);
            this.Please_locate_the_MapPrezLicensempkey_file_thatLabel.TabIndex = 24;
            this.Please_locate_the_MapPrezLicensempkey_file_thatLabel.Text = "Please locate the MapPrezLicense.mpkey file that";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(320, 80);
            this.pictureBox1.TabIndex = 106;
            this.pictureBox1.TabStop = false;
            // 
            // BuyMapPrezButton
            // 
            this.BuyMapPrezButton.Location = new System.Drawing.Point(11, 385);
            this.BuyMapPrezButton.Name = "BuyMapPrezButton";
            this.BuyMapPrezButton.Size = new System.Drawing.Size(84, 23);
            this.BuyMapPrezButton.TabIndex = 24;
            this.BuyMapPrezButton.Text = "Buy MapPrez";
            this.BuyMapPrezButton.UseVisualStyleBackColor = true;
            this.BuyMapPrezButton.Click += new System.EventHandler(this.BuyMapPrezButton_Click);
            // 
            // HelpButton
            // 
            this.HelpButton.Location = new System.Drawing.Point(10, 385);
            this.HelpButton.Name = "HelpButton";
            this.HelpButton.Size = new System.Drawing.Size(75, 23);
            this.HelpButton.TabIndex = 107;
            this.HelpButton.Text = "Help";
            this.HelpButton.UseVisualStyleBackColor = true;
            this.HelpButton.Visible = false;
            this.HelpButton.Click += new System.EventHandler(this.HelpButton_Click);
            // 
            // RegisterButton
            // 
            this.RegisterButton.Location = new System.Drawing.Point(115, 385);
            this.RegisterButton.Name = "RegisterButton";
            this.RegisterButton.Size = new System.Drawing.Size(84, 23);
            this.RegisterButton.TabIndex = 108;
            this.RegisterButton.Text = "Register";
            this.RegisterButton.UseVisualStyleBackColor = true;
            this.RegisterButton.Click += new System.EventHandler(this.RegisterCreditsButton_Click);
            // 
            // DefaultPanel
            // 
            this.DefaultPanel.Controls.Add(this.SupportLabel);
            this.DefaultPanel.Controls.Add(this.SupportL);
            this.DefaultPanel.Controls.Add(this.VersionLabel);
            this.DefaultPanel.Controls.Add(this.VersionL);
            this.DefaultPanel.Controls.Add(this.label5);
            this.DefaultPanel.Controls.Add(this.label4);
            this.DefaultPanel.Controls.Add(this.label3);
            this.DefaultPanel.Controls.Add(this.LicensedToLabel);
            this.DefaultPanel.Controls.Add(this.LicensedToL);
            this.DefaultPanel.Location = new System.Drawing.Point(6, 19);
            this.DefaultPanel.Name = "DefaultPanel";
            this.DefaultPanel.Size = new System.Drawing.Size(295, 155);
            this.DefaultPanel.TabIndex = 110;
            // 
            // SupportLabel
            // 
            this.SupportLabel.AutoSize = true;
            this.SupportLabel.Location = new System.Drawing.Point(87, 131);
            this.SupportLabel.Name = "SupportLabel";
            this.SupportLabel.Size = new System.Drawing.Size(123, 13);
            this.SupportLabel.TabIndex = 30;
            this.SupportLabel.TabStop = true;
            this.SupportLabel.Text = "www.vendor.example/mapprez";
            this.SupportLabel.Click += new System.EventHandler(this.SupportLabel_Click);
            // 
            // SupportL
            // 
            this.SupportL.Location = new System.Drawing.Point(-9, 126);
            this.SupportL.Name = "SupportL";
            this.SupportL.Size = new System.Drawing.Size(93, 23);
            this.SupportL.TabIndex = 29;
            this.SupportL.Text = "Support:";
            this.SupportL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VersionLabel
            // 
            this.VersionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.VersionLabel.Location = new System.Drawing.Point(87, 103);
            this.VersionLabel.Name = "VersionLabel";
            this.VersionLabel.Size = new System.Drawing.Size(202, 23);
            this.VersionLabel.TabIndex = 28;
            this.VersionLabel.Text = "1.0";
            this.VersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // VersionL
            // 
            this.VersionL.Location = new System.Drawing.Point(-9, 103);
            this.VersionL.Name = "VersionL";
            this.VersionL.Size = new System.Drawing.Size(93, 23);
            this.VersionL.TabIndex = 27;
            this.VersionL.Text = "Version";
            this.VersionL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 58);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 13);
            this.label5.TabIndex = 26;
            this.label5.Text = "All rights reserved. ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(231, 13);
            this.label4.TabIndex = 25;
            this.label4.Text = "This software is copyright (c) PELBETIX Ltd. 2011";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(247, 13);
            this.label3.TabIndex = 24;
            this.label3.Text = "MapPrez is created and published by PELBETIX Ltd. ";
            // 
            // LicensedToLabel
            // 
            this.LicensedToLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.LicensedToLabel.Location = new System.Drawing.Point(87, 80);
            this.LicensedToLabel.Name = "LicensedToLabel";
            this.LicensedToLabel.Size = new System.Drawing.Size(202, 23);
            this.LicensedToLabel.TabIndex = 23;
            this.LicensedToLabel.Text = "40000";
            this.LicensedToLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LicensedToL
            // 
            this.LicensedToL.Location = new System.Drawing.Point(-9, 80);
            this.LicensedToL.Name = "LicensedToL";
            this.LicensedToL.Size = new System.Drawing.Size(93, 23);
            this.LicensedToL.TabIndex = 22;
            this.LicensedToL.Text = "Licensed to:";
            this.LicensedToL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CancelButton
            // 
            this.CancelButton.Location = new System.Drawing.Point(115, 385);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 111;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // ActivatingLicenseTimer
            // 
            this.ActivatingLicenseTimer.Interval = 1000;
            this.ActivatingLicenseTimer.Tick += new System.EventHandler(this.ActivatingLicenseTimer_Tick);
            // 
            // ActivatingLicensePanel
            // 
            this.ActivatingLicensePanel.Controls.Add(this.Please_wait_a_few_seconds_while_Label);
            this.ActivatingLicensePanel.Location = new System.Drawing.Point(11, 23);
            this.ActivatingLicensePanel.Name = "ActivatingLicensePanel";
            this.ActivatingLicensePanel.Size = new System.Drawing.Size(294, 99);
            this.ActivatingLicensePanel.TabIndex = 118;
            this.ActivatingLicensePanel.Visible = false;
            // 
            // Please_wait_a_few_seconds_while_Label
            // 
            this.Please_wait_a_few_seconds_while_Label.AutoSize = true;
            this.Please_wait_a_few_seconds_while_Label.Location = new System.Drawing.Point(6, 8);
            this.Please_wait_a_few_seconds_while_Label.Name = "Please_wait_a_few_seconds_while_Label";
            this.Please_wait_a_few_seconds_while_Label.Size = new System.Drawing.Size(280, 13);
            this.Please_wait_a_few_seconds_while_Label.TabIndex = 24;
            this.Please_wait_a_few_seconds_while_Label.Text = "Please wait a few seconds while we activate your license..";
            // 
            // DeregisterButton
            // 
            this.DeregisterButton.Location = new System.Drawing.Point(115, 385);
            this.DeregisterButton.Name = "DeregisterButton";
            this.DeregisterButton.Size = new System.Drawing.Size(84, 23);
            this.DeregisterButton.TabIndex = 119;
            this.DeregisterButton.Text = "Deregister";
            this.DeregisterButton.UseVisualStyleBackColor = true;
            this.DeregisterButton.Visible = false;
            this.DeregisterButton.Click += new System.EventHandler(this.DeregisterButton_Click);
            // 
            // LicenseManagment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(318, 420);
            this.Controls.Add(this.DeregisterButton);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.RegisterButton);
            this.Controls.Add(this.HelpButton);
            this.Controls.Add(this.BuyMapPrezButton);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.AboutMapPrezGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "LicenseManagment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About MapPrez";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LicenseManagment_FormClosed);
            this.Load += new System.EventHandler(this.LicenseManagment_Load);
            this.AboutMapPrezGroupBox.ResumeLayout(false);
            this.ActivatingLicenseCompletedPanel.ResumeLayout(false);
            this.ActivatingLicenseCompletedPanel.PerformLayout();
            this.Credits_are_running_lowPanel.ResumeLayout(false);
            this.Credits_are_running_lowPanel.PerformLayout();
            this.RegisterPane1.ResumeLayout(false);
            this.RegisterPane1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.DefaultPanel.ResumeLayout(false);
            this.DefaultPanel.PerformLayout();
            this.ActivatingLicensePanel.ResumeLayout(false);
            this.ActivatingLicensePanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button OkButton;
        public static LicenseManagment LastOpenedLicenseManagmentForm = null;
        public int ViewMode = 0; //0- default view. 1 - license is expired or 0 credits left - ask for another license.  
        public bool ManuallySetViewMode0;
        private GroupBox AboutMapPrezGroupBox;
        private Label CreditsLeftLabel;
        private Label CreditsLeftL;
        private PictureBox pictureBox1;
        private Button BuyMapPrezButton;
        private Button HelpButton;
        private Panel Credits_are_running_lowPanel;
        private Label inserting_Maps_and_Places_into_you_slidesLabel;
        private Label Please_purchase_additional_credits_to_continueLabel;
        private Label Your_credits_are_running_lowLabel;
        private Button RegisterButton;
        private Panel DefaultPanel;
        private LinkLabel SupportLabel;
        private Label SupportL;
        private Label VersionLabel;
        private Label VersionL;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label LicensedToLabel;
        private Label LicensedToL;
        private Panel RegisterPane1;
        private Label label2;
        private Button BrowseButton;
        private TextBox LicenseKeyFilePathTextBox;
        private Label double_click_on_it_or_locate_it_from_PC_belowLabel;
        private Label you_received_by_email_when_you_made_and_eitherLabel;
        private Label Please_locate_the_MapPrezLicensempkey_file_thatLabel;
        private Button CancelButton;
        private Panel ActivatingLicenseCompletedPanel;
        private Label Congratulations_your_license_has_been_activated_Label;
        private Timer ActivatingLicenseTimer;
        private Button RegisterCreditsButton;
        private Button BuyCreditsButton;
        private Panel ActivatingLicensePanel;
        private Label Please_wait_a_few_seconds_while_Label;
        public string PreDefinedLicenseKeyFileName = String.Empty;
        private Button DeregisterButton;
        private OpenFileDialog openFileDialog1;
        private bool IsLoadedKeyCredit = true;

        int TimerTicksToActivate = 5;
        int CurrentTimerTicks;
    }
}
