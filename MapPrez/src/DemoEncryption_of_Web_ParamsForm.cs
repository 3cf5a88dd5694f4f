/*
 * Shows, in three read-only boxes, the credits and options XML serialized from the current values,
 * the same XML encrypted with LicenseKeyManager's key and vector as Base64, and that cipher
 * decrypted again. All three values are computed once in the constructor, after
 * InitializeComponent has laid out the boxes through AddBox.
 */
using System;
using System.Windows.Forms;

namespace MapPrez
{
    /// <summary>
    /// Shows the web params (the options file the add-in downloads) built from the current values,
    /// encrypted as the server sends them and decrypted back as the add-in reads them. Read-only.
    /// </summary>
    public class DemoEncryption_of_Web_ParamsForm : Form
    {
        private Label XMLLabel;
        private TextBox XMLTextBox;
        private Label EncryptedLabel;
        private TextBox EncryptedTextBox;
        private Label DecryptedLabel;
        private TextBox DecryptedTextBox;
        private Button CloseButton;

        public DemoEncryption_of_Web_ParamsForm()
        {
            InitializeComponent();
            // The same elements (GAK, TC, MC, PC, RPS) GetFromPELBETIXServer_DownloadDataCompleted reads.
            string XMLData = SaveLoad.SaveToXMLData(ActiveLicenseKey_and_CreditsOptions.CurrentLicenseKey_and_CreditsOptions);
            byte[] EncryptedData = CryptAndDecrypt.Encrypt(XMLData, LicenseKeyManager.KeyS, LicenseKeyManager.VectorS);
            this.XMLTextBox.Text = XMLData;
            // Base64 is used because the encrypted bytes are not printable text.
            this.EncryptedTextBox.Text = Convert.ToBase64String(EncryptedData);
            // Decrypting the same bytes shows the round trip; text matching the XML box shows that
            // the key and vector work in both directions.
            this.DecryptedTextBox.Text = CryptAndDecrypt.Decrypt(EncryptedData, LicenseKeyManager.KeyS, LicenseKeyManager.VectorS);
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Each box is placed 18 pixels below its label and is 110 pixels high. With tops of 12,
        /// 146 and 280, each step is 134 pixels: 18 + 110 plus a 6-pixel gap.
        /// </summary>
        private void AddBox(Label label, string labelText, TextBox box, string name, int top)
        {
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(12, top);
            label.Text = labelText;
            box.Location = new System.Drawing.Point(12, top + 18);
            box.Multiline = true;
            box.Name = name;
            box.ReadOnly = true;
            box.ScrollBars = ScrollBars.Vertical;
            box.Size = new System.Drawing.Size(460, 110);
            this.Controls.Add(label);
            this.Controls.Add(box);
        }

        private void InitializeComponent()
        {
            this.XMLLabel = new Label();
            this.XMLTextBox = new TextBox();
            this.EncryptedLabel = new Label();
            this.EncryptedTextBox = new TextBox();
            this.DecryptedLabel = new Label();
            this.DecryptedTextBox = new TextBox();
            this.CloseButton = new Button();
            this.SuspendLayout();
            AddBox(this.XMLLabel, "Web params (XML)", this.XMLTextBox, "XMLTextBox", 12);
            AddBox(this.EncryptedLabel, "Encrypted (Base64)", this.EncryptedTextBox, "EncryptedTextBox", 146);
            AddBox(this.DecryptedLabel, "Decrypted", this.DecryptedTextBox, "DecryptedTextBox", 280);
            this.CloseButton.Location = new System.Drawing.Point(397, 416);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(75, 23);
            this.CloseButton.Text = "Close";
            this.CloseButton.Click += new EventHandler(this.CloseButton_Click);
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(484, 451);
            this.Controls.Add(this.CloseButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "DemoEncryption_of_Web_ParamsForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "MapPrez – Encryption of web params";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
