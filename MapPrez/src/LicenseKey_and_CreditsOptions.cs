/*
 * Fetches encrypted option values from a URL and applies them to a static options object: an API
 * key, a credit count and three more integers. The download runs asynchronously. Its completion
 * handler decrypts the data with LicenseKeyManager's key and vector, parses the XML, passes the
 * key to GoogleAPIKeyManager in regular-key mode, and may move the stored credits to the new
 * count. The defaults below stay in force until the handler runs.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Net;
using System.Xml;
using System.Xml.Linq;

namespace MapPrez
{
    public class LicenseKey_and_CreditsOptions
    {
        public string GAK = @"YOUR_GOOGLE_API_KEY";
        /// <summary>
        /// The handler treats a Credit_Left equal to the previous TC as unchanged, and moves it to
        /// the new TC.
        /// </summary>
        public int TC = 10;
        public int MC = 5;
        public int PC = 1;
        public int RPS = 1;
    }

    public class ActiveLicenseKey_and_CreditsOptions
    {
        public static LicenseKey_and_CreditsOptions CurrentLicenseKey_and_CreditsOptions = new LicenseKey_and_CreditsOptions();

        public static void LoadFromPELBETIXServer()
        {
            // A new WebClient is created on each call and uses a proxy only when
            // ActiveConnectionSettings asks for one. The method returns at once and gives the
            // caller no result.
            WebClient client = new WebClient();
            if (ActiveConnectionSettings.NeedSetProxy())
                client.Proxy = ActiveConnectionSettings.GetWebProxy();
            client.DownloadDataCompleted += new DownloadDataCompletedEventHandler(GetFromPELBETIXServer_DownloadDataCompleted);
            client.DownloadDataAsync(new Uri(Help.MapPrez_LicenseKey_and_CreditsOptions_URL));
        }

        private static void GetFromPELBETIXServer_DownloadDataCompleted(object Sender, DownloadDataCompletedEventArgs e)
        {
            // A download error or a null result is ignored, leaving every option unchanged.
            if (e.Error == null && e.Result != null)
            {
                var DecryptData = CryptAndDecrypt.Decrypt(e.Result,
                    LicenseKeyManager.KeyS, LicenseKeyManager.VectorS);
                // An empty decrypted string skips parsing altogether.
                if (DecryptData.Length > 0)
                {
                    System.Xml.Linq.XDocument xDocument = XDocument.Parse(DecryptData);

                    // Load Google APY Key
                    CurrentLicenseKey_and_CreditsOptions.GAK = GetChild(xDocument, "GAK");
                    if (GoogleAPIKeyManager.ActiveGoogleAPIKey.Mode ==
                        GoogleAPIKeyManager.ModeVal.RegularAPIKey)
                    {
                        GoogleAPIKeyManager.ActiveGoogleAPIKey.GoogleAPI_Key = CurrentLicenseKey_and_CreditsOptions.GAK;
                    }

                    // Load Credits Count from Server
                    int TestCredits = CurrentLicenseKey_and_CreditsOptions.TC;
                    // TestCredits keeps the old TC so the check below can see whether the server
                    // changed it.
                    CurrentLicenseKey_and_CreditsOptions.TC = Convert.ToInt32(GetChild(xDocument, "TC"));

                    // Example: no license key, Credit_Left 10, old TC 10, server TC 20 gives
                    // Credit_Left 20, saved to the registry. If Credit_Left were 7, or a key were
                    // set, nothing would change.
                    if (String.IsNullOrEmpty(ActiveLicenseKey_and_Credits.CurrentLicenseKey_and_Credits.LicanseKeyString)
                        &&
                        ActiveLicenseKey_and_Credits.CurrentLicenseKey_and_Credits.Credit_Left == TestCredits
                        &&
                        TestCredits != CurrentLicenseKey_and_CreditsOptions.TC)
                    {
                        ActiveLicenseKey_and_Credits.CurrentLicenseKey_and_Credits.Credit_Left =
                            CurrentLicenseKey_and_CreditsOptions.TC;
                        
                        ActiveLicenseKey_and_Credits.
                            SaveLicenseKey_and_CreditsToRegistry();
                    }


                    // A missing tag gives an empty string, which Convert.ToInt32 rejects with a
                    // FormatException. The fields after that tag then keep their old values.
                    CurrentLicenseKey_and_CreditsOptions.MC = Convert.ToInt32(GetChild(xDocument, "MC"));
                    CurrentLicenseKey_and_CreditsOptions.PC = Convert.ToInt32(GetChild(xDocument, "PC"));
                    CurrentLicenseKey_and_CreditsOptions.RPS = Convert.ToInt32(GetChild(xDocument, "RPS"));
                }
            }
        }

        /// <summary>
        /// Joins the text of every element with this name anywhere in the document. No match gives
        /// an empty string, and two tags holding "1" and "2" give "12".
        /// </summary>
        private static string GetChild(System.Xml.Linq.XDocument xDocument, string ChildName)
        {
            String RetVal = String.Empty;
            foreach (XElement productElement in xDocument.Descendants(ChildName))
            {
                RetVal += productElement.Value;
            }

            return RetVal;
        }
    }
}
