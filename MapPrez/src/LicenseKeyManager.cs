using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using System.Diagnostics; // For opnening URL
using System.Collections; // For ArrayList
using System.Drawing; // For Chart drawing
using System.Threading; // For timer (periodically checking key)
using System.Globalization; // For specifying Point(.) separator
using System.Net; // For Resolving URL
using System.IO; // For file operations
using System.Runtime.InteropServices; // For DLLImports
using System.Windows.Forms; // For Windows.forms.messagebox


namespace MapPrez
{
    class LicenseKeyManager
    {

        public static string ShareItProductsURLPrefix = "http://www.shareit.com/product.html?productid=";
        /// <summary>
        /// Index-aligned with MapPrezProductCodesAtShareIt; the two arrays must keep the same order
        /// and length.
        /// </summary>
        public static string[] MapPrezProductNames = {
                                               "MapPrez for PowerPoint",
                                               "MapPrez Credits (50)",
                                               "MapPrez Credits (125)",
                                               "MapPrez Credits (250)",
                                               "MapPrez Credits (500)",
                                               "MapPrez Credits (1000)",
                                               "MapPrez Credits (2000)",
                                               "MapPrez Credits (4000)"
                                           };

        public static string[] MapPrezProductCodesAtShareIt = {
                                                   "300456298",
                                                   "300451179",
                                                   "300451180",
                                                   "300451181",
                                                   "300451182",
                                                   "300451183",
                                                   "300451184",
                                                   "300451185"

                                               };
        public static string CreditListCode = "300460295";
        /// <summary>
        /// Just a free trial code which is NOT registered.
        /// </summary>
        public static string MapPrezProductCode = "300456298";
        /// <summary>
        /// Used for encryption/doecryption
        /// </summary>
        public static string KeyS = "l2n&m@9c!s1l4c6n0x3mn^#d";
        /// <summary>
        /// Used for encryption/doecryption
        /// </summary>
        public static string VectorS = "$f7k3mn6";
        public static string SpecialSepatator = "^$@#&&";
        public static string SpecialSepatator2 = "#+#=#%";
        public static string SpecialSeparatorSub = "!@#$%^&*()";
        /// <summary>
        /// The decoded key string must be prefix, sub-separator, pairs, sub-separator, postfix in
        /// that order.
        /// </summary>
        public static string SpecialSeparatorPrefix = "&Some*( MapPrez s.e,c/r?e%t This ---- is_+_ MapPrez_inuque_ID_#_ string";
        public static string SpecialSeparatorPostFix = "(S)e!c@o^n#$d_Ma>pP>rez<_S~e*C0R-ET";

        /// <summary>
        /// Decripts the False Key File an returns it's data.
        /// </summary>
        /// <param name="LicenseFilePath">License file that contains "Fake" License Key</param>
        /// <returns>Decripted Fale Key File Data. empty string is returned if token file is NOT found.</returns>
        public static string DecodeLicenseFile(string LicenseFilePath)
        {
            // A missing file returns an empty string, which ParseLicanseKeyString turns into an
            // empty dictionary.
            if (File.Exists(LicenseFilePath) == false)
                return string.Empty;

            Byte[] FileData = File.ReadAllBytes(LicenseFilePath);
            // Decrypt bytes
            string DecriptedString = CryptAndDecrypt.Decrypt(FileData, KeyS, VectorS);
            return DecriptedString;
        }

