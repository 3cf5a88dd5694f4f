// Options, Advanced (Google key modes) and Connection saved encrypted and shown after a restart;
// the proxy settings and the server key rule; the encrypted formats; Help and Buy open their URL, and Open example its file;
// the web params demo.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace MapPrez.Tests
{
    /// <summary>
    /// Each test drives the add-in inside Ui.Run; the second lambda is handed forms, ignores other
    /// types and uses a counter to tell a first opening from the one after s.Restart.
    /// </summary>
    public class SettingsTests
    {
        #region Options, Advanced and Connection forms

        [Fact]
        public void OptionsOkSavesAndANewOptionsFormShowsThemAfterARestart()
        {
            int opened = 0;
            object[] shown = null;
            Ui.Run(() =>
            {
                using (AddInSession s = AddInSession.Start())
                {
                    s.Click("OptionsButton");
                    s.Restart();
                    s.Click("OptionsButton");
                }
            }, f =>
            {
                if (!(f is OptionsForm)) return;
                ComboBox size = Ui.Find<ComboBox>(f, "Place_text_font_sizeCB");
                CheckBox bold = Ui.Find<CheckBox>(f, "Place_text_font_BoldCB");
                RadioButton left = Ui.Find<RadioButton>(f, "LeftRB");
                // The first opening sets and confirms the values; the second, after the restart,
                // only reads them and cancels so nothing is saved again.
                if (opened++ == 0)
                {
                    size.Text = "24";
                    bold.Checked = left.Checked = true;
                    Ui.Click(f, "OK");
                }
                else
                {
                    shown = new object[] { size.Text, bold.Checked, left.Checked };
                    Ui.Click(f, "Cancel");
                }
            });
            // shown stays null if the second form never opens, so this also fails when the options
            // are not shown after the restart.
            Assert.Equal(new object[] { "24", true, true }, shown);
        }

        [Fact]
        public void AdvancedSavesEachKeyModeAndWarnsAboutAnEmptyKey()
        {
            int opened = 0;
            bool keptOpen = false;
            string[] afterRestart = null;
            using (GoogleServer.TileAndGeocodeServer server = new GoogleServer.TileAndGeocodeServer(0))
                Ui.Run(() =>
                {
                    using (AddInSession s = AddInSession.Start())
                    {
                        // Points the connection at the local server's port and saves it before any
                        // dialog opens.
                        ActiveConnectionSettings.CurrentConnectionSettings = Proxy(server.Port);
                        ActiveConnectionSettings.SaveConnectionSettingsToRegistry();
                        GoogleAPIKey key = GoogleAPIKeyManager.ActiveGoogleAPIKey;
                        new ConfigureGoogleMapsKeyForm().ShowDialog();   // empty key refused, then no key
                        // After the first dialog: mode 2 with an empty key and client ID, the
                        // no-key choice made after the refusal.
                        Assert.Equal(new object[] { 2, "", "" }, new object[] { key.Mode, key.GoogleAPI_Key, key.GoogleAPIClientID });
                        new ConfigureGoogleMapsKeyForm().ShowDialog();   // own key and client ID
                        s.Restart();
                        new ConfigureGoogleMapsKeyForm().ShowDialog();   // shown again, then the product's key
                        key = GoogleAPIKeyManager.ActiveGoogleAPIKey;
                        Assert.Equal(new object[] { 0, "PRODUCTKEY", "" }, new object[] { key.Mode, key.GoogleAPI_Key, key.GoogleAPIClientID });
                    }
                }, f =>
                {
                    if (!(f is ConfigureGoogleMapsKeyForm)) return;
                    opened++;
                    // An empty key with OK must leave the form visible and raise the one message
                    // checked below; picking the no-key option then lets the final OK close it.
                    if (opened == 1)
                    {
                        Ui.Find<TextBox>(f, "MapsKeyTextBox").Text = "";
                        Ui.Click(f, "OK");
                        keptOpen = f.Visible;
                        Ui.Find<RadioButton>(f, "Do_not_use_a_key_service_level_not_guaranteedRB").Checked = true;
                    }
                    else if (opened == 2)
                    {
                        Ui.Find<TextBox>(f, "OwnMapsKeyTextBox").Text = "OWNKEY";
                        Ui.Find<TextBox>(f, "ClientIDTextBox").Text = "gme-client";
                    }
                    else
                    {
                        // The third opening, after the restart, records what the form shows, then
                        // types a product key; the test expects that OK to switch to mode 0.
                        afterRestart = new[] { Ui.Find<RadioButton>(f, "Use_your_own_signing_keyRB").Checked.ToString(),
                            Ui.Find<TextBox>(f, "OwnMapsKeyTextBox").Text, Ui.Find<TextBox>(f, "ClientIDTextBox").Text };
                        Ui.Find<TextBox>(f, "MapsKeyTextBox").Text = "PRODUCTKEY";
                    }
                    Ui.Click(f, "OK");
                });
            // Across all three dialogs exactly this one message is expected.
            Assert.Equal(new[] { "Please enter a map key" }, Ui.Messages);
            Assert.True(keptOpen);
            Assert.Equal(new[] { "True", "OWNKEY", "gme-client" }, afterRestart);
        }

        [Fact]
        public void ConnectionSavesTheProxyEncryptedAndCheckConnectionListsWhatFailed()
        {
            int opened = 0;
            byte[] raw = null;
            string[] shown = null;
            string port = null;
            using (GoogleServer.TileAndGeocodeServer server = new GoogleServer.TileAndGeocodeServer(0))
                Ui.Run(() =>
                {
                    using (AddInSession s = AddInSession.Start())
                    {
                        new ConnectionSettingsForm().ShowDialog();
                        // Read right after the first OK, before the restart, to check the stored
                        // bytes below.
                        using (RegistryKey k = Registry.CurrentUser.OpenSubKey(ThisAddIn.MapPrezRegistryKey))
                            raw = (byte[])k.GetValue(ThisAddIn.MapPrezRegistryConnectionSettingsValueName);
                        s.Restart();
                        new ConnectionSettingsForm().ShowDialog();
                    }
                }, f =>
                {
                    if (!(f is ConnectionSettingsForm)) return;
                    string[] names = { "HostNameTextBox", "PortTextBox", "UserNameTextBox", "PasswordTextBox" };
                    CheckBox enable = Ui.Find<CheckBox>(f, "EnableProxyAuthenticationCheckBox");
                    // The first opening fills all four boxes, runs the check once, then saves; the
                    // port text is kept in port for the final comparison.
                    if (opened++ == 0)
                    {
                        enable.Checked = true;
                        string[] values = { "127.0.0.1", port = server.Port.ToString(), "proxyuser", "secret" };
                        for (int i = 0; i < names.Length; i++) Ui.Find<TextBox>(f, names[i]).Text = values[i];
                        Ui.Click(f, "Check Connection");
                        Ui.Click(f, "OK");
                    }
                    else
                    {
                        shown = new[] { enable.Checked.ToString() }.Concat(names.Select(n => Ui.Find<TextBox>(f, n).Text)).ToArray();
                        Ui.Click(f, "Cancel");
                    }
                });
            // Single requires exactly one message from Check Connection; it must name the license
            // URL but not the map service's domain, so only the failed check is listed.
            string message = Ui.Messages.Single();
            Assert.Contains(Help.MapPrez_LicenseKey_and_CreditsOptions_URL, message);
            Assert.DoesNotContain("google.com", message);
            // The stored value must not contain the user name as ASCII text.
            Assert.DoesNotContain("proxyuser", Encoding.ASCII.GetString(raw));
            Assert.Equal(new[] { "True", "127.0.0.1", port, "proxyuser", "secret" }, shown);
        }

        #endregion

        #region Proxy, server key and encrypted formats

        [Fact]
        public void ProxyIsUsedWhenCheckedWithAHostAndCarriesCredentialsWhenGiven()
        {
            // The connection settings are static, so the finally block resets them for later
            // tests.
            try
            {
                ConnectionSettings c;
                using (GoogleServer.TileAndGeocodeServer server = new GoogleServer.TileAndGeocodeServer(0))
                {
                    // With authentication checked and a host, the geocoding call goes through the
                    // local server and must get HTTP 200.
                    c = ActiveConnectionSettings.CurrentConnectionSettings = Proxy(server.Port);
                    Assert.Equal(200, GeoCoding.GetLatLong("Europe").StatusCode);
                }
                // With no user name the proxy carries no credentials; once one is set, user name
                // and password come back as a NetworkCredential.
                Assert.Null(ActiveConnectionSettings.GetWebProxy().Credentials);
                c.UserName = "proxyuser";
                c.Password = "secret";
                NetworkCredential credential = (NetworkCredential)ActiveConnectionSettings.GetWebProxy().Credentials;
                Assert.Equal("proxyuser secret", credential.UserName + " " + credential.Password);
                // NeedSetProxy needs both a host and the checkbox: clearing either one turns it
                // false.
                c.HostName = "";
                Assert.False(ActiveConnectionSettings.NeedSetProxy());
                c.HostName = "127.0.0.1";
                c.EnableProxyAuthentication = false;
                Assert.False(ActiveConnectionSettings.NeedSetProxy());
            }
            finally { ActiveConnectionSettings.CurrentConnectionSettings = new ConnectionSettings(); }
        }

        [Fact]
        public void TheServersKeyReplacesTheActiveKeyOnlyInRegularMode()
        {
            // Options reply served to the add-in, encrypted with LicenseKeyManager's key and
            // vector so the add-in can read it.
            string options = "<O><GAK>SERVERKEY</GAK><TC>10</TC><MC>5</MC><PC>1</PC><RPS>1</RPS></O>";
            byte[] file = CryptAndDecrypt.Encrypt(options, LicenseKeyManager.KeyS, LicenseKeyManager.VectorS);
            // Port 0 lets the system pick a free loopback port; the thread is background so it
            // cannot keep the test process alive.
            TcpListener vendor = new TcpListener(IPAddress.Loopback, 0);
            vendor.Start();
            new Thread(() => ServeForever(vendor, file)) { IsBackground = true }.Start();
            string[] keys = new string[2];
            // Stopping the listener in finally makes AcceptTcpClient throw, which ends
            // ServeForever.
            try
            {
                Ui.Run(() =>
                {
                    using (AddInSession s = AddInSession.Start())
                    {
                        // The vendor listener acts as the proxy, so the options request lands on
                        // it whatever its URL.
                        ActiveConnectionSettings.CurrentConnectionSettings = Proxy(((IPEndPoint)vendor.LocalEndpoint).Port);
                        GoogleAPIKey key = GoogleAPIKeyManager.ActiveGoogleAPIKey;
                        // Runs mode 1, then mode 0; each pass resets the key to OLDKEY and clears
                        // GAK so the poll below can tell when the reply arrived.
                        for (int mode = 1; mode >= 0; mode--)
                        {
                            key.Mode = mode;
                            key.GoogleAPI_Key = "OLDKEY";
                            ActiveLicenseKey_and_CreditsOptions.CurrentLicenseKey_and_CreditsOptions.GAK = "";
                            ActiveLicenseKey_and_CreditsOptions.LoadFromPELBETIXServer();
                            // Polls for up to 200 × 50 ms = 10 s, pumping the message loop, until
                            // GAK is filled.
                            for (int i = 0; i < 200 && ActiveLicenseKey_and_CreditsOptions.CurrentLicenseKey_and_CreditsOptions.GAK == ""; i++)
                            {
                                Application.DoEvents();
                                Thread.Sleep(50);
                            }
                            keys[mode] = key.GoogleAPI_Key;
                        }
                    }
                });
            }
            finally { vendor.Stop(); }
            // Mode 0 took the server's key; mode 1 kept OLDKEY.
            Assert.Equal(new[] { "SERVERKEY", "OLDKEY" }, keys);
        }

        [Fact]
        public void TheUsedKeysFileIsWrittenEncryptedAndReadBackAtTheNextStart()
        {
            bool found = false;
            byte[] raw = null;
            Ui.Run(() =>
            {
                using (AddInSession s = AddInSession.Start())
                {
                    ActiveUsedLicensesList_from_File.CurrentUsedLicensesList.AddLicense("a used key");
                    ActiveUsedLicensesList_from_File.SaveUsedLicensesListToFile();
                    // The raw file is read before the restart, and the restart then has to load
                    // the list back from it.
                    raw = File.ReadAllBytes(ActiveUsedLicensesList_from_File.UsedLicensesList_FileName);
                    s.Restart();
                    found = ActiveUsedLicensesList_from_File.CurrentUsedLicensesList.CheckLicenseExistInList("a used key");
                }
            });
            Assert.True(found);
            // The tag name must not appear as ASCII, so the file is not the list in plain text.
            Assert.DoesNotContain("UsedLicenses", Encoding.ASCII.GetString(raw));
        }

        #endregion

        #region Help, Buy and the web params demo

        [Fact]
        public void HelpBuyAndOpenExampleHandTheirUrlOrFileToTheDesktop()
        {
            // The desktop's opener, first on PATH, notes what it is handed.
            string dir = Path.Combine(Path.GetTempPath(), "MapPrezOpener" + Guid.NewGuid().ToString("N"));
            string script = Path.Combine(dir, "xdg-open"), opened = Path.Combine(dir, "opened.txt"), path = Environment.GetEnvironmentVariable("PATH");
            Directory.CreateDirectory(dir);
            File.WriteAllText(script, "#!/bin/sh\necho \"$1\" >> '" + opened + "'\n");
            // The shell runs the script only once it is executable; PATH is restored and dir
            // removed in finally even when an assertion fails.
            Process.Start("chmod", "+x " + script).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                Ui.Run(() =>
                {
                    using (AddInSession s = AddInSession.Start())
                    {
                        s.Click("HelpButton");
                        s.Click("BuyCreditsButton");
                        // OpenEditor returns the editor form; its Load places button opens the
                        // LoadPOIfromCSVForm handled below.
                        Ui.Click(EditorTests.OpenEditor(s), "Load places");
                    }
                }, f =>
                {
                    if (!(f is LoadPOIfromCSVForm)) return;
                    Ui.Click(f, "Open example");
                    Ui.Click(f, "Cancel");
                });
                // The opener runs as separate processes, so this waits up to 100 × 100 ms = 10 s
                // for all three lines.
                for (int i = 0; i < 100 && (!File.Exists(opened) || File.ReadAllLines(opened).Length < 3); i++) Thread.Sleep(100);
                // Sorting gives a fixed order: the example file's path first, then the Buy and
                // Help URLs, as the assertions below expect.
                string[] handed = File.ReadAllLines(opened).OrderBy(u => u).ToArray();
                Assert.Equal(new[] { "http://www.shareit.com/product.html?productid=300460295", "http://www.vendor.example/mapprez/help/Ribbon.html" }, handed.Skip(1));
                Assert.EndsWith("PMP_Example.csv", handed[0]);
                // The path handed over must be an existing file, not just a name.
                Assert.True(File.Exists(handed[0]));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void DemoButtonShowsTheWebParamsAndTheirDecryption()
        {
            string[] texts = null;
            Ui.Run(() =>
            {
                using (AddInSession s = AddInSession.Start()) s.Click("button1");
            }, f =>
            {
                if (!(f is DemoEncryption_of_Web_ParamsForm)) return;
                // Reads the plain XML, the encrypted text and its decryption, then closes the
                // form.
                texts = new[] { "XMLTextBox", "EncryptedTextBox", "DecryptedTextBox" }.Select(n => Ui.Find<TextBox>(f, n).Text).ToArray();
                f.Close();
            });
            Assert.Contains("<GAK>YOUR_GOOGLE_API_KEY</GAK>", texts[0]);
            Assert.Contains("<RPS>1</RPS>", texts[0]);
            // The encrypted text must be Base64 whose bytes do not show the GAK tag, and
            // decrypting must give back the XML exactly.
            Assert.DoesNotContain("GAK", Encoding.ASCII.GetString(Convert.FromBase64String(texts[1])));
            Assert.Equal(texts[0], texts[2]);
        }

        #endregion

        /// <summary>
        /// Authentication checked and a loopback host, the two things NeedSetProxy requires, with
        /// no credentials.
        /// </summary>
        private static ConnectionSettings Proxy(int port)
        {
            return new ConnectionSettings { EnableProxyAuthentication = true, HostName = "127.0.0.1", Port = port.ToString() };
        }

        /// <summary>A stand-in vendor site behind a proxy port: answers every request with the file.</summary>
        private static void ServeForever(TcpListener listener, byte[] file)
        {
            // Skips the request's header lines up to the blank one or the end of stream, then
            // writes a 200 reply with the file's length and Connection: close; disposing the
            // client closes the connection, and the loop ends only when Stop makes AcceptTcpClient
            // throw SocketException.
            try
            {
                while (true)
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        NetworkStream stream = client.GetStream();
                        StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                        while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                        byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + file.Length + "\r\nConnection: close\r\n\r\n");
                        stream.Write(head, 0, head.Length);
                        stream.Write(file, 0, file.Length);
                    }
            }
            catch (SocketException) { } // stopped
        }
    }
}
