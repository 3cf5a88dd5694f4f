using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using Microsoft.Office.Core;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace MapPrez
{
    /// <summary>
    /// The map editor shown in a custom task pane: a map of one of Utils.MapTypes with its places,
    /// and the insertion of the map picture and the places' icons and labels on the current slide.
    /// On a slide each place keeps: AssociatedGPoint, its pixel on the map picture's image;
    /// AssociatedGroupGPoint, the width and height of that image in pixels; ScaleKoefGroupWidth and
    /// ScaleKoefGroupHeight, the points per image pixel when it was inserted (its icon's scale).
    /// </summary>
    public partial class GMapUserControl : UserControl
    {
        #region Common Fields
        /// <summary>
        /// The places of the open editor and those of the maps inserted before, which keep their
        /// shapes so Refresh, Delete points and Define icons still reach them.
        /// </summary>
        public static List<POI> POIs = new List<POI>();
        public static List<string> CategoryNames = new List<string>();
        /// <summary>Icon file of each category that has one, by category name.</summary>
        public static Dictionary<string, string> CategoryIcons = new Dictionary<string, string>();

        /// <summary>Every shape of a place on a slide has a name that starts with this.</summary>
        public const string PlaceShapeNamePrefix = "MapPrez Place ";
        public const string MapShapeNamePrefix = "MapPrez Map ";
        public const string NoCategoryName = "(no category)";
        /// <summary>Icons larger than this (in pixels) are shrunk on the map.</summary>
        public const int MaxIconSize = 32;

        private static readonly GMapProvider[] MapTypeProviders = new GMapProvider[] { GMapProviders.GoogleMap, GMapProviders.GoogleSatelliteMap, GMapProviders.GoogleLabelsMap, GMapProviders.GoogleTerrainMap, GMapProviders.GoogleHybridMap };

        private readonly GMapOverlay POIsOverlay = new GMapOverlay("POIs");
        private POI POISelectedviaMouse;
        private PointLatLng MouseClickedLatLng;
        #endregion

        #region Constructor
        /// <summary>
        /// MapTypeIndex is a position in Utils.MapTypes.
        /// </summary>
        public GMapUserControl(int MapTypeIndex)
        {
            InitializeComponent();

            // Places that were never inserted belong to an editor that was closed.
            POIs.RemoveAll(p => p.AssociatedMapShape == null);

            GMapProvider.WebProxy = ActiveConnectionSettings.NeedSetProxy() ? ActiveConnectionSettings.GetWebProxy() : null;
            MainMap.MapProvider = MapTypeProviders[MapTypeIndex];
            MainMap.Position = new PointLatLng(39.5, -98.35);
            MainMap.Zoom = 4;
            MainMap.Overlays.Add(POIsOverlay);
            MainMap.OnMarkerClick += new MarkerClick(MainMap_OnMarkerClick);
            MainMap.MouseClick += new MouseEventHandler(MainMap_MouseClick);

            SetCategorysToListBox(CategoryIcons);

            // Loading the icon list also lets the places file name its icons (EditPOIIconsForm.
            // GetFullPath_to_IconFileName).
            using (EditPOIIconsForm EditPOIIconsForm = new EditPOIIconsForm())
                EditPOIIconsForm.LoadPreInstalledPOIIcons();
            ChangeIconMenuItem.DropDownItems.Clear();
            foreach (string IconFileName in EditPOIIconsForm.POIIconsFileNames)
            {
                try
                {
                    AddIconMenuItem(Path.GetFileNameWithoutExtension(IconFileName), LoadIcon(IconFileName), IconFileName);
                }
                catch { }
            }
        }
        #endregion

        #region Places
        /// <summary>
        /// Geocodes the address and adds the place and its marker, in the category selected in
        /// the list. Returns false, adding nothing, when one more place would
        /// cost more credits than are left or the address is not found.
        /// </summary>
        public bool AddPOI(string Address, string Title, string IconFileName, string CategoryName, int LinkType, string LinkText)
        {
            if (!CheckCreditsForOneMorePOI(false))
                return false;

            GeoCodingResultItem GeoCodingResult;
            try
            {
                GeoCodingResult = GeoCoding.GetLatLong(Address);
            }
            catch (Exception)
            {
                return false;
            }
            if (GeoCodingResult.StatusCode != GeoCoding.GeoCodingStatusSuccess)
                return false;

            POI NewPOI = new POI();
            NewPOI.Lat = GeoCodingResult.Lat;
            NewPOI.Long = GeoCodingResult.Long;
            NewPOI.AddressofPOI = Address;
            NewPOI.DisplayText = Title;
            NewPOI.LinkType = LinkType;
            NewPOI.LinkText = LinkText;
            NewPOI.CategoryIndex = CategoriesListBox.SelectedIndex - 1;

            // A place given no icon of its own takes its category's icon.
            string CategoryIcon;
            if ((string.IsNullOrEmpty(IconFileName) || IconFileName == ThisAddIn.DefaultMarkerFileName)
                && NewPOI.CategoryIndex >= 0 && CategoryIcons.TryGetValue(CategoryNames[NewPOI.CategoryIndex], out CategoryIcon))
                IconFileName = CategoryIcon;
            NewPOI.IconFileName = File.Exists(IconFileName) ? IconFileName : ThisAddIn.DefaultMarkerFileName;

            PointLatLng Position = new PointLatLng(NewPOI.Lat, NewPOI.Long);
            NewPOI.AssociatedMarker = new GMarkerGoogle(Position, LoadIcon(NewPOI.IconFileName));
            NewPOI.AssociatedMarker.ToolTipText = Title;
            NewPOI.AssociatedMarker.Tag = NewPOI;
            POIsOverlay.Markers.Add(NewPOI.AssociatedMarker);
            POIs.Add(NewPOI);
            return true;
        }

        /// <summary>
        /// The ribbon's rule for a map (it passes MC - 1): the credits left must cover the map
        /// with one more place.
        /// </summary>
        public bool CheckCreditsForOneMorePOI(bool MustShowMessageBox)
        {
            return LicenseKeyManager.CheckCreditsAvaible(GetExpectedCredits() + ActiveLicenseKey_and_CreditsOptions.CurrentLicenseKey_and_CreditsOptions.PC - 1, MustShowMessageBox);
        }

        /// <summary>
        /// Credits inserting the map now would spend: MC for the map and PC for each place.
        /// </summary>
        public int GetExpectedCredits()
        {
            LicenseKey_and_CreditsOptions CreditsOptions = ActiveLicenseKey_and_CreditsOptions.CurrentLicenseKey_and_CreditsOptions;
            return CreditsOptions.MC + CreditsOptions.PC * GetOwnPOIs().Count;
        }

        /// <summary>The places of this editor, in the order they were added.</summary>
        private List<POI> GetOwnPOIs()
        {
            return POIs.Where(p => p.AssociatedMarker != null && p.AssociatedMarker.Overlay == POIsOverlay).ToList();
        }

        public void ClearAllPOIs()
        {
            foreach (POI p in GetOwnPOIs())
                DeletePOI(p);
        }

        private void DeletePOI(POI POI)
        {
            POIsOverlay.Markers.Remove(POI.AssociatedMarker);
            POIs.Remove(POI);
        }

        /// <summary>
        /// Shows CategoryNames after Groups_of_POI_Form changed them; GroupIcons holds the icon of
        /// each category that has one. The list box still holds the former names, by which the
        /// places find their new category index.
        /// </summary>
        public void SetCategorysToListBox(Dictionary<string, string> GroupIcons)
        {
            foreach (POI p in POIs)
                if (p.CategoryIndex >= 0 && p.CategoryIndex + 1 < CategoriesListBox.Items.Count)
                    p.CategoryIndex = CategoryNames.IndexOf(CategoriesListBox.Items[p.CategoryIndex + 1] as string);

            CategoryIcons = GroupIcons.Where(kv => CategoryNames.Contains(kv.Key)).ToDictionary(kv => kv.Key, kv => kv.Value);

            string SelectedName = CategoriesListBox.SelectedItem as string;
            CategoriesListBox.Items.Clear();
            CategoriesListBox.Items.Add(NoCategoryName);
            CategoriesListBox.Items.AddRange(CategoryNames.ToArray());
            CategoriesListBox.SelectedIndex = Math.Max(0, CategoryNames.IndexOf(SelectedName) + 1);
        }

        /// <summary>
        /// Called back by LinkOfPOIForm, which has set the place's LinkType and LinkText. An
        /// inserted place's icon on the slide takes the new link too.
        /// </summary>
        public void SetLinkOfPOI(POI POI)
        {
            if (POI.AssociatedMapMarkerShape != null)
                SetLinkToShape(POI.AssociatedMapMarkerShape, POI);
        }

        /// <summary>
        /// The icon as the map shows it: its own size, shrunk to MaxIconSize when larger.
        /// </summary>
        private static Bitmap LoadIcon(string IconFileName)
        {
            using (Image Icon = Image.FromFile(IconFileName))
            {
                float k = Math.Min(1f, (float)MaxIconSize / Math.Max(Icon.Width, Icon.Height));
                return new Bitmap(Icon, Math.Max(1, (int)(Icon.Width * k)), Math.Max(1, (int)(Icon.Height * k)));
            }
        }

        private static string GetLabelText(POI POI)
        {
            if (ActiveOptions.CurrentOptions.Show_categorys_names && POI.CategoryIndex >= 0 && POI.CategoryIndex < CategoryNames.Count)
                return POI.DisplayText + " (" + CategoryNames[POI.CategoryIndex] + ")";
            return POI.DisplayText;
        }
        #endregion

        #region Forms
        public void ShowAddPOIForm(string Address)
        {
            AddPOIForm AddPOIForm = new AddPOIForm(this, Address);
            string CategoryIcon;
            if (CategoriesListBox.SelectedIndex > 0 && CategoryIcons.TryGetValue(CategoriesListBox.SelectedItem as string, out CategoryIcon))
                AddPOIForm.SetPOIIcon(CategoryIcon);
            AddPOIForm.ShowDialog();
        }

        public void ShowDefineIconsForm()
        {
            DefineIconsForm DefineIconsForm = new DefineIconsForm();
            DefineIconsForm.AssoteatedGMapUserControlForm = this;
            DefineIconsForm.ShowDialog();
        }

        public void ShowSelectIconForm()
        {
            EditPOIIconsForm EditPOIIconsForm = new EditPOIIconsForm();
            EditPOIIconsForm.AssoteatedGMapUserControlForm = this;
            EditPOIIconsForm.ShowDialog();
        }

        public void ShowDefineCategories()
        {
            Groups_of_POI_Form Groups_of_POI_Form = new Groups_of_POI_Form();
            Groups_of_POI_Form.AssoteatedGMapUserControlForm = this;
            Groups_of_POI_Form.GroupIcons = new Dictionary<string, string>(CategoryIcons);
            Groups_of_POI_Form.ShowDialog();
        }

        /// <summary>
        /// The markers, and the places on the slides, follow the texts and icons DefineIconsForm
        /// has set.
        /// </summary>
        public void UpdateAfterDefineIcons()
        {
            foreach (POI p in GetOwnPOIs())
            {
                (p.AssociatedMarker as GMarkerGoogle).Bitmap = LoadIcon(p.IconFileName);
                p.AssociatedMarker.ToolTipText = p.DisplayText;
            }
            MainMap.Invalidate();
            Update_in_Powerpoint_AfterDefineIcons();
        }

        /// <summary>
        /// The map tiles are fetched again, with the key now set.
        /// </summary>
        public void RefreshGoogleApiKey()
        {
            MainMap.ReloadMap();
        }

        /// <summary>
        /// Called back by EditPOIIconsForm: the icon menu of the places shows its icons.
        /// </summary>
        public void SetToolStripMenuImages(ListView POIIconsListView, ImageList POIIconsImageList)
        {
            ChangeIconMenuItem.DropDownItems.Clear();
            foreach (ListViewItem Item in POIIconsListView.Items)
                if (Item.ImageIndex >= 0 && Item.ImageIndex < POIIconsImageList.Images.Count)
                    AddIconMenuItem(Item.Text, POIIconsImageList.Images[Item.ImageIndex], Item.ToolTipText);
        }

        private void AddIconMenuItem(string Text, Image Icon, string IconFileName)
        {
            ToolStripMenuItem Item = new ToolStripMenuItem(Text, Icon, new EventHandler(IconMenuItem_Click));
            Item.Tag = IconFileName;
            ChangeIconMenuItem.DropDownItems.Add(Item);
        }
        #endregion

        #region Files
        /// <summary>
        /// Writes the places as the rows LoadPOIfromCSVForm reads: address, icon (the category
        /// column), title and link.
        /// </summary>
        public void SavePlacesToFile()
        {
            SaveFileDialog SaveFileDialog = new SaveFileDialog();
            SaveFileDialog.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
            SaveFileDialog.DefaultExt = "csv";
            SaveFileDialog.FileName = "MapPrez Places.csv";
            if (SaveFileDialog.ShowDialog() != DialogResult.OK)
                return;

            List<string> Lines = new List<string>();
            foreach (POI p in GetOwnPOIs())
            {
                // An icon of the icon list is written by its name, any other by its path.
                string IconName = Path.GetFileNameWithoutExtension(p.IconFileName);
                if (EditPOIIconsForm.GetFullPath_to_IconFileName(IconName) != p.IconFileName)
                    IconName = p.IconFileName;
                Lines.Add(ToCSVField(p.AddressofPOI) + Utils.CSVSeparatorChar + ToCSVField(IconName) + Utils.CSVSeparatorChar
                    + ToCSVField(p.DisplayText) + Utils.CSVSeparatorChar + GetLinkForCSV(p));
            }
            File.WriteAllLines(SaveFileDialog.FileName, Lines.ToArray());
        }

        private static string ToCSVField(string Text)
        {
            return Text.Replace(Utils.CSVSeparatorChar, Utils.CSVSeparatorReplaceChar);
        }

        /// <summary>
        /// The link in the words LoadPOIfromCSVForm recognizes; the link is the last column, whose
        /// commas the reader joins again.
        /// </summary>
        private static string GetLinkForCSV(POI POI)
        {
            if (POI.LinkType == 0 || POI.LinkType == 1 || POI.LinkType == 3)
                return POI.LinkText;
            if (POI.LinkType == 2)
            {
                int Position = 0;
                foreach (object SlideShowObject in Globals.ThisAddIn.Application.ActivePresentation.SlideShowSettings.NamedSlideShows)
                    if (SlideShowObject is PowerPoint.NamedSlideShow)
                    {
                        Position++;
                        if ((SlideShowObject as PowerPoint.NamedSlideShow).Name == POI.LinkText)
                            return "custom show " + Position;
                    }
            }
            return string.Empty;
        }

        /// <summary>
        /// Writes the places as an Excel 2003 XML sheet to the chosen file and hands it to the
        /// desktop, which opens it in Excel.
        /// </summary>
        public void ExportToExcel()
        {
            SaveFileDialog SaveFileDialog = new SaveFileDialog();
            SaveFileDialog.Filter = "Excel files (*.xls)|*.xls|All files (*.*)|*.*";
            SaveFileDialog.DefaultExt = "xls";
            SaveFileDialog.FileName = "MapPrez Places.xls";
            if (SaveFileDialog.ShowDialog() != DialogResult.OK)
                return;
            string FileName = SaveFileDialog.FileName;

            XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
            XElement Table = new XElement(ss + "Table", ExcelRow(ss, "Address", "Title", "Category", "Icon", "Link", "Latitude", "Longitude"));
            foreach (POI p in GetOwnPOIs())
                Table.Add(ExcelRow(ss, p.AddressofPOI, p.DisplayText, p.CategoryIndex >= 0 && p.CategoryIndex < CategoryNames.Count ? CategoryNames[p.CategoryIndex] : string.Empty,
                    Path.GetFileNameWithoutExtension(p.IconFileName), p.LinkText, p.Lat, p.Long));
            new XDocument(new XProcessingInstruction("mso-application", "progid=\"Excel.Sheet\""),
                new XElement(ss + "Workbook", new XAttribute(XNamespace.Xmlns + "ss", ss.NamespaceName), new XAttribute("xmlns", ss.NamespaceName),
                    new XElement(ss + "Worksheet", new XAttribute(ss + "Name", "Places"), Table))).Save(FileName);

            Help.OpenURLinDefaultBrowser(FileName);
        }

        private static XElement ExcelRow(XNamespace ss, params object[] Values)
        {
            return new XElement(ss + "Row", Values.Select(v => new XElement(ss + "Cell", new XElement(ss + "Data",
                new XAttribute(ss + "Type", v is double ? "Number" : "String"), Convert.ToString(v, CultureInfo.InvariantCulture)))));
        }
        #endregion

        #region Insert
        /// <summary>
        /// Puts the map and its places on the current slide and spends the credits. Too few
        /// credits open the licence dialog instead.
        /// </summary>
        public void InsertMap()
        {
            int ExpectedCredits = GetExpectedCredits();
            if (!LicenseKeyManager.CheckCreditsAvaible(ExpectedCredits - 1, true))
            {
                LicenseManagment LicenseManagment = new LicenseManagment();
                LicenseManagment.ShowDialog();
                return;
            }

            PowerPoint.Slide Slide = (PowerPoint.Slide)Globals.ThisAddIn.Application.ActiveWindow.View.Slide;
            PowerPoint.PageSetup PageSetup = Globals.ThisAddIn.Application.ActivePresentation.PageSetup;
            List<POI> Places = GetOwnPOIs();

            // The picture is taken without the markers: each place gets its own shapes.
            string MapFileName = Path.Combine(Path.GetTempPath(), "MapPrez_" + Guid.NewGuid().ToString("N") + ".png");
            int MapWidth, MapHeight;
            foreach (POI p in Places) p.AssociatedMarker.IsVisible = false;
            using (Image MapImage = MainMap.ToImage())
            {
                MapImage.Save(MapFileName, ImageFormat.Png);
                MapWidth = MapImage.Width;
                MapHeight = MapImage.Height;
            }
            foreach (POI p in Places) p.AssociatedMarker.IsVisible = true;

            // 0.75 points per pixel (96 dpi), less when the map would not fit on the slide.
            float k = Math.Min(0.75f, Math.Min(PageSetup.SlideWidth / MapWidth, PageSetup.SlideHeight / MapHeight));
            PowerPoint.Shape MapShape = Slide.Shapes.AddPicture(MapFileName, MsoTriState.msoFalse, MsoTriState.msoTrue,
                (PageSetup.SlideWidth - MapWidth * k) / 2, (PageSetup.SlideHeight - MapHeight * k) / 2, MapWidth * k, MapHeight * k);
            MapShape.Name = MapShapeNamePrefix + MapShape.Id;
            File.Delete(MapFileName);

            foreach (POI p in Places)
            {
                p.AssociatedMapShape = MapShape;
                p.AssociatedGPoint = MainMap.FromLatLngToLocal(new PointLatLng(p.Lat, p.Long));
                p.AssociatedGroupGPoint = new GPoint(MapWidth, MapHeight);
                p.ScaleKoefGroupWidth = k;
                p.ScaleKoefGroupHeight = k;
            }
            PutPOIsOnSlide(Slide, Places);

            ActiveLicenseKey_and_Credits.CurrentLicenseKey_and_Credits.Credit_Left -= ExpectedCredits;
            ActiveLicenseKey_and_Credits.SaveLicenseKey_and_CreditsToRegistry();
            if (string.IsNullOrEmpty(ActiveLicenseKey_and_Credits.CurrentLicenseKey_and_Credits.LicanseKeyString))
            {
                ActiveAdditionalOptions.CurrentAdditionalOptions.IsOneMapInTrialModeInserted = true;
                ActiveAdditionalOptions.SaveAdditionalOptionsToRegistry();
            }
            // The ribbon shows "Low Credits" once none are left.
            LicenseKeyManager.CheckCreditsAvaible(0, false);

            if (!ActiveOptions.CurrentOptions.DoNotShowYour_map_has_been_added_to_the_current_slide)
            {
                ConfirmationCloseAfterMapIsInsertedForm ConfirmationForm = new ConfirmationCloseAfterMapIsInsertedForm();
                ConfirmationForm.ShowDialog();
            }
            if (ActiveOptions.CurrentOptions.AutomaticallyCloseMapEditor_After_map_is_inserted)
            {
                Microsoft.Office.Tools.CustomTaskPane Pane = Globals.ThisAddIn.CustomTaskPanes.FirstOrDefault(ct => ct.Control == this);
                if (Pane != null)
                    Pane.Visible = false;
            }
            if (!ActiveOptions.CurrentOptions.DoNotShow_click_Refresh_Places_to_reset_their_locations)
            {
                Tip_click_Refresh_Places_to_reset_their_locations_Form TipForm = new Tip_click_Refresh_Places_to_reset_their_locations_Form();
                TipForm.ShowDialog();
            }
        }

        /// <summary>
        /// Adds the icon and label of each place on its map picture (AssociatedMapShape, where it
        /// stands now), styled by the options, with the link as the icon's click action, and groups
        /// them: the places of a category in one group, any other place's icon and label in one.
        /// </summary>
        private static void PutPOIsOnSlide(PowerPoint.Slide Slide, List<POI> Places)
        {
            foreach (POI p in Places)
            {
                Size IconSize;
                using (Bitmap Icon = LoadIcon(p.IconFileName))
                    IconSize = Icon.Size;
                float Width = IconSize.Width * p.ScaleKoefGroupWidth, Height = IconSize.Height * p.ScaleKoefGroupHeight;
                PointF Point = GetPOIPointOnSlide(p);
                // As on the map, the icon's bottom centre stands on the place.
                PowerPoint.Shape Marker = Slide.Shapes.AddPicture(p.IconFileName, MsoTriState.msoFalse, MsoTriState.msoTrue, Point.X - Width / 2, Point.Y - Height, Width, Height);
                Marker.Name = PlaceShapeNamePrefix + "Icon " + Marker.Id;
                SetLinkToShape(Marker, p);

                PowerPoint.Shape TextBox = Slide.Shapes.AddTextbox(MsoTextOrientation.msoTextOrientationHorizontal, 0, 0, 100, 20);
                TextBox.Name = PlaceShapeNamePrefix + "Text " + TextBox.Id;
                SetLabel(TextBox, Marker, GetLabelText(p));

                p.AssociatedMapMarkerShape = Marker;
                p.AssociatedMapMarkerTextBoxShape = TextBox;
                p.AssociatedGroup_of_Marker_Shape = null;
            }

            if (!ActiveOptions.CurrentOptions.GroupShapes)
                return;
            foreach (IGrouping<int, POI> Group in Places.GroupBy(p => p.CategoryIndex >= 0 && p.CategoryIndex < CategoryNames.Count ? p.CategoryIndex : -1 - Places.IndexOf(p)))
            {
                List<string> Names = new List<string>();
                foreach (POI p in Group)
                {
                    Names.Add(p.AssociatedMapMarkerShape.Name);
                    Names.Add(p.AssociatedMapMarkerTextBoxShape.Name);
                }
                PowerPoint.Shape GroupShape = Slide.Shapes.Range(Names.ToArray()).Group();
                GroupShape.Name = PlaceShapeNamePrefix + "Group " + GroupShape.Id;
                foreach (POI p in Group)
                    p.AssociatedGroup_of_Marker_Shape = GroupShape;
            }
        }

        /// <summary>The place's point on the slide, from where its map picture stands now.</summary>
        private static PointF GetPOIPointOnSlide(POI POI)
        {
            PowerPoint.Shape Map = POI.AssociatedMapShape;
            return new PointF(Map.Left + POI.AssociatedGPoint.X * Map.Width / POI.AssociatedGroupGPoint.X,
                Map.Top + POI.AssociatedGPoint.Y * Map.Height / POI.AssociatedGroupGPoint.Y);
        }

        /// <summary>
        /// Writes the label and sets its font, colour and style from the options, its size to the
        /// text, and its place beside the icon (Place_text_location: 0 below, 1 above, 2 left,
        /// 3 right).
        /// </summary>
        private static void SetLabel(PowerPoint.Shape TextBox, PowerPoint.Shape Marker, string Text)
        {
            Options Options = ActiveOptions.CurrentOptions;
            TextBox.TextFrame.WordWrap = MsoTriState.msoFalse;
            TextBox.TextFrame.AutoSize = PowerPoint.PpAutoSize.ppAutoSizeShapeToFitText;
            TextBox.TextFrame.TextRange.Text = Text;
            PowerPoint.Font Font = TextBox.TextFrame.TextRange.Font;
            Font.Size = (float)Options.TextShapeFontSize;
            Font.Color.RGB = Options.TextShapeColor.R + Options.TextShapeColor.G * 256 + Options.TextShapeColor.B * 65536;
            Font.Bold = Options.Bold ? MsoTriState.msoTrue : MsoTriState.msoFalse;
            Font.Italic = Options.Italic ? MsoTriState.msoTrue : MsoTriState.msoFalse;
            Font.Underline = Options.Underline ? MsoTriState.msoTrue : MsoTriState.msoFalse;
            Font.Shadow = Options.Shadow ? MsoTriState.msoTrue : MsoTriState.msoFalse;
            // The text box's inner margins: 7.2 points left and right, 3.6 above and below.
            TextBox.Width = TextBox.TextFrame.TextRange.BoundWidth + 14.4f;
            TextBox.Height = TextBox.TextFrame.TextRange.BoundHeight + 7.2f;

            float CenterX = Marker.Left + (Marker.Width - TextBox.Width) / 2, CenterY = Marker.Top + (Marker.Height - TextBox.Height) / 2;
            switch (Options.Place_text_location)
            {
                case 1: TextBox.Left = CenterX; TextBox.Top = Marker.Top - TextBox.Height; break;
                case 2: TextBox.Left = Marker.Left - TextBox.Width; TextBox.Top = CenterY; break;
                case 3: TextBox.Left = Marker.Left + Marker.Width; TextBox.Top = CenterY; break;
                default: TextBox.Left = CenterX; TextBox.Top = Marker.Top + Marker.Height; break;
            }
        }

        /// <summary>
        /// The place's link as the shape's click action (LinkType 0 slide, 1 first/next/previous/
        /// last slide, 2 custom show, 3 web address, -1 none).
        /// </summary>
        private static void SetLinkToShape(PowerPoint.Shape Shape, POI POI)
        {
            PowerPoint.ActionSetting ActionSetting = Shape.ActionSettings[PowerPoint.PpMouseActivation.ppMouseClick];
            switch (POI.LinkType)
            {
                case 0:
                    ActionSetting.Action = PowerPoint.PpActionType.ppActionHyperlink;
                    ActionSetting.Hyperlink.SubAddress = POI.LinkText;
                    foreach (object SlideObject in Globals.ThisAddIn.Application.ActivePresentation.Slides)
                        if (SlideObject is PowerPoint.Slide && (SlideObject as PowerPoint.Slide).Name == POI.LinkText)
                        {
                            PowerPoint.Slide LinkedSlide = SlideObject as PowerPoint.Slide;
                            ActionSetting.Hyperlink.SubAddress = LinkedSlide.SlideID + "," + LinkedSlide.SlideIndex + "," + LinkedSlide.Name;
                            break;
                        }
                    break;
                case 1:
                    PowerPoint.PpActionType[] SpecialActions = new PowerPoint.PpActionType[] { PowerPoint.PpActionType.ppActionFirstSlide, PowerPoint.PpActionType.ppActionNextSlide, PowerPoint.PpActionType.ppActionPreviousSlide, PowerPoint.PpActionType.ppActionLastSlide };
                    int Index = Array.IndexOf(LinkOfPOIForm.Special_internal_link_Names, POI.LinkText);
                    ActionSetting.Action = Index >= 0 ? SpecialActions[Index] : PowerPoint.PpActionType.ppActionNone;
                    break;
                case 2:
                    ActionSetting.Action = PowerPoint.PpActionType.ppActionNamedSlideShow;
                    ActionSetting.SlideShowName = POI.LinkText;
                    break;
                case 3:
                    ActionSetting.Action = PowerPoint.PpActionType.ppActionHyperlink;
                    ActionSetting.Hyperlink.Address = POI.LinkText;
                    break;
                default:
                    ActionSetting.Action = PowerPoint.PpActionType.ppActionNone;
                    break;
            }
        }
        #endregion

        #region Places on the slides
        /// <summary>
        /// Moves each inserted place's icon and label back onto its point of the map picture,
        /// after the picture was moved or resized.
        /// </summary>
        public static void RefreshPOIs()
        {
            foreach (POI p in POIs)
            {
                if (p.AssociatedMapShape == null || p.AssociatedMapMarkerShape == null)
                    continue;
                try
                {
                    PointF Point = GetPOIPointOnSlide(p);
                    PowerPoint.Shape Marker = p.AssociatedMapMarkerShape, TextBox = p.AssociatedMapMarkerTextBoxShape;
                    float dx = Point.X - (Marker.Left + Marker.Width / 2), dy = Point.Y - (Marker.Top + Marker.Height);
                    Marker.Left += dx;
                    Marker.Top += dy;
                    TextBox.Left += dx;
                    TextBox.Top += dy;
                }
                catch (Exception)
                {
                    // The shapes were deleted from the presentation.
                }
            }
        }

        /// <summary>
        /// Deletes the shapes of places on the current slide, and forgets the places they showed.
        /// </summary>
        public static void ClearAllPOIsinCurrentPowerPointSlide()
        {
            PowerPoint.Slide Slide = (PowerPoint.Slide)Globals.ThisAddIn.Application.ActiveWindow.View.Slide;
            List<PowerPoint.Shape> PlaceShapes = new List<PowerPoint.Shape>();
            foreach (PowerPoint.Shape Shape in Slide.Shapes)
                if (Shape.Name.StartsWith(PlaceShapeNamePrefix))
                    PlaceShapes.Add(Shape);
            foreach (PowerPoint.Shape Shape in PlaceShapes)
                Shape.Delete();
            POIs.RemoveAll(p => PlaceShapes.Contains(p.AssociatedMapMarkerShape) || PlaceShapes.Contains(p.AssociatedGroup_of_Marker_Shape));
        }

        /// <summary>
        /// The inserted places take the texts and icons DefineIconsForm has set: the places of
        /// each map picture are put on its slide again.
        /// </summary>
        public static void Update_in_Powerpoint_AfterDefineIcons()
        {
            foreach (IGrouping<PowerPoint.Shape, POI> MapPlaces in POIs.Where(p => p.AssociatedMapShape != null && p.AssociatedMapMarkerShape != null).GroupBy(p => p.AssociatedMapShape).ToList())
            {
                PowerPoint.Slide Slide = FindSlideOfShape(MapPlaces.Key);
                if (Slide == null)
                    continue;
                List<PowerPoint.Shape> Deleted = new List<PowerPoint.Shape>();
                foreach (POI p in MapPlaces)
                    foreach (PowerPoint.Shape Shape in p.AssociatedGroup_of_Marker_Shape != null ? new PowerPoint.Shape[] { p.AssociatedGroup_of_Marker_Shape } : new PowerPoint.Shape[] { p.AssociatedMapMarkerShape, p.AssociatedMapMarkerTextBoxShape })
                        if (!Deleted.Contains(Shape))
                        {
                            Shape.Delete();
                            Deleted.Add(Shape);
                        }
                PutPOIsOnSlide(Slide, MapPlaces.ToList());
            }
        }

        /// <summary>The slide the shape stands on, or null when it was deleted.</summary>
        private static PowerPoint.Slide FindSlideOfShape(PowerPoint.Shape Shape)
        {
            foreach (object SlideObject in Globals.ThisAddIn.Application.ActivePresentation.Slides)
                if (SlideObject is PowerPoint.Slide)
                    foreach (PowerPoint.Shape SlideShape in (SlideObject as PowerPoint.Slide).Shapes)
                        if (SlideShape == Shape)
                            return SlideObject as PowerPoint.Slide;
            return null;
        }
        #endregion

        #region User interface response
        private void AddPOIButton_Click(object sender, EventArgs e)
        {
            ShowAddPOIForm(string.Empty);
        }

        private void LoadPOIsButton_Click(object sender, EventArgs e)
        {
            LoadPOIfromCSVForm LoadPOIfromCSVForm = new LoadPOIfromCSVForm();
            LoadPOIfromCSVForm.ShowDialog();
        }

        private void InsertMapButton_Click(object sender, EventArgs e)
        {
            InsertMap();
        }

        /// <summary>
        /// The right button on the map opens its menu; the point clicked is kept for "Add a place
        /// here".
        /// </summary>
        private void MainMap_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            MouseClickedLatLng = MainMap.FromLocalToLatLng(e.X, e.Y);
            MapContextMenu.Show(MainMap, e.Location);
        }

        private void MainMap_OnMarkerClick(GMapMarker item, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right || !(item.Tag is POI))
                return;
            POISelectedviaMouse = item.Tag as POI;
            MarkerContextMenu.Show(MainMap, e.Location);
        }

        /// <summary>
        /// The point's latitude and longitude are the address, which the geocoder reads back.
        /// </summary>
        private void AddPOIHereMenuItem_Click(object sender, EventArgs e)
        {
            ShowAddPOIForm(MouseClickedLatLng.Lat.ToString("0.######", CultureInfo.InvariantCulture) + ","
                + MouseClickedLatLng.Lng.ToString("0.######", CultureInfo.InvariantCulture));
        }

        private void EditLinkMenuItem_Click(object sender, EventArgs e)
        {
            LinkOfPOIForm LinkOfPOIForm = new LinkOfPOIForm();
            LinkOfPOIForm.AssoteatedGMapUserControlForm = this;
            LinkOfPOIForm.POISelectedviaMouse = POISelectedviaMouse;
            LinkOfPOIForm.SetInitialLinkOfPOI(POISelectedviaMouse.LinkType, POISelectedviaMouse.LinkText);
            LinkOfPOIForm.ShowDialog();
        }

        private void IconMenuItem_Click(object sender, EventArgs e)
        {
            POISelectedviaMouse.IconFileName = (sender as ToolStripItem).Tag as string;
            (POISelectedviaMouse.AssociatedMarker as GMarkerGoogle).Bitmap = LoadIcon(POISelectedviaMouse.IconFileName);
            MainMap.Invalidate();
        }

        private void DeletePOIMenuItem_Click(object sender, EventArgs e)
        {
            DeletePOI(POISelectedviaMouse);
        }
        #endregion
    }
}
