/*
 * Holds one process-wide license key and credit count, converts it to and from XML through
 * SaveLoad, and keeps that XML as an encrypted registry value named by ThisAddIn. Loading replaces
 * the whole static instance, so code holding the old reference keeps the old values.
 */
using System;
using System.Runtime.CompilerServices;

namespace MapPrez
{
    public class LicenseKey_and_Credits
    {
        /// <summary>
        /// Stays -1 until loaded or set. The options download compares it with the previous TC to
        /// decide whether to move it to a new TC.
        /// </summary>
        public int Credit_Left = -1;
        public String LicanseKeyString = String.Empty;
    }

    public class ActiveLicenseKey_and_Credits
    {
        public static LicenseKey_and_Credits CurrentLicenseKey_and_Credits = new LicenseKey_and_Credits();

        public static string SaveLicenseKey_and_CreditsToXML()
        {
            return SaveLoad.SaveToXMLData(CurrentLicenseKey_and_Credits);
        }

        public static void LoadLicenseKey_and_CreditsFromXML(string LicenseKey_and_CreditsInXML)
        {
            CurrentLicenseKey_and_Credits = (LicenseKey_and_Credits)SaveLoad.
                LoadFromXML(LicenseKey_and_CreditsInXML, CurrentLicenseKey_and_Credits.GetType());
        }

        /// <summary>
        /// Returns false and leaves the current instance as it was when the stored value is null or
        /// empty. Otherwise it parses the value and replaces CurrentLicenseKey_and_Credits.
        /// </summary>
        public static bool LoadLicenseKey_and_CreditsFromRegistry()
        {
            string strKey = SaveLoad.LoadFromRegistryWithEncryption(ThisAddIn.MapPrezRegistryLicenseKey_and_CreditsValueName);

            bool bRetVal = !string.IsNullOrEmpty(strKey);
            if (bRetVal)
            {
                LoadLicenseKey_and_CreditsFromXML(strKey);
            }

            return bRetVal;
        }

        public static bool SaveLicenseKey_and_CreditsToRegistry()
        {
            return SaveLoad.SaveToRegistryWithEncryption(SaveLicenseKey_and_CreditsToXML(),
                ThisAddIn.MapPrezRegistryLicenseKey_and_CreditsValueName);
        }
    }
}
