namespace MapPrez
{
    /// <summary>
    /// The Google Maps key in use, and the encryption of the stored settings and the used-keys file.
    /// </summary>
    public class GoogleAPIKeyManager
    {
        /// <summary>
        /// Values of GoogleAPIKey.Mode.
        /// </summary>
        public class ModeVal
        {
            /// <summary>
            /// The product's key, which LoadFromPELBETIXServer renews from the options file.
            /// </summary>
            public const int RegularAPIKey = 0;
        }

        /// <summary>
        /// The key set in mode 2, so the requests carry an empty key.
        /// </summary>
        public const string Do_not_use_a_key_GoogleAPIKey = "";

        public static GoogleAPIKey ActiveGoogleAPIKey = new GoogleAPIKey();

        public static byte[] Encrypt(string String_to_Crypt)
        {
            return CryptAndDecrypt.Encrypt(String_to_Crypt, LicenseKeyManager.KeyS, LicenseKeyManager.VectorS);
        }

        public static string Decrypt(byte[] BytesToDecrypt)
        {
            return CryptAndDecrypt.Decrypt(BytesToDecrypt, LicenseKeyManager.KeyS, LicenseKeyManager.VectorS);
        }
    }

    public class GoogleAPIKey
    {
        /// <summary>
        /// 0 the product's key, 1 your own signing key with client ID, 2 no key.
        /// </summary>
        public int Mode = GoogleAPIKeyManager.ModeVal.RegularAPIKey;
        public string GoogleAPI_Key = ActiveLicenseKey_and_CreditsOptions.CurrentLicenseKey_and_CreditsOptions.GAK;
        public string GoogleAPIClientID = string.Empty;

        public bool SaveToRegistry()
        {
            return SaveLoad.SaveToRegistryWithEncryption(SaveLoad.SaveToXMLData(this), ThisAddIn.MapPrezRegistryGoogleAPIKeyValueName);
        }

        /// <summary>
        /// Copies the stored values into this object. Nothing stored returns false and keeps the
        /// current values.
        /// </summary>
        public bool LoadFromRegistry()
        {
            string LoadedData = SaveLoad.LoadFromRegistryWithEncryption(ThisAddIn.MapPrezRegistryGoogleAPIKeyValueName);
            bool Success = !(string.IsNullOrEmpty(LoadedData));
            if (Success)
            {
                GoogleAPIKey Loaded = (GoogleAPIKey)SaveLoad.LoadFromXML(LoadedData, GetType());
                Mode = Loaded.Mode;
                GoogleAPI_Key = Loaded.GoogleAPI_Key;
                GoogleAPIClientID = Loaded.GoogleAPIClientID;
            }
            return Success;
        }
    }
}
