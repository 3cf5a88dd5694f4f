/*
 * Holds one shared Options instance and moves it between XML text and an encrypted registry value
 * through SaveLoad. Loading replaces CurrentOptions with a newly deserialized object, so
 * references taken before the load keep the old values.
 */
namespace MapPrez
{
    public class ActiveOptions
    {
        public static Options CurrentOptions = new Options();

        public static string SaveOptionsToXML()
        {
            return SaveLoad.SaveToXMLData(CurrentOptions);
        }

        public static void LoadOptionsFromXML(string OptionsInXML)
        {
            // The target type comes from CurrentOptions.GetType(), so CurrentOptions must be
            // non-null when this runs.
            CurrentOptions = (Options)SaveLoad.LoadFromXML(OptionsInXML, CurrentOptions.GetType());
        }

        public static bool LoadOptionsFromRegistry()
        {
            string LoadedData = SaveLoad.LoadFromRegistryWithEncryption(ThisAddIn.MapPrezRegistryOptionsValueName);
            // An empty result means nothing was stored, so CurrentOptions stays unchanged and
            // false is returned.
            bool Success = !(string.IsNullOrEmpty(LoadedData));
            if (Success)
            {
                LoadOptionsFromXML(LoadedData);
            }
            return Success;
        }

        public static bool SaveOptionsToRegistry()
        {
            return SaveLoad.SaveToRegistryWithEncryption(SaveOptionsToXML(), ThisAddIn.MapPrezRegistryOptionsValueName);
        }
    }
}
