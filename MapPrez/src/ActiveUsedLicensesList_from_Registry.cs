/*
 * Holds the same kind of used-license hash list as the file-based class, but stores it as an
 * encrypted registry value named by ThisAddIn.MapPrezRegistryUsedLicensesListValueName. The two
 * classes hold separate static lists, so a change to one is not seen by the other.
 */
using System.Runtime.CompilerServices;
using Microsoft.Win32;

namespace MapPrez
{
    public class ActiveUsedLicensesList_from_Registry
    {
        public static UsedLicensesList CurrentUsedLicensesList = new UsedLicensesList();

        public static string SaveUsedLicensesListToXML()
        {
            return SaveLoad.SaveToXMLData(CurrentUsedLicensesList);
        }

        public static void LoadUsedLicensesListFromXML(string UsedLicensesListInXML)
        {
            CurrentUsedLicensesList = (UsedLicensesList)SaveLoad.LoadFromXML(UsedLicensesListInXML, CurrentUsedLicensesList.GetType());
        }

        public static bool LoadUsedLicensesListFromRegistry()
        {
            // An empty or absent value leaves CurrentUsedLicensesList as it was and returns false.
            string strKey = SaveLoad.LoadFromRegistryWithEncryption(ThisAddIn.MapPrezRegistryUsedLicensesListValueName);

            bool bRetVal = !string.IsNullOrEmpty(strKey);
            if (bRetVal)
            {
                LoadUsedLicensesListFromXML(strKey);
            }

            return bRetVal;
        }

        public static bool SaveUsedLicensesListToRegistry()
        {
            return SaveLoad.SaveToRegistryWithEncryption(SaveUsedLicensesListToXML(), 
                ThisAddIn.MapPrezRegistryUsedLicensesListValueName);
        }
    }
}
