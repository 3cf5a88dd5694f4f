/*
 * Holds one point of interest: its coordinates, address, label, icon file and link, plus
 * references to the PowerPoint shapes and the GMap marker drawn for it. DefineIconsForm edits
 * DisplayText and IconFileName in place.
 */
using System;
using Microsoft.Office.Interop.PowerPoint;
using GMap.NET.WindowsForms;
using GMap.NET;

namespace MapPrez
{
    public class POI
    {
        public double Lat = 0;
        public double Long = 0;
        public int CategoryIndex = 0;
        public string AddressofPOI = String.Empty;
        public string DisplayText = string.Empty;
        public string IconFileName = string.Empty;
        public Shape AssociatedMapShape = null;
        public Shape AssociatedMapMarkerShape = null;
        public Shape AssociatedMapMarkerTextBoxShape = null;
        public Shape AssociatedGroup_of_Marker_Shape = null;
        public GMapMarker AssociatedMarker = null;
        /// <summary>
        /// GPoint is a struct, so these two start at its default value rather than null.
        /// </summary>
        public GPoint AssociatedGPoint;
        public GPoint AssociatedGroupGPoint;
        public float ScaleKoefGroupWidth = 0;
        public float ScaleKoefGroupHeight = 0;
        public int LinkType = -1;
        public string LinkText = string.Empty;
    }
}
