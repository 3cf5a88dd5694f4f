namespace MapPrez
{
    partial class ConfirmationCloseAfterMapIsInsertedForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfirmationCloseAfterMapIsInsertedForm));
            this.YesButton = new System.Windows.Forms.Button();
            this.Do_not_show_this_again_CB = new System.Windows.Forms.CheckBox();
            this.ConfirmationTextLabel = new System.Windows.Forms.Label();
            this.NoButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // YesButton
            // 
            this.YesButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.YesButton.Location = new System.Drawing.Point(109, 106);
            this.YesButton.Name = "YesButton";
            this.YesButton.Size = new System.Drawing.Size(75, 23);
            this.YesButton.TabIndex = 5;
            this.YesButton.Text = "Yes";
            this.YesButton.UseVisualStyleBackColor = true;
            this.YesButton.Click += new System.EventHandler(this.YesButton_Click);
            // 
            // Do_not_show_this_again_CB
            // 
            this.Do_not_show_this_again_CB.AutoSize = true;
            this.Do_not_show_this_again_CB.Location = new System.Drawing.Point(15, 50);
            this.Do_not_show_this_again_CB.Name = "Do_not_show_this_again_CB";
            this.Do_not_show_this_again_CB.Size = new System.Drawing.Size(137, 17);
            this.Do_not_show_this_again_CB.TabIndex = 4;
            this.Do_not_show_this_again_CB.Text = "Do not show this again.";
            this.Do_not_show_this_again_CB.UseVisualStyleBackColor = true;
            // 
            // ConfirmationTextLabel
            // 
            this.ConfirmationTextLabel.AutoSize = true;
            this.ConfirmationTextLabel.Location = new System.Drawing.Point(12, 23);
            this.ConfirmationTextLabel.Name = "ConfirmationTextLabel";
            this.ConfirmationTextLabel.Size = new System.Drawing.Size(411, 13);
            this.ConfirmationTextLabel.TabIndex = 3;
            this.ConfirmationTextLabel.Text = "Your map has been added to the current slide. Have you finished with the map editor?";
            // 
            // NoButton
            // 
            this.NoButton.DialogResult = System.Windows.Forms.DialogResult.No;
            this.NoButton.Location = new System.Drawing.Point(288, 106);
            this.NoButton.Name = "NoButton";
            this.NoButton.Size = new System.Drawing.Size(75, 23);
            this.NoButton.TabIndex = 6;
            this.NoButton.Text = "No";
            this.NoButton.UseVisualStyleBackColor = true;
            this.NoButton.Click += new System.EventHandler(this.NoButton_Click);
            // 
            // ConfirmationCloseAfterMapIsInsertedForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(513, 152);
            this.Controls.Add(this.NoButton);
            this.Controls.Add(this.YesButton);
            this.Controls.Add(this.Do_not_show_this_again_CB);
            this.Controls.Add(this.ConfirmationTextLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ConfirmationCloseAfterMapIsInsertedForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Confirmation";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button YesButton;
        private System.Windows.Forms.CheckBox Do_not_show_this_again_CB;
        private System.Windows.Forms.Label ConfirmationTextLabel;
        private System.Windows.Forms.Button NoButton;
    }
}
