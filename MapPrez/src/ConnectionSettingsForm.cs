/*
 * Edits proxy settings for outgoing web requests. The constructor fills the controls from
 * ActiveConnectionSettings.CurrentConnectionSettings, OK writes the controls back there and saves
 * them to the registry, and Cancel closes without writing. The check button requests a fixed list
 * of URLs using the values currently in the controls, then reports which ones failed. During that
 * check the form's values are installed as the current settings, and the earlier values are copied
 * back once every request has finished.
 */
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using System;               // EventArgs
using System.ComponentModel.Design;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using System.Net;

namespace MapPrez
{
public class ConnectionSettingsForm : Form
{
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Button HelpButton;
    private System.Windows.Forms.Button Cancel;
    private System.Windows.Forms.Button OkButton;
    private System.Windows.Forms.Button CheckConnectionButton;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.CheckBox EnableProxyAuthenticationCheckBox;
    private System.Windows.Forms.TextBox PortTextBox;
    private System.Windows.Forms.Label PortLabel;
    private System.Windows.Forms.TextBox HostNameTextBox;
    private System.Windows.Forms.Label HostNameLabel;
    private System.Windows.Forms.TextBox PasswordTextBox;
    private System.Windows.Forms.Label PasswordLabel;
    private System.Windows.Forms.TextBox UserNameTextBox;
    private System.Windows.Forms.Label UserNameLabel;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionSettingsForm));
        this.HelpButton = new System.Windows.Forms.Button();
        this.Cancel = new System.Windows.Forms.Button();
        this.OkButton = new System.Windows.Forms.Button();
        this.CheckConnectionButton = new System.Windows.Forms.Button();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.EnableProxyAuthenticationCheckBox = new System.Windows.Forms.CheckBox();
        this.PortTextBox = new System.Windows.Forms.TextBox();
        this.PortLabel = new System.Windows.Forms.Label();
        this.HostNameTextBox = new System.Windows.Forms.TextBox();
        this.HostNameLabel = new System.Windows.Forms.Label();
        this.PasswordTextBox = new System.Windows.Forms.TextBox();
        this.PasswordLabel = new System.Windows.Forms.Label();
        this.UserNameTextBox = new System.Windows.Forms.TextBox();
        this.UserNameLabel = new System.Windows.Forms.Label();
        this.groupBox1.SuspendLayout();
        this.SuspendLayout();
        // 
        // HelpButton
        // 
        this.HelpButton.Location = new System.Drawing.Point(36, 305);
        this.HelpButton.Name = "HelpButton";
        this.HelpButton.Size = new System.Drawing.Size(75, 23);
        this.HelpButton.TabIndex = 57;
        this.HelpButton.Text = "Help";
        this.HelpButton.UseVisualStyleBackColor = true;
        this.HelpButton.Click += new System.EventHandler(this.HelpButton_Click);
        // 
        // Cancel
        // 
        this.Cancel.Location = new System.Drawing.Point(245, 305);
        this.Cancel.Name = "Cancel";
        this.Cancel.Size = new System.Drawing.Size(75, 23);
        this.Cancel.TabIndex = 59;
        this.Cancel.Text = "Cancel";
        this.Cancel.UseVisualStyleBackColor = true;
        this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
        // 
        // OkButton
        // 
        this.OkButton.Location = new System.Drawing.Point(139, 305);
        this.OkButton.Name = "OkButton";
        this.OkButton.Size = new System.Drawing.Size(75, 23);
        this.OkButton.TabIndex = 58;
        this.OkButton.Text = "OK";
        this.OkButton.UseVisualStyleBackColor = true;
        this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
        // 
        // CheckConnectionButton
        // 
        this.CheckConnectionButton.Location = new System.Drawing.Point(190, 264);
        this.CheckConnectionButton.Name = "CheckConnectionButton";
        this.CheckConnectionButton.Size = new System.Drawing.Size(130, 23);
        this.CheckConnectionButton.TabIndex = 56;
        this.CheckConnectionButton.Text = "Check Connection";
        this.CheckConnectionButton.UseVisualStyleBackColor = true;
        this.CheckConnectionButton.Click += new System.EventHandler(this.CheckConnectionButton_Click);
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.EnableProxyAuthenticationCheckBox);
        this.groupBox1.Controls.Add(this.PortTextBox);
        this.groupBox1.Controls.Add(this.PortLabel);
        this.groupBox1.Controls.Add(this.HostNameTextBox);
        this.groupBox1.Controls.Add(this.HostNameLabel);
        this.groupBox1.Controls.Add(this.PasswordTextBox);
        this.groupBox1.Controls.Add(this.PasswordLabel);
        this.groupBox1.Controls.Add(this.UserNameTextBox);
        this.groupBox1.Controls.Add(this.UserNameLabel);
        this.groupBox1.Location = new System.Drawing.Point(12, 12);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(345, 236);
        this.groupBox1.TabIndex = 37;
        this.groupBox1.TabStop = false;
        // 
        // EnableProxyAuthenticationCheckBox
        // 
        this.EnableProxyAuthenticationCheckBox.AutoSize = true;
        this.EnableProxyAuthenticationCheckBox.Location = new System.Drawing.Point(55, 52);
        this.EnableProxyAuthenticationCheckBox.Name = "EnableProxyAuthenticationCheckBox";
        this.EnableProxyAuthenticationCheckBox.Size = new System.Drawing.Size(159, 17);
        this.EnableProxyAuthenticationCheckBox.TabIndex = 51;
        this.EnableProxyAuthenticationCheckBox.Text = "Enable Proxy Authentication";
        this.EnableProxyAuthenticationCheckBox.UseVisualStyleBackColor = true;
        this.EnableProxyAuthenticationCheckBox.CheckedChanged += new System.EventHandler(this.EnableProxyAuthentication_CheckedChanged);
        // 
        // PortTextBox
        // 
        this.PortTextBox.Location = new System.Drawing.Point(137, 112);
        this.PortTextBox.Name = "PortTextBox";
        this.PortTextBox.Size = new System.Drawing.Size(153, 20);
        this.PortTextBox.TabIndex = 53;
        // 
        // PortLabel
        // 
        this.PortLabel.AutoSize = true;
        this.PortLabel.Location = new System.Drawing.Point(103, 115);
        this.PortLabel.Name = "PortLabel";
        this.PortLabel.Size = new System.Drawing.Size(26, 13);
        this.PortLabel.TabIndex = 42;
        this.PortLabel.Text = "Port";
        // 
        // HostNameTextBox
        // 
        this.HostNameTextBox.Location = new System.Drawing.Point(137, 86);
        this.HostNameTextBox.Name = "HostNameTextBox";
        this.HostNameTextBox.Size = new System.Drawing.Size(153, 20);
        this.HostNameTextBox.TabIndex = 52;
        // 
        // HostNameLabel
        // 
        this.HostNameLabel.AutoSize = true;
        this.HostNameLabel.Location = new System.Drawing.Point(76, 89);
        this.HostNameLabel.Name = "HostNameLabel";
        this.HostNameLabel.Size = new System.Drawing.Size(58, 13);
        this.HostNameLabel.TabIndex = 40;
        this.HostNameLabel.Text = "Host name";
        // 
        // PasswordTextBox
        // 
        this.PasswordTextBox.Location = new System.Drawing.Point(137, 164);
        this.PasswordTextBox.Name = "PasswordTextBox";
        this.PasswordTextBox.PasswordChar = '*';
        this.PasswordTextBox.Size = new System.Drawing.Size(153, 20);
        this.PasswordTextBox.TabIndex = 55;
        // 
        // PasswordLabel
        // 
        this.PasswordLabel.AutoSize = true;
        this.PasswordLabel.Location = new System.Drawing.Point(76, 167);
        this.PasswordLabel.Name = "PasswordLabel";
        this.PasswordLabel.Size = new System.Drawing.Size(53, 13);
        this.PasswordLabel.TabIndex = 38;
        this.PasswordLabel.Text = "Password";
        // 
        // UserNameTextBox
        // 
        this.UserNameTextBox.Location = new System.Drawing.Point(137, 138);
        this.UserNameTextBox.Name = "UserNameTextBox";
        this.UserNameTextBox.Size = new System.Drawing.Size(153, 20);
        this.UserNameTextBox.TabIndex = 54;
        // 
        // UserNameLabel
        // 
        this.UserNameLabel.AutoSize = true;
        this.UserNameLabel.Location = new System.Drawing.Point(76, 141);
        this.UserNameLabel.Name = "UserNameLabel";
        this.UserNameLabel.Size = new System.Drawing.Size(55, 13);
        this.UserNameLabel.TabIndex = 36;
        this.UserNameLabel.Text = "Username";
        // 
        // ConnectionSettingsForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(373, 360);
        this.Controls.Add(this.groupBox1);
        this.Controls.Add(this.CheckConnectionButton);
        this.Controls.Add(this.HelpButton);
        this.Controls.Add(this.Cancel);
        this.Controls.Add(this.OkButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.Name = "ConnectionSettingsForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "MapPrez Connection Settings";
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        this.ResumeLayout(false);
    }

    public ConnectionSettingsForm()
    {
        this.InitializeComponent();
        // InitializeComponent must run first, since SetControlValues writes into the controls it
        // creates.
        this.SetControlValues(ActiveConnectionSettings.CurrentConnectionSettings);
    }

    private void HelpButton_Click(object sender, EventArgs e)
    {
    Help.ShowHelpPage(Help.MapPrez_Help_from_ConnectionSettings_Form);
    }

    private void Cancel_Click(object sender, EventArgs e)
    {
        this.Close();
    }
    private void OkButton_Click(object sender, EventArgs e)
    {
        // GetControlValues builds a new object, so the shared settings instance is replaced rather
        // than edited in place.
        ActiveConnectionSettings.CurrentConnectionSettings = this.GetControlValues();
        ActiveConnectionSettings.SaveConnectionSettingsToRegistry();
        this.Close();
    }


    private void EnableProxyAuthentication_CheckedChanged(object sender, EventArgs e)
    {
        this.SetControlsVisibility_DependOn_EnableProxyAuthenticationCheckBox();
    }
    /// <summary>
    /// The host, port, user and password boxes and their labels are enabled only while the checkbox
    /// is checked; this runs both from the checkbox event and after values are loaded.
    /// </summary>
    private void SetControlsVisibility_DependOn_EnableProxyAuthenticationCheckBox()
    {
        bool enabled = this.EnableProxyAuthenticationCheckBox.Checked;
        this.HostNameTextBox.Enabled = enabled;
        this.PortTextBox.Enabled = enabled;
        this.UserNameTextBox.Enabled = enabled;
        this.PasswordTextBox.Enabled = enabled;
        this.HostNameLabel.Enabled = enabled;
        this.PortLabel.Enabled = enabled;
        this.UserNameLabel.Enabled = enabled;
        this.PasswordLabel.Enabled = enabled;
    }

    private void SetControlValues(ConnectionSettings connectionSettings)
    {
        this.EnableProxyAuthenticationCheckBox.Checked = connectionSettings.EnableProxyAuthentication;
        this.HostNameTextBox.Text = connectionSettings.HostName;
        this.PortTextBox.Text = connectionSettings.Port;
        this.UserNameTextBox.Text = connectionSettings.UserName;
        this.PasswordTextBox.Text = connectionSettings.Password;

        // Called directly because setting Checked to the value it already has raises no
        // CheckedChanged, which would leave the boxes enabled for a stored false.
        this.SetControlsVisibility_DependOn_EnableProxyAuthenticationCheckBox();
        }

    /// <summary>
    /// Port is carried as text; nothing here parses it or checks its range.
    /// </summary>
    private ConnectionSettings GetControlValues()
        {
        return new ConnectionSettings
            {
            EnableProxyAuthentication = this.EnableProxyAuthenticationCheckBox.Checked,
            HostName                  = this.HostNameTextBox.Text,
            Port                      = this.PortTextBox.Text,
            UserName                  = this.UserNameTextBox.Text,
            Password                  = this.PasswordTextBox.Text
            };
        }

    private void CheckConnectionButton_Click(object sender, EventArgs e)
    {
        // Each field is copied rather than the reference kept, so the earlier values survive when
        // the current settings are replaced by the form's values below.
        ConnectionSettings BackupConnectionSettings = new ConnectionSettings();
        BackupConnectionSettings.EnableProxyAuthentication= ActiveConnectionSettings.CurrentConnectionSettings.EnableProxyAuthentication;
        BackupConnectionSettings.HostName                 = ActiveConnectionSettings.CurrentConnectionSettings.HostName;
        BackupConnectionSettings.Port                     = ActiveConnectionSettings.CurrentConnectionSettings.Port;
        BackupConnectionSettings.UserName                 = ActiveConnectionSettings.CurrentConnectionSettings.UserName;
        BackupConnectionSettings.Password                 = ActiveConnectionSettings.CurrentConnectionSettings.Password;
        
        // The button caption and form title are saved so both can be put back after all requests
        // finish.
        string BackupButtonText = CheckConnectionButton.Text, backuptext = Text;
        Text = "Please wait...now checking connection";
        CheckConnectionButton.Text = "Pleae Wait...";
        Text +=  " ";

        // The requests below run while the form's unsaved values, not the saved ones, are the
        // current settings.
        ActiveConnectionSettings.CurrentConnectionSettings = GetControlValues();

        // The first URL comes from Help, the second appends the key from GoogleAPIKeyManager, and
        // the rest are fixed strings; each is requested in turn.
        List<string>  ServersToTest = new List<string>();
        ServersToTest.Add(Help.MapPrez_LicenseKey_and_CreditsOptions_URL);
        ServersToTest.Add("http://maps.google.com/maps/geo?q=North America&output=csv&key="+GoogleAPIKeyManager.ActiveGoogleAPIKey.GoogleAPI_Key);
        ServersToTest.Add("http://mt3.google.com/vt/lyrs=m@160000000&hl=en&x=1&y=1&z=3&s=Gali");
        ServersToTest.Add("http://mt2.google.com/vt/lyrs=m@160000000&hl=en&x=2&y=2&z=3&s=");
        ServersToTest.Add("http://mt1.google.com/vt/lyrs=m@160000000&hl=en&x=1&y=2&z=3&s=Galil");
        ServersToTest.Add("http://mt0.google.com/vt/lyrs=m@160000000&hl=en&x=2&y=1&z=3&s=Galileo");
        ServersToTest.Add("http://khm3.google.com/kh/v=92&hl=en&x=1&y=1&z=3&s=Gali");
        ServersToTest.Add("http://khm2.google.com/kh/v=92&hl=en&x=0&y=1&z=3&s=G");
        ServersToTest.Add("http://khm1.google.com/kh/v=92&hl=en&x=1&y=2&z=3&s=Galil");
        ServersToTest.Add("http://khm0.google.com/kh/v=92&hl=en&x=2&y=1&z=3&s=Galileo");
             
        List<string> ErrorServersToTest = new List<string>();
        // The whole try/catch is the loop body. A URL passes if a response arrives and its body is
        // read to the end. Any exception, including the WebException that GetResponse raises for
        // an error status, records the URL as failed and moves on to the next one.
        foreach (string I in ServersToTest)
        try
            {
            HttpWebRequest WReq = (HttpWebRequest)HttpWebRequest.Create(I);           
            if (ActiveConnectionSettings.NeedSetProxy())
                {
                WReq.Proxy         = ActiveConnectionSettings.GetWebProxy ();
                WReq.PreAuthenticate =  true;             
                }
            WReq.UserAgent= Utils.DefaultUserAgentS  ;    
            // Timeout is in milliseconds, hence the factor of 1000. Once any URL has failed, later
            // requests get half the time: a DefaultTimeOut of 10 gives 10000 ms until the first
            // failure and 5000 ms after it.
            WReq.Timeout = ( (ErrorServersToTest.Count <= 0) ? Utils.DefaultTimeOut : Utils.DefaultTimeOut/2 ) *1000;  
            // The same limit applies to reading the body, which ReadToEnd below waits on.
            WReq.ReadWriteTimeout= WReq.Timeout;
            

            using(HttpWebResponse response = WReq.GetResponse() as HttpWebResponse)   
                {
                using (Stream stream = response.GetResponseStream())   
                using (StreamReader reader = new StreamReader(stream))
                    {  
                    reader.ReadToEnd();       
                    }
                }
  
            continue;  // correct connection found
            }
        catch
            {
            ErrorServersToTest.Add(I);
            continue;
            }

        // An empty error list means every URL answered; otherwise each failed URL goes on its own
        // line of the message.
        if (ErrorServersToTest.Count ==0 )
            MessageBox.Show("Connection OK", "MapPrez – Connection", MessageBoxButtons.OK, MessageBoxIcon.Information);
        else
            {
            string S = string.Empty;
            foreach (string I in ErrorServersToTest)
                 S += I +  " \n " ;
            
            MessageBox.Show("MapPrez could not connect to the following server(s): \n" + S +   "\n Please check your connection, proxy settings and firewall.\n", "MapPrez – Connection", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            
        CheckConnectionButton.Text = BackupButtonText;
        Text       = backuptext;

        // The backup values are copied into the object installed above, not the original instance,
        // so the current settings again hold the earlier values.
        ActiveConnectionSettings.CurrentConnectionSettings.EnableProxyAuthentication = BackupConnectionSettings.EnableProxyAuthentication;
        ActiveConnectionSettings.CurrentConnectionSettings.HostName                  = BackupConnectionSettings.HostName;
        ActiveConnectionSettings.CurrentConnectionSettings.Port                      = BackupConnectionSettings.Port;
        ActiveConnectionSettings.CurrentConnectionSettings.UserName                  = BackupConnectionSettings.UserName;
        ActiveConnectionSettings.CurrentConnectionSettings.Password                  = BackupConnectionSettings.Password;
    
        }
}
}
