/*
 * Holds the user's map-text display settings and dialog flags, and keeps one shared
 * AdditionalOptions instance that is turned into XML and written to, or read back from, the
 * registry through SaveLoad. Loading from the registry goes through the XML loader, which swaps in
 * a new instance rather than editing the old one.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.ToolTips;
using GMap.NET.WindowsForms.Markers;

namespace MapPrez
{
    public class Options
    {
        //-----------------------------
        public bool Show_categorys_names;
        public bool Italic;
        public bool Bold;
        public bool Underline;
        public bool Shadow;
        public int Place_text_location;

        //-----------------------------
        public int TextShapeColorInt
        {
            // Packs TextShapeColor into one 32-bit ARGB int, so Color.Black gives -16777216
            // (0xFF000000); the setter rebuilds the colour from such an int, and both work on the
            // same field.
            get
            {
                return TextShapeColor.ToArgb();
            }
            set
            {
                TextShapeColor = Color.FromArgb(value);
            }
        }
        
        /// <summary>
        /// These starting values stand until something assigns the fields.
        /// </summary>
        public bool GroupShapes = true;
        public double TextShapeFontSize = 10.0;
        public Color TextShapeColor = Color.Black;

        //------------------------
        public DateTime TrialStartDate = DateTime.MinValue;
        //------------------------
        public bool DoNotShow_Tip_Use_the_left_MB_to_pan_around_the_map_and_the_right_MB;
        public bool DoNotShow_click_Refresh_Places_to_reset_their_locations;
        public bool DoNotShowYour_map_has_been_added_to_the_current_slide;
        public bool AutomaticallyCloseMapEditor_After_map_is_inserted;
        //------------------------

    }
   
    public class ActiveAdditionalOptions
    {
        //------------------
        public static AdditionalOptions CurrentAdditionalOptions = new AdditionalOptions();
        //------------------
        public static string SaveAdditionalOptionsToXML()
        {
            return SaveLoad.SaveToXMLData(CurrentAdditionalOptions);
        }
        //------------------
        public static void LoadAdditionalOptionsFromXML(string AdditionalOptionsInXML)
        {
            // GetType is called on the current instance, so it must not be null here; the
            // deserialized object replaces the static reference instead of updating the old one.
            CurrentAdditionalOptions = (AdditionalOptions)(SaveLoad.LoadFromXML(AdditionalOptionsInXML, CurrentAdditionalOptions.GetType()));
        }
        //------------------
        public static bool LoadAdditionalOptionsFromRegistry()
        {
            string AdditionalOptionsInXML = SaveLoad.LoadFromRegistryWithEncryption(ThisAddIn.MapPrezRegistryAdditionalOptionsValueName);
            // Any non-empty string counts as loaded; on an empty string the current instance is
            // kept and false is returned.
            bool IsAdditionalOptionsLoaded = (AdditionalOptionsInXML.Length > 0);
            //Load the Additional Options
            if (IsAdditionalOptionsLoaded)
            { 
                LoadAdditionalOptionsFromXML(AdditionalOptionsInXML);
            }
            return IsAdditionalOptionsLoaded;
        }     
        //------------------
        public static bool SaveAdditionalOptionsToRegistry()
        {           
            // Uses the same value name as the registry load, so a save followed by a load reads
            // back this XML.
            return SaveLoad.SaveToRegistryWithEncryption(ActiveAdditionalOptions.SaveAdditionalOptionsToXML(), ThisAddIn.MapPrezRegistryAdditionalOptionsValueName); 
        }
        //------------------
    }
    /// <summary>
    /// Carries only the flag kept by ActiveAdditionalOptions.
    /// </summary>
    public class AdditionalOptions
    {
        //------------------
        public bool IsOneMapInTrialModeInserted;
        //------------------
    }
   
}
