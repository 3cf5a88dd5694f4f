namespace MapPrez
{
    partial class Tip_click_Refresh_Places_to_reset_their_locations_Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Tip_click_Refresh_Places_to_reset_their_locations_Form));
            this.OkButton = new System.Windows.Forms.Button();
            this.TipCB = new System.Windows.Forms.CheckBox();
            this.TipLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(157, 119);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 5;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // TipCB
            // 
            this.TipCB.AutoSize = true;
            this.TipCB.Location = new System.Drawing.Point(12, 63);
            this.TipCB.Name = "TipCB";
            this.TipCB.Size = new System.Drawing.Size(137, 17);
            this.TipCB.TabIndex = 4;
            this.TipCB.Text = "Do not show this again.";
            this.TipCB.UseVisualStyleBackColor = true;
            // 
            // TipLabel
            // 
            this.TipLabel.AutoSize = true;
            this.TipLabel.Location = new System.Drawing.Point(9, 36);
            this.TipLabel.Name = "TipLabel";
            this.TipLabel.Size = new System.Drawing.Size(369, 13);
            this.TipLabel.TabIndex = 3;
            this.TipLabel.Text = "After moving or resizing the map, click Refresh Places to reset their locations.";
            // 
            // Tip_click_Refresh_Places_to_reset_their_locations_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 167);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.TipCB);
            this.Controls.Add(this.TipLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Tip_click_Refresh_Places_to_reset_their_locations_Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Help";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.CheckBox TipCB;
        private System.Windows.Forms.Label TipLabel;
    }
}
