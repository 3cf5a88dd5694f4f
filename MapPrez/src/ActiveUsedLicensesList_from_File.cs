/*
 * Keeps a static list of used license hashes and stores it in the file named by
 * UsedLicensesList_FileName, as XML encrypted through GoogleAPIKeyManager. Set the file name
 * before loading or saving. Loading replaces CurrentUsedLicensesList only when the file exists and
 * is not empty.
 */
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using System.IO;

namespace MapPrez
{
    public class ActiveUsedLicensesList_from_File
    {
        public static UsedLicensesList CurrentUsedLicensesList = new UsedLicensesList();
        public static string UsedLicensesList_FileName = string.Empty;

        public static string SaveUsedLicensesListToXML()
        {
            return SaveLoad.SaveToXMLData(CurrentUsedLicensesList);
        }

        public static void LoadUsedLicensesListFromXML(string UsedLicensesListInXML)
        {
            CurrentUsedLicensesList = (UsedLicensesList)SaveLoad.LoadFromXML(UsedLicensesListInXML, CurrentUsedLicensesList.GetType());
        }

        public static bool LoadUsedLicensesListFromFile()
        {
            // A missing or zero-length file returns false and keeps the current list. Decryption
            // and parse errors are not caught in this method.
            if (!File.Exists(UsedLicensesList_FileName)) return false;

            var EncryptData = System.IO.File.ReadAllBytes(UsedLicensesList_FileName);
            if (EncryptData.Length <= 0) return false;

            var XMLData = GoogleAPIKeyManager.Decrypt(EncryptData);
            LoadUsedLicensesListFromXML(XMLData);

            return true;
        }

        public static void SaveUsedLicensesListToFile()
        {
            var XMLData = SaveUsedLicensesListToXML();
            var EncryptData = GoogleAPIKeyManager.Encrypt(XMLData);
            // Overwrites the whole file with the encrypted XML of the current list.
            System.IO.File.WriteAllBytes(UsedLicensesList_FileName, EncryptData);
        }

    }
}
