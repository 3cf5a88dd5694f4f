/*
 * Serializes objects to XML strings and back, and reads and writes string or binary values under
 * the ThisAddIn.MapPrezRegistryKey subkey of whichever hive MapPrezRegistryKey holds.
 * CheckAndSetMapPrezRegistryKey chooses that hive, so the save and load methods use the current
 * user hive until it has run. The encrypted pair stores bytes from GoogleAPIKeyManager, and
 * LoadFromRegistryWithEncryption casts what it reads to byte[], so it expects a value written by
 * SaveToRegistryWithEncryption.
 */
namespace MapPrez
{
	using System;
	using System.IO;
	using System.Text;
	using System.Xml.Serialization;

	public class SaveLoad
	{
        /// <summary>
        /// Starts as HKEY_CURRENT_USER; CheckAndSetMapPrezRegistryKey may switch it to
        /// HKEY_LOCAL_MACHINE.
        /// </summary>
        public static Microsoft.Win32.RegistryKey MapPrezRegistryKey = Microsoft.Win32.Registry.CurrentUser;

        public static void CheckAndSetMapPrezRegistryKey()
        {
            /* If this is a 2007-installed version, the add-in is registered under
             * HKEY_LOCAL_MACHINE and its Manifest value contains MapPrez.vsto.
             */
            bool Is2007Version = false;
            // The key is only read, so a user without write access to the machine hive passes too.
            using (Microsoft.Win32.RegistryKey MachineKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(ThisAddIn.MapPrezRegistryKey))
            if (MachineKey != null)
            {
                object Is2007Check = MachineKey.GetValue("Manifest");
                if (Is2007Check != null && Is2007Check is string)
                {
                    // Any Manifest string containing MapPrez.vsto, such as a path ending in it,
                    // counts as the machine-wide install; the search is case-sensitive.
                    if ((Is2007Check as string).IndexOf("MapPrez.vsto") != -1) Is2007Version = true;
                }
            }

            // Each call sets the hive again, so a later call that finds no matching Manifest moves
            // it back to HKEY_CURRENT_USER.
            if (Is2007Version)
            {
                MapPrezRegistryKey = Microsoft.Win32.Registry.LocalMachine;
            }
            else
            {
                MapPrezRegistryKey = Microsoft.Win32.Registry.CurrentUser;
            }
        }

        /// <summary>
        /// Checks if the 2007 MapPrez registry key exists (i.e. has ever been used); if so, disables it by setting LoadBehavior to 0
        /// </summary>
        public static void CheckDoubleMapPrezRegistryKey()
        {
            // The 2007 entry is disabled only when the current add-in key also exists under
            // HKEY_CURRENT_USER, so a lone 2007 registration keeps its LoadBehavior.
            using (Microsoft.Win32.RegistryKey CurrentKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ThisAddIn.MapPrezRegistryKey, true))
            using (Microsoft.Win32.RegistryKey Key2007 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ThisAddIn.MapPrezRegistryKey2007, true))
            if (CurrentKey != null)
            {
                if (Key2007 != null)
                {
                    Key2007.SetValue("LoadBehavior", 0, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
        }

        public static string SaveToXMLData(object ObjectToSerialize)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(ObjectToSerialize.GetType());
            StringBuilder stringBuilder = new StringBuilder();
            // Serialize writes into stringBuilder through this writer; because a StringWriter
            // reports UTF-16, the XML declaration names utf-16.
            StringWriter stringWriter = new StringWriter(stringBuilder, System.Globalization.CultureInfo.InvariantCulture);
            xmlSerializer.Serialize(stringWriter, ObjectToSerialize);
            return stringBuilder.ToString();
        }

        /// <summary>
        /// TypeToLoad must match the root element the XML was written from, otherwise Deserialize
        /// throws InvalidOperationException.
        /// </summary>
        public static object LoadFromXML(string XMLForDeserialization, Type TypeToLoad)
        {
            StringReader stringReader = new StringReader(XMLForDeserialization);
            XmlSerializer xmlSerializer = new XmlSerializer(TypeToLoad);
            return xmlSerializer.Deserialize(stringReader);
        }

        public static bool SaveToRegistry(string SValue, string RegValueName)
        {
            // Opened writable because SetValue follows; a missing subkey gives null, and the
            // method returns false without creating it.
            Microsoft.Win32.RegistryKey Key = MapPrezRegistryKey.OpenSubKey(ThisAddIn.MapPrezRegistryKey, true);
            bool bResult = false;

            if (Key != null)
            {
                Key.SetValue(RegValueName, SValue, Microsoft.Win32.RegistryValueKind.String);
                Key.Close();
                bResult = true;
            }

            return bResult;
        }

        public static string LoadFromRegistry(string RegValueName)
        {
            Microsoft.Win32.RegistryKey Key = MapPrezRegistryKey.OpenSubKey(ThisAddIn.MapPrezRegistryKey, true);
            object objectValue = Key.GetValue(RegValueName);
            Key.Close();
            // A missing value and a non-string kind such as a DWORD both come back as an empty
            // string, the same as a stored empty string.
            if (objectValue == null) return string.Empty;
            if (!(objectValue is string)) return string.Empty;

            return objectValue as string;
        }

        public static bool SaveToRegistryWithEncryption (string SValue, string RegValueName)
        {
            Microsoft.Win32.RegistryKey Key = MapPrezRegistryKey.OpenSubKey(ThisAddIn.MapPrezRegistryKey, true);
            bool bResult = false;

            if (Key != null)
            {
                byte[] EncryptedValue = MapPrez.GoogleAPIKeyManager.Encrypt(SValue);
                // Stored as REG_BINARY so the load side can cast the value straight back to
                // byte[].
                Key.SetValue(RegValueName, EncryptedValue, Microsoft.Win32.RegistryValueKind.Binary);
                Key.Close();
                bResult = true;
            }

            return bResult;
        }

        public static string LoadFromRegistryWithEncryption(string RegValueName)
        {
            Microsoft.Win32.RegistryKey Key = MapPrezRegistryKey.OpenSubKey(ThisAddIn.MapPrezRegistryKey, true);
            object ObjectValue = Key.GetValue(RegValueName);
            Key.Close();

            string DecryptedValue = string.Empty;

            // An absent value yields an empty string, which LoadOptionsFromRegistry treats as
            // nothing stored.
            if (ObjectValue != null)
            {
                byte[] Binary = (Byte[])ObjectValue;
                DecryptedValue = MapPrez.GoogleAPIKeyManager.Decrypt(Binary);
            }
            else { return string.Empty; }
            return DecryptedValue;
        }
	}
}
