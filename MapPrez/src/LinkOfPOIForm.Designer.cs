namespace MapPrez
{
    partial class LinkOfPOIForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinkOfPOIForm));
            this.Cancel = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.Choose_the_link_from_this_placeGroupBox = new System.Windows.Forms.GroupBox();
            this.CustomSlideShowComboBox = new System.Windows.Forms.ComboBox();
            this.CustomSlideShowRB = new System.Windows.Forms.RadioButton();
            this.NoneRB = new System.Windows.Forms.RadioButton();
            this.Special_internal_link_ComboBox = new System.Windows.Forms.ComboBox();
            this.ExternalURLTextBox = new System.Windows.Forms.TextBox();
            this.SlidesComboBox = new System.Windows.Forms.ComboBox();
            this.ExternalURLRB = new System.Windows.Forms.RadioButton();
            this.Special_internal_linkRB = new System.Windows.Forms.RadioButton();
            this.Internal_link_to_slideRB = new System.Windows.Forms.RadioButton();
            this.Choose_the_link_from_this_placeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // Cancel
            // 
            this.Cancel.Location = new System.Drawing.Point(200, 212);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.TabIndex = 15;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(85, 212);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 14;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // Choose_the_link_from_this_placeGroupBox
            // 
            this.Choose_the_link_from_this_placeGroupBox.Controls.Add(this.CustomSlideShowComboBox);
            this.Choose_the_link_from_this_placeGroupBox.Controls.Add(this.CustomSlideShowRB);
            this.Choose_the_link_from_this_placeGroupBox.Controls.Add(this.NoneRB);
            this.Choose_the_link_from_this_placeGroupBox.Controls.Add(this.Special_internal_link_ComboBox);
            this.Choose_the_link_from_this_placeGroupBox.Controls.Add(this.ExternalURLTextBox);
            this.Choose_the_link_from_this_placeGroupBox.Controls.Add(this.SlidesComboBox);
            this.Choose_the_link_from_this_placeGroupBox.Controls.Add(this.ExternalURLRB);
            this.Choose_the_link_from_this_placeGroupBox.Controls.Add(this.Special_internal_linkRB);
            this.Choose_the_link_from_this_placeGroupBox.Controls.Add(this.Internal_link_to_slideRB);
            this.Choose_the_link_from_this_placeGroupBox.Location = new System.Drawing.Point(12, 12);
            this.Choose_the_link_from_this_placeGroupBox.Name = "Choose_the_link_from_this_placeGroupBox";
            this.Choose_the_link_from_this_placeGroupBox.Size = new System.Drawing.Size(393, 194);
            this.Choose_the_link_from_this_placeGroupBox.TabIndex = 18;
            this.Choose_the_link_from_this_placeGroupBox.TabStop = false;
            this.Choose_the_link_from_this_placeGroupBox.Text = "Choose the link from this place:";
            // 
            // CustomSlideShowComboBox
            // 
            this.CustomSlideShowComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CustomSlideShowComboBox.FormattingEnabled = true;
            this.CustomSlideShowComboBox.Location = new System.Drawing.Point(122, 99);
            this.CustomSlideShowComboBox.Name = "CustomSlideShowComboBox";
            this.CustomSlideShowComboBox.Size = new System.Drawing.Size(182, 21);
            this.CustomSlideShowComboBox.TabIndex = 23;
            this.CustomSlideShowComboBox.SelectedIndexChanged += new System.EventHandler(this.CustomSlideShowComboBox_SelectedIndexChanged);
            // 
            // CustomSlideShowRB
            // 
            this.CustomSlideShowRB.AutoSize = true;
            this.CustomSlideShowRB.Location = new System.Drawing.Point(6, 100);
            this.CustomSlideShowRB.Name = "CustomSlideShowRB";
            this.CustomSlideShowRB.Size = new System.Drawing.Size(119, 17);
            this.CustomSlideShowRB.TabIndex = 22;
            this.CustomSlideShowRB.Text = "Custom Slide Show:";
            this.CustomSlideShowRB.UseVisualStyleBackColor = true;
            // 
            // NoneRB
            // 
            this.NoneRB.AutoSize = true;
            this.NoneRB.Location = new System.Drawing.Point(6, 171);
            this.NoneRB.Name = "NoneRB";
            this.NoneRB.Size = new System.Drawing.Size(54, 17);
            this.NoneRB.TabIndex = 21;
            this.NoneRB.Text = "None:";
            this.NoneRB.UseVisualStyleBackColor = true;
            // 
            // Special_internal_link_ComboBox
            // 
            this.Special_internal_link_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Special_internal_link_ComboBox.FormattingEnabled = true;
            this.Special_internal_link_ComboBox.Location = new System.Drawing.Point(123, 61);
            this.Special_internal_link_ComboBox.Name = "Special_internal_link_ComboBox";
            this.Special_internal_link_ComboBox.Size = new System.Drawing.Size(182, 21);
            this.Special_internal_link_ComboBox.TabIndex = 20;
            this.Special_internal_link_ComboBox.SelectedIndexChanged += new System.EventHandler(this.Special_internal_link_ComboBox_SelectedIndexChanged);
            // 
            // ExternalURLTextBox
            // 
            this.ExternalURLTextBox.Location = new System.Drawing.Point(122, 135);
            this.ExternalURLTextBox.Name = "ExternalURLTextBox";
            this.ExternalURLTextBox.Size = new System.Drawing.Size(182, 20);
            this.ExternalURLTextBox.TabIndex = 19;
            this.ExternalURLTextBox.TextChanged += new System.EventHandler(this.ExternalURLTextBox_TextChanged);
            // 
            // SlidesComboBox
            // 
            this.SlidesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SlidesComboBox.FormattingEnabled = true;
            this.SlidesComboBox.Location = new System.Drawing.Point(122, 25);
            this.SlidesComboBox.Name = "SlidesComboBox";
            this.SlidesComboBox.Size = new System.Drawing.Size(182, 21);
            this.SlidesComboBox.TabIndex = 18;
            this.SlidesComboBox.SelectedIndexChanged += new System.EventHandler(this.SlidesComboBox_SelectedIndexChanged);
            // 
            // ExternalURLRB
            // 
            this.ExternalURLRB.AutoSize = true;
            this.ExternalURLRB.Location = new System.Drawing.Point(6, 135);
            this.ExternalURLRB.Name = "ExternalURLRB";
            this.ExternalURLRB.Size = new System.Drawing.Size(78, 17);
            this.ExternalURLRB.TabIndex = 2;
            this.ExternalURLRB.Text = "Web page:";
            this.ExternalURLRB.UseVisualStyleBackColor = true;
            this.ExternalURLRB.CheckedChanged += new System.EventHandler(this.ExternalURLRB_CheckedChanged);
            // 
            // Special_internal_linkRB
            // 
            this.Special_internal_linkRB.AutoSize = true;
            this.Special_internal_linkRB.Location = new System.Drawing.Point(6, 61);
            this.Special_internal_linkRB.Name = "Special_internal_linkRB";
            this.Special_internal_linkRB.Size = new System.Drawing.Size(79, 17);
            this.Special_internal_linkRB.TabIndex = 1;
            this.Special_internal_linkRB.Text = "Navigation:";
            this.Special_internal_linkRB.UseVisualStyleBackColor = true;
            // 
            // Internal_link_to_slideRB
            // 
            this.Internal_link_to_slideRB.AutoSize = true;
            this.Internal_link_to_slideRB.Checked = true;
            this.Internal_link_to_slideRB.Location = new System.Drawing.Point(6, 29);
            this.Internal_link_to_slideRB.Name = "Internal_link_to_slideRB";
            this.Internal_link_to_slideRB.Size = new System.Drawing.Size(51, 17);
            this.Internal_link_to_slideRB.TabIndex = 0;
            this.Internal_link_to_slideRB.TabStop = true;
            this.Internal_link_to_slideRB.Text = "Slide:";
            this.Internal_link_to_slideRB.UseVisualStyleBackColor = true;
            // 
            // LinkOfPOIForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(432, 248);
            this.Controls.Add(this.Choose_the_link_from_this_placeGroupBox);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OkButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LinkOfPOIForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Place link";
            this.Choose_the_link_from_this_placeGroupBox.ResumeLayout(false);
            this.Choose_the_link_from_this_placeGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.GroupBox Choose_the_link_from_this_placeGroupBox;
        private System.Windows.Forms.RadioButton ExternalURLRB;
        private System.Windows.Forms.RadioButton Special_internal_linkRB;
        private System.Windows.Forms.RadioButton Internal_link_to_slideRB;
        private System.Windows.Forms.ComboBox SlidesComboBox;
        private System.Windows.Forms.TextBox ExternalURLTextBox;
        private System.Windows.Forms.ComboBox Special_internal_link_ComboBox;
        private System.Windows.Forms.RadioButton NoneRB;
        private System.Windows.Forms.ComboBox CustomSlideShowComboBox;
        private System.Windows.Forms.RadioButton CustomSlideShowRB;
    }
}