        /// <summary>
        /// Parses the data license key string into a Dictionary<string, string>
        /// </summary>
        /// <param name="LicanseKeyString">license key data string not the file name or full path it self</param>
        /// <returns>Parsed License File Key Data</returns>
        public static Dictionary<string, string> ParseLicanseKeyString (string LicanseKeyString)
        {
            Dictionary<string, string> ParsedLicanseData = new Dictionary<string, string>();
            string KeyString = LicanseKeyString;

            // Handle prefix & PostFix
            if ((KeyString.IndexOf(SpecialSeparatorPrefix) != 0)  || (KeyString.IndexOf(SpecialSeparatorPostFix) != KeyString.Length - SpecialSeparatorPostFix.Length) || (KeyString.IndexOf(SpecialSeparatorSub) != SpecialSeparatorPrefix.Length))
                return ParsedLicanseData;
            // Strips the prefix and the leading sub-separator, so the remainder starts at the
            // first name/value pair. The check above requires the sub-separator to sit right after
            // the prefix, or an empty dictionary is returned.
            KeyString = KeyString.Substring(SpecialSeparatorPrefix.Length + SpecialSeparatorSub.Length);
            // Removes the postfix plus as many characters as the sub-separator's length, so the
            // string is assumed to end with sub-separator then postfix.
            KeyString = KeyString.Substring(0, KeyString.Length - SpecialSeparatorPostFix.Length - SpecialSeparatorSub.Length);

            // Each element must end with SpecialSepatator2; text after the last SpecialSepatator2
            // is dropped.
            while (KeyString.IndexOf(SpecialSepatator2) != -1)
            {
                string ElementString = KeyString.Substring(0, KeyString.IndexOf(SpecialSepatator2));
                // Name and value are split on SpecialSepatator. An element without it leaves
                // NamValuePair with one entry, and the index below throws.
                string[] NamValuePair = ElementString.Split(new string[] { SpecialSepatator }, StringSplitOptions.None);

                // Add throws on a duplicate name, so each name may appear only once in the key
                // string.
                ParsedLicanseData.Add(NamValuePair[0], NamValuePair[1]);
                KeyString = KeyString.Substring(KeyString.IndexOf(SpecialSepatator2) + SpecialSepatator2.Length);
            }
            return ParsedLicanseData;
        }


        /// <summary>
        /// Checks if the Number of credits has reached the maximum allowed.
        /// Called from various places to check the status of the credits
        /// and act accordingly.
        /// When credit depleted, it set the ribbons and menus back to the BUY NOW state
        /// </summary>
        /// <param name="MinCreditsLeft">Mnimum credit to decide if the message box should be shown.</param>
        public static bool CheckCreditsAvaible(int MinCreditsLeft = 0, bool MustShowMessageBox = true)
        {
            // Credits equal to MinCreditsLeft count as depleted, so with the default 0 a balance
            // of 0 returns false.
            if (ActiveLicenseKey_and_Credits.CurrentLicenseKey_and_Credits.Credit_Left <= MinCreditsLeft)
            {
                // The toolbar may be null, so the ribbon is switched only when it exists; the
                // return value does not depend on it.
                if (Ribbon_ToolBar.AvtiveMapPrezToolbar != null)
                    Ribbon_ToolBar.AvtiveMapPrezToolbar.SetTrialExpiredMode(true, true);
                if (MustShowMessageBox)
                    MessageBox.Show("Warning!\n Number of credits depleted. \n Please purchase more credits to use MapPrez.", "Number of credits depleted", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Check if the ribbon is available. Credits remain here, so only the trial can have expired.
            if (Ribbon_ToolBar.AvtiveMapPrezToolbar != null)
                Ribbon_ToolBar.AvtiveMapPrezToolbar.SetTrialExpiredMode(Ribbon_ToolBar.AvtiveMapPrezToolbar.IsTrialExpired(), false);

            return true;
        }

        // Split the Product Fieldnames into set/series to get the prduct number
        public static int GetNumberOfCredits_from_ProductName(string ProductName)
        {
            // Any name matching neither form yields 0 credits.
            int NumberOfPurchachedCredits = 0;
            string Prefix = "MapPrez Credits (";

            // Multi License field name is in the form of "MapPrez Credits (xxx)"

            if (ProductName.IndexOf(Prefix) == 0)   // IndexOf = 0 means if the string startes with..
            {
                // Example: "MapPrez Credits (125)" gives "125)", then "125" once the closing
                // parenthesis is removed.
                string FieldRemain = ProductName.Substring(Prefix.Length);
                if (FieldRemain.EndsWith(")"))
                    FieldRemain = FieldRemain.Substring(0, FieldRemain.Length - 1);
                // Throws if the text between the parentheses is not an integer.
                NumberOfPurchachedCredits = Convert.ToInt32(FieldRemain);
            }
            else if (ProductName == "MapPrez for PowerPoint")
            {
                // The base product counts as 250 credits.
                NumberOfPurchachedCredits = 250;
            }
            return NumberOfPurchachedCredits;
        }
    }
}
