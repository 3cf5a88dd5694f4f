// Insert map, places in the editor, load places, delete points, refresh points, define icons,
// edit icons, define categories, save places, export to Excel:
// the map editor (GMapUserControl) in its task pane, opened from the ribbon's Insert.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GMap.NET.WindowsForms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using Xunit;
using Shape = Microsoft.Office.Interop.PowerPoint.Shape;

namespace MapPrez.Tests
{
    /// <summary>
    /// Each test runs its steps inside Ui.Run with a new AddInSession, and the optional second
    /// argument of Ui.Run is handed the forms the add-in opens so the test can answer them by type.
    /// The place, category name and category icon lists are reached through the GMapUserControl
    /// type itself, so they outlive an editor and a session; OpenEditor empties them for that
    /// reason.
    /// </summary>
    public class EditorTests
    {
        /// <summary>
        /// Non-public instance members reached by reflection: the editor's context menu fields and
        /// Control.OnMouseClick.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>Ribbon Insert, then SelectMapTypeForm's OK: the editor in its task pane.</summary>
        internal static GMapUserControl OpenEditor(AddInSession s, int mapType = 0)
        {
            // Without these three Clear calls, places or categories left by an earlier test would
            // still be in the new editor and would change its credit count.
            GMapUserControl.POIs.Clear();
            GMapUserControl.CategoryNames.Clear();
            GMapUserControl.CategoryIcons.Clear();
            s.Click("InsertButton");
            // Single fails the test unless the Insert click left exactly one SelectMapTypeForm
            // open.
            SelectMapTypeForm f = System.Windows.Forms.Application.OpenForms.OfType<SelectMapTypeForm>().Single();
            // mapType is an index into MapTypesListBox: the default 0 takes the first entry, and
            // the first insert test passes 3.
            Ui.Find<ListBox>(f, "MapTypesListBox").SelectedIndex = mapType;
            Ui.Click(f, "OK");
            return Utils.FindTaskPane_wtih_GMapUserControl();
        }

        private static void Add(GMapUserControl editor, string address, string title, int linkType = -1, string link = "")
        {
            // AddPOI returns false when it refuses a place, as the test that runs out of credits
            // shows, so wrapping it in Assert.True turns a refusal into a failure. The defaults -1
            // and an empty link are what the tests pass for a place with no link.
            Assert.True(editor.AddPOI(address, title, ThisAddIn.DefaultMarkerFileName, string.Empty, linkType, link));
        }

        /// <summary>The forms inserting a map shows: keep the editor, close the tip.</summary>
        private static void Answer(Form f)
        {
            // Forms of other types pass through untouched, so a handler can call Answer first and
            // then deal with its own forms.
            if (f is ConfirmationCloseAfterMapIsInsertedForm) Ui.Click(f, "No");
            if (f is Tip_click_Refresh_Places_to_reset_their_locations_Form) Ui.Click(f, "OK");
        }

        private static Slide CurrentSlide(AddInSession s) { return (Slide)s.Application.ActiveWindow.View.Slide; }

        private static List<Shape> Named(AddInSession s, string prefix)
        {
            // Only the prefix of the shape name is compared, so passing "MapPrez" counts the map
            // and the places together: with five places and one map, a later test expects 6.
            return CurrentSlide(s).Shapes.Cast<Shape>().Where(x => x.Name.StartsWith(prefix)).ToList();
        }

        /// <summary>The point the icon stands on (bottom centre).</summary>
        private static PointF Foot(Shape icon) { return new PointF(icon.Left + icon.Width / 2, icon.Top + icon.Height); }

        /// <summary>
        /// The ratio AssociatedGPoint / AssociatedGroupGPoint, taken per axis, is the fraction of
        /// the map shape's width and height at which the place lies. Example: (300, 200) over (600,
        /// 400) on a map at Left 10 and Top 20 that is 240 by 160 gives (10 + 300*240/600, 20 +
        /// 200*160/400) = (130, 100). The map shape's current position and size are read on every
        /// call, so moving or resizing the map changes the result, which the refresh test relies
        /// on.
        /// </summary>
        private static PointF OnMap(POI p)
        {
            Shape m = p.AssociatedMapShape;
            return new PointF(m.Left + p.AssociatedGPoint.X * m.Width / p.AssociatedGroupGPoint.X, m.Top + p.AssociatedGPoint.Y * m.Height / p.AssociatedGroupGPoint.Y);
        }

        /// <summary>The right mouse button on the map at this point, as GMapControl gets it.</summary>
        private static void RightClick(GMapUserControl editor, Point at)
        {
            GMapControl map = Ui.Find<GMapControl>(editor, "MainMap");
            // MethodInfo.Invoke on a virtual method dispatches to the override, so GMapControl's
            // own OnMouseClick runs, followed by the handlers of its MouseClick event. The point
            // is given in the map control's own pixel coordinates.
            typeof(Control).GetMethod("OnMouseClick", Private).Invoke(map, new object[] { new MouseEventArgs(MouseButtons.Right, 1, at.X, at.Y, 0) });
        }

        private static void RightClick(GMapUserControl editor, POI p)
        {
            // LocalPosition is the marker's top left in map pixels, so adding half its size clicks
            // its centre. Example: a 32 by 32 marker at (100, 60) is clicked at (116, 76). Both
            // halves use integer division, so an odd size rounds down.
            RightClick(editor, p.AssociatedMarker.LocalPosition + new Size(p.AssociatedMarker.Size.Width / 2, p.AssociatedMarker.Size.Height / 2));
        }

        /// <summary>Clicks the item of the editor's menu (MapContextMenu, MarkerContextMenu) with this text.</summary>
        private static void Menu(GMapUserControl editor, string menu, params string[] path)
        {
            ContextMenuStrip strip = (ContextMenuStrip)typeof(GMapUserControl).GetField(menu, Private).GetValue(editor);
            // The strip must already be showing, which the preceding RightClick is expected to
            // cause; a hidden menu fails the test here.
            Assert.True(strip.Visible);
            ToolStripItemCollection items = strip.Items;
            // Every entry of path except the last names a submenu to descend into. With ("Icon",
            // "Park"), the Park item is looked up in the Icon item's drop-down. With a single
            // entry, the loop does not run at all. First throws when no item has the text.
            foreach (string text in path.Take(path.Length - 1)) items = ((ToolStripMenuItem)items.Cast<ToolStripItem>().First(i => i.Text == text)).DropDownItems;
            items.Cast<ToolStripItem>().First(i => i.Text == path.Last()).PerformClick();
            // PerformClick does not close the strip, so it is closed here before the next step.
            strip.Close();
        }

        /// <summary>Types the file into Mono's file dialog and presses its Save or Open button.</summary>
        private static bool AnswerFileDialog(Form f, string file)
        {
            // The dialog form's type is matched by its full name. Any other form gets false, so
            // callers can go on to test it for other types.
            if (f.GetType().FullName != "System.Windows.Forms.CommonDialog+DialogForm") return false;
            // The file name box is taken to be the only ComboBox with the DropDown style; Single
            // fails if there is none or more than one.
            ComboBox name = f.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            name.Text = file;
            // The same routine serves both kinds of dialog: Save is pressed when a button with
            // that text exists, otherwise Open.
            Ui.Click(f, f.Controls.OfType<Button>().Any(b => b.Text == "Save") ? "Save" : "Open");
            return true;
        }

        private static void PickIcon(Form f, string icon)
        {
            ListView icons = Ui.Find<ListView>(f, "POIIconsListView");
            // Clearing the selection first makes the named icon the only selected item when OK is
            // pressed.
            icons.SelectedItems.Clear();
            // Icons are matched by their item text, such as "Hotel", while the tests later find
            // "Hotel.png" as the file name.
            icons.Items.Cast<ListViewItem>().First(i => i.Text == icon).Selected = true;
            Ui.Click(f, "OK");
        }

        /// <summary>Inserts with the saved choices: no forms, the editor closes.</summary>
        private static void InsertAndClose(GMapUserControl editor)
        {
            // These three options skip the confirmation and the refresh tip and close the editor
            // after the insert. Tests that use this helper therefore need no form handler, and one
            // of them fails on any form at all.
            ActiveOptions.CurrentOptions.DoNotShowYour_map_has_been_added_to_the_current_slide = true;
            ActiveOptions.CurrentOptions.AutomaticallyCloseMapEditor_After_map_is_inserted = true;
            ActiveOptions.CurrentOptions.DoNotShow_click_Refresh_Places_to_reset_their_locations = true;
            // InsertMap is called directly instead of clicking "Insert map", so any form the
            // button itself would show is not reached.
            editor.InsertMap();
        }

        [Fact]
        public void InsertPutsTheMapAndItsPlacesOnTheSlideAndSpendsTheCredits()
        {
            // Records the type names of the forms in the order they are handed to the handler;
            // they are compared at the end of the test.
            List<string> opened = new List<string>();
            Ui.Run(() =>
            {
                using (AddInSession s = AddInSession.Start())
                {
                    GMapUserControl editor = OpenEditor(s, 3);
                    // The Insert button stays disabled while the editor is open; the next test
                    // expects it to be enabled again once the editor closes.
                    Assert.False(s.Ribbon.InsertButton.Enabled);
                    // Link type 0 with "Slide2" and link type 3 with a web address; the hyperlink
                    // checks below show how each one lands on the icon shape.
                    Add(editor, "Denver", "Denver office", 0, "Slide2");
                    Add(editor, "Chicago", "Chicago", 3, "http://www.example.com/");
                    // The expected credits asserted across these tests (5 with no place, 7 with
                    // two, 10 with five, 13 with eight) match five for the map plus one for each
                    // place.
                    Assert.Equal(7, editor.GetExpectedCredits());
                    Ui.Click(editor, "Insert map");

                    Shape map = Named(s, GMapUserControl.MapShapeNamePrefix).Single();
                    Assert.NotNull(map.Picture);
                    List<Shape> groups = Named(s, GMapUserControl.PlaceShapeNamePrefix);
                    Assert.Equal(2, groups.Count);
                    POI denver = GMapUserControl.POIs[0];
                    Assert.Same(groups[0], denver.AssociatedGroup_of_Marker_Shape);
                    // The group holds exactly the icon and then the label, in that order.
                    Assert.Equal(new[] { denver.AssociatedMapMarkerShape, denver.AssociatedMapMarkerTextBoxShape }, groups[0].GroupItems.Cast<Shape>());
                    // Exact equality: the icon's bottom centre is expected to sit precisely on the
                    // place's point on the map.
                    Assert.Equal(OnMap(denver), Foot(denver.AssociatedMapMarkerShape));
                    Assert.True(map.Left < OnMap(denver).X && OnMap(denver).X < map.Left + map.Width);
                    // Default options: 10 pt text below the icon.
                    TextRange label = denver.AssociatedMapMarkerTextBoxShape.TextFrame.TextRange;
                    Assert.Equal("Denver office", label.Text);
                    Assert.Equal(10, label.Font.Size);
                    // With the default options the label starts at the icon's bottom edge, so it
                    // lies directly below the icon.
                    Assert.Equal(denver.AssociatedMapMarkerShape.Top + denver.AssociatedMapMarkerShape.Height, denver.AssociatedMapMarkerTextBoxShape.Top);
                    ActionSetting link = denver.AssociatedMapMarkerShape.ActionSettings[PpMouseActivation.ppMouseClick];
                    Assert.Equal(PpActionType.ppActionHyperlink, link.Action);
                    Assert.Equal("257,2,Slide2", link.Hyperlink.SubAddress);
                    Assert.Equal("http://www.example.com/", GMapUserControl.POIs[1].AssociatedMapMarkerShape.ActionSettings[PpMouseActivation.ppMouseClick].Hyperlink.Address);

                    // A clean session starts with 10 credits (10 - 6 = 4 in the next test and 10 -
                    // 10 = 0 in the low-credit test), and this insert cost 7, which leaves 3.
                    Assert.Equal(3, ActiveLicenseKey_and_Credits.CurrentLicenseKey_and_Credits.Credit_Left);
                    Assert.NotNull(Utils.FindTaskPane_wtih_GMapUserControl());
                    // Restart resets the in-memory state but keeps the registry key and the
                    // used-keys file, so finding 3 again shows that the spend was stored.
                    s.Restart();
                    Assert.Equal(3, ActiveLicenseKey_and_Credits.CurrentLicenseKey_and_Credits.Credit_Left);
                }
            }, f => { opened.Add(f.GetType().Name); Answer(f); });
            // The only message shown is the tip about panning; it is the MessageBoxForm that heads
            // the list of opened forms.
            Assert.StartsWith("Use the left mouse button", Ui.Messages.Single());
            Assert.Equal(new[] { "MessageBoxForm", "ConfirmationCloseAfterMapIsInsertedForm", "Tip_click_Refresh_Places_to_reset_their_locations_Form" }, opened);
        }

        [Fact]
        public void TheSavedChoicesCloseTheEditorAfterInsertWithoutAsking()
        {
            Ui.Run(() =>
            {
                using (AddInSession s = AddInSession.Start())
                {
                    // Turning off the panning tip before the editor opens, on top of
                    // InsertAndClose, leaves no form to appear, so the handler fails the test on
                    // any form that does appear.
                    ActiveOptions.CurrentOptions.DoNotShow_Tip_Use_the_left_MB_to_pan_around_the_map_and_the_right_MB = true;
                    GMapUserControl editor = OpenEditor(s);
                    Add(editor, "Boston", "Boston");
                    InsertAndClose(editor);
                    Assert.Null(Utils.FindTaskPane_wtih_GMapUserControl());
                    Assert.True(s.Ribbon.InsertButton.Enabled);
                    // One place costs 6 (5 + 1), so 10 - 6 = 4 credits are left.
                    Assert.Equal(4, ActiveLicenseKey_and_Credits.CurrentLicenseKey_and_Credits.Credit_Left);
                }
            }, f => Assert.Fail(f.Text));
        }

        [Fact]
        public void InsertWithTooFewCreditsOpensTheLicenceDialogAndPutsNothingOnTheSlide()
        {
            bool licence = false;
            Ui.Run(() =>
            {
                using (AddInSession s = AddInSession.Start())
                {
                    GMapUserControl editor = OpenEditor(s);
                    Add(editor, "Boston", "Boston");
                    Add(editor, "Denver", "Denver");
                    // Two places need 7 credits, so with only 6 left the insert has to be refused.
                    ActiveLicenseKey_and_Credits.CurrentLicenseKey_and_Credits.Credit_Left = 6;
                    Ui.Click(editor, "Insert map");
                    // The "MapPrez" prefix would match both the map and the place shapes, so an
                    // empty result means nothing at all reached the slide.
                    Assert.Empty(Named(s, "MapPrez"));
                    Assert.Equal(6, ActiveLicenseKey_and_Credits.CurrentLicenseKey_and_Credits.Credit_Left);
                }
            }, f => { if (f is LicenseManagment) { licence = true; Ui.Click(f, "OK"); } });
            // Set by the handler, which also answers the licence form with OK.
            Assert.True(licence);
            Assert.Contains(Ui.Messages, m => m.Contains("Number of credits depleted"));
        }

        [Fact]
        public void PlacesAreAddedThroughAddPOIFormAndEditedFromTheRightButtonMenus()
        {
            Ui.Run(() =>
            {
                using (AddInSession s = AddInSession.Start())
                {
                    GMapUserControl editor = OpenEditor(s);
                    // Opens AddPOIForm; the handler below works through an empty address, an
                    // unknown one and then Boston before the place is added.
                    Ui.Click(editor, "Add place");
                    POI p = GMapUserControl.POIs.Single();
                    Assert.Equal("Boston office", p.DisplayText);
                    Assert.Equal("Hotel.png", Path.GetFileName(p.IconFileName));
                    Assert.Equal(2, p.LinkType);
                    Assert.Equal("Offices tour", p.LinkText);

                    RightClick(editor, p);
                    Menu(editor, "MarkerContextMenu", "Link...");
                    Assert.Equal(1, p.LinkType);
                    Assert.Equal("Next slide", p.LinkText);
                    RightClick(editor, p);
                    Menu(editor, "MarkerContextMenu", "Icon", "Park");
                    Assert.Equal("Park.png", Path.GetFileName(p.IconFileName));
                    RightClick(editor, p);
                    Menu(editor, "MarkerContextMenu", "Delete place");
                    Assert.Empty(GMapUserControl.POIs);
                    // After the only place is deleted, the credit count falls back to the 5 of the
                    // bare map.
                    Assert.Equal(5, editor.GetExpectedCredits());

                    RightClick(editor, new Point(120, 90));
                    // This AddPOIForm opens with its address already filled, which sends it to the
                    // handler's first branch, where it is just confirmed.
                    Menu(editor, "MapContextMenu", "Add a place here...");
                    p = GMapUserControl.POIs.Single();
                    GMap.NET.GPoint at = Ui.Find<GMapControl>(editor, "MainMap").FromLatLngToLocal(new GMap.NET.PointLatLng(p.Lat, p.Long));
                    // One pixel of tolerance covers rounding between the map's pixels and the
                    // place's latitude and longitude.
                    Assert.True(Math.Abs(at.X - 120) <= 1 && Math.Abs(at.Y - 90) <= 1);
                }
            }, f =>
            {
                if (f is AddPOIForm && Ui.Find<TextBox>(f, "AddressTextBox").Text != "")
                    Ui.Click(f, "OK");
                else if (f is AddPOIForm)
                {
                    // OK on an empty address is expected to keep the form open with "Please enter
                    // the address of the place.", and "Atlantis" is expected to give the "not
                    // found" message; Skip(1) at the end leaves out the panning tip.
                    Ui.Click(f, "OK");
                    Ui.Find<TextBox>(f, "AddressTextBox").Text = "Atlantis";
                    Ui.Click(f, "OK");
                    Ui.Find<TextBox>(f, "AddressTextBox").Text = "Boston";
                    Ui.Find<TextBox>(f, "TitleTextBox").Text = "Boston office";
                    // Icon... opens EditPOIIconsForm, which is answered with Hotel. Link... opens
                    // LinkOfPOIForm while no place exists yet, so the custom slide show branch
                    // below runs.
                    Ui.Click(f, "Icon...");
                    Ui.Click(f, "Link...");
                    Ui.Click(f, "OK");
                }
                if (f is EditPOIIconsForm) PickIcon(f, "Hotel");
                // The place count tells the two link forms apart: it is zero while the first place
                // is still being added, and one when the link is edited from the marker menu.
                if (f is LinkOfPOIForm && GMapUserControl.POIs.Count == 0)
                {
                    Ui.Find<RadioButton>(f, "CustomSlideShowRB").Checked = true;
                    Ui.Click(f, "OK");
                }
                else if (f is LinkOfPOIForm)
                {
                    // Index 1 of the special link list is expected to give link type 1 with "Next
                    // slide".
                    Ui.Find<ComboBox>(f, "Special_internal_link_ComboBox").SelectedIndex = 1;
                    Ui.Click(f, "OK");
                }
            });
            Assert.Equal(new[] { "Please enter the address of the place.", "The address \"Atlantis\" was not found. \n Please check it and try again." }, Ui.Messages.Skip(1));
        }

        [Fact]
        public void APlaceIsRefusedWhenItsCreditsWouldNotBeLeftAndTheLastCreditsInsertTheMap()
        {
            Ui.Run(() =>
            {
                using (AddInSession s = AddInSession.Start())
                {
                    GMapUserControl editor = OpenEditor(s);
                    // Five places need 10 credits, all that a clean session has.
                    foreach (string city in new[] { "Boston", "Denver", "Austin", "Paris", "London" }) Add(editor, city, city);
                    Assert.Equal(10, editor.GetExpectedCredits());
                    // A sixth place would need 11 credits, so AddPOI refuses it and returns false.
                    Assert.False(editor.AddPOI("Tokyo", "Tokyo", ThisAddIn.DefaultMarkerFileName, string.Empty, -1, string.Empty));
                    Assert.Equal(5, GMapUserControl.POIs.Count);
                    Ui.Click(editor, "Add place");
                    Assert.Equal(5, GMapUserControl.POIs.Count);
                    InsertAndClose(editor);
                    Assert.Equal(0, ActiveLicenseKey_and_Credits.CurrentLicenseKey_and_Credits.Credit_Left);
                    Assert.Equal(6, Named(s, "MapPrez").Count);
                    // When the credits run out, the ribbon shows the group with the label "Low
                    // Credits".
                    Assert.Equal("Low Credits", s.Ribbon.TrialExpiredGroup.Label);
                    Assert.True(s.Ribbon.TrialExpiredGroup.Visible);
                }
            }, f =>
            {
                if (!(f is AddPOIForm)) return;
                Ui.Find<TextBox>(f, "AddressTextBox").Text = "Tokyo";
                // OK with Tokyo is refused for the same reason; the handler then presses Cancel to
                // close the form.
                Ui.Click(f, "OK");
                Ui.Click(f, "Cancel");
            });
            Assert.Contains("Number of credits depleted", Ui.Messages.Last());
        }

        [Fact]
        public void TheExampleFileLoadsItsPlacesWithIconsAndLinksAndAnUnknownAddressIsLeftOut()
        {
            Ui.Run(() =>
            {
                using (AddInSession s = AddInSession.Start(k =>
                {
                    // The seed parameter k is left unused. The add-in's own save writes the 100
                    // credits to the registry, and Start's ResetStatics then drops the in-memory
                    // copy, so Startup has to read the value back. The eight places loaded below
                    // need 13 credits, more than the 10 a clean session has.
                    ActiveLicenseKey_and_Credits.CurrentLicenseKey_and_Credits.Credit_Left = 100;
                    ActiveLicenseKey_and_Credits.SaveLicenseKey_and_CreditsToRegistry();
                }))
                {
                    GMapUserControl editor = OpenEditor(s);
                    Ui.Click(editor, "Load places");
                    List<POI> places = GMapUserControl.POIs;
                    // The file holds nine places; the one whose address is not found is left out,
                    // and a warning is shown for it.
                    Assert.Equal(8, places.Count);
                    Assert.Equal(new object[] { "Hotel in Manhattan", "Hotel.png", 0, "Slide2" }, new object[] { places[0].DisplayText, Path.GetFileName(places[0].IconFileName), places[0].LinkType, places[0].LinkText });
                    Assert.Equal(new object[] { "Seattle, WA", 1, "Next slide" }, new object[] { places[4].DisplayText, places[4].LinkType, places[4].LinkText });
                    // A place without an icon in the file gets the full DefaultMarkerFileName, not
                    // just a file name.
                    Assert.Equal(new object[] { ThisAddIn.DefaultMarkerFileName, 2, "Offices tour" }, new object[] { places[7].IconFileName, places[7].LinkType, places[7].LinkText });
                    // 5 for the map plus 8 for the places gives 13.
                    Assert.Equal(13, editor.GetExpectedCredits());
                }
            }, f => { if (f is LoadPOIfromCSVForm) Ui.Click(f, "OK"); });
            Assert.StartsWith("Warning! Added only 8 places from 9", Ui.Messages.Single(m => m.StartsWith("Warning")));
        }

        [Fact]
        public void DeletePointsTakesThePlacesOffTheSlideAndKeepsTheMap()
        {
            Ui.Run(() =>
            {
                using (AddInSession s = AddInSession.Start())
                {
                    GMapUserControl editor = OpenEditor(s);
                    Add(editor, "Boston", "Boston");
                    Add(editor, "Denver", "Denver");
                    InsertAndClose(editor);
                    Assert.Equal(2, Named(s, GMapUserControl.PlaceShapeNamePrefix).Count);
                    // Removes the place shapes from the slide and the places from the editor's
                    // list, but leaves the map shape.
                    s.Click("DeletePointsButton");
                    Assert.Empty(Named(s, GMapUserControl.PlaceShapeNamePrefix));
                    Assert.Single(Named(s, GMapUserControl.MapShapeNamePrefix));
                    Assert.Empty(GMapUserControl.POIs);
                }
            });
        }

        [Fact]
        public void RefreshBringsThePlacesBackOntoTheirPointsOfAMovedAndResizedMap()
        {
            Ui.Run(() =>
            {
                using (AddInSession s = AddInSession.Start())
                {
                    GMapUserControl editor = OpenEditor(s);
                    Add(editor, "Boston", "Boston");
                    Add(editor, "Denver", "Denver");
                    InsertAndClose(editor);
                    POI boston = GMapUserControl.POIs[0];
                    Shape map = boston.AssociatedMapShape, label = boston.AssociatedMapMarkerTextBoxShape;
                    // The label's gap below the icon's foot is measured before the map moves, so
                    // it can be compared after the refresh.
                    float labelBelow = label.Top - Foot(boston.AssociatedMapMarkerShape).Y;
                    map.Left -= 30;
                    map.Width *= 0.5f;
                    map.Height *= 0.5f;
                    // OnMap reads the moved and halved map shape, so until the refresh the icons
                    // are off their points.
                    Assert.NotEqual(OnMap(boston), Foot(boston.AssociatedMapMarkerShape));
                    s.Click("RefreshPointsButton");
                    foreach (POI p in GMapUserControl.POIs)
                    {
                        // The refreshed positions are compared to 2 decimal places, which allows
                        // for float rounding in the scaling.
                        Assert.Equal(OnMap(p).X, Foot(p.AssociatedMapMarkerShape).X, 2);
                        Assert.Equal(OnMap(p).Y, Foot(p.AssociatedMapMarkerShape).Y, 2);
                    }
                    Assert.Equal(labelBelow, label.Top - Foot(boston.AssociatedMapMarkerShape).Y, 2);
                }
            });
        }

        [Fact]
        public void DefineIconsGivesAnInsertedPlaceItsNewTextAndIconOnTheSlide()
        {
            Ui.Run(() =>
            {
                using (AddInSession s = AddInSession.Start())
                {
                    GMapUserControl editor = OpenEditor(s);
                    Add(editor, "Boston", "Boston");
                    Ui.Click(editor, "Insert map");
                    // Runs on a map that is already inserted; Answer clicked No, so the editor is
                    // still open.
                    s.Click("DefineIconsButton");
                    POI p = GMapUserControl.POIs.Single();
                    Assert.Equal("Head office", p.AssociatedMapMarkerTextBoxShape.TextFrame.TextRange.Text);
                    Assert.Equal("Head office", p.AssociatedMarker.ToolTipText);
                    Assert.Equal("Museum.png", Path.GetFileName(p.IconFileName));
                    // The place's group still holds just its icon and label after the change.
                    Assert.Equal(2, Named(s, GMapUserControl.PlaceShapeNamePrefix + "Group").Single().GroupItems.Count);
                    Assert.Equal(OnMap(p), Foot(p.AssociatedMapMarkerShape));
                }
            }, f =>
            {
                Answer(f);
                if (f is DefineIconsForm)
                {
                    // The text box with index 0 belongs to the first, and here the only, place.
                    Ui.Find<TextBox>(f, "POIDisplayTextTextBoxName0").Text = "Head office";
                    Ui.Click(f, "SelectIcon");
                    Ui.Click(f, "OK");
                }
                if (f is EditPOIIconsForm) PickIcon(f, "Museum");
            });
        }

        [Fact]
        public void EditIconsAddsAFileAndDeletesAnIconInThePlacesIconMenu()
        {
            string file = Path.Combine(Path.GetTempPath(), "Castle.png");
            // A real 16 by 16 image, which the second Add is expected to accept.
            using (Bitmap b = new Bitmap(16, 16)) b.Save(file);
            // No images: one the user adds before Castle, one among the icons that come with the add-in.
            string notAnImage = Path.Combine(Path.GetTempPath(), "NotAnImage.png"), broken = Path.Combine(ThisAddIn.StartDir, "POI_Icons", "Broken.png");
            File.WriteAllText(notAnImage, "This is no image.");
            // The broken file sits in the add-in's own icon folder, so it is read together with
            // the icons that come with the add-in.
            File.WriteAllText(broken, "This is no image.");
            Form dialog = null;
            List<string> menu = null;
            try
            {
                Ui.Run(() =>
                {
                    using (AddInSession s = AddInSession.Start())
                    {
                        GMapUserControl editor = OpenEditor(s);
                        s.Click("EditIconsButton");
                        // The drop-down of the marker menu's second item is read as the list of
                        // icons the asserts check.
                        menu = ((ToolStripMenuItem)((ContextMenuStrip)typeof(GMapUserControl).GetField("MarkerContextMenu", Private).GetValue(editor)).Items[1])
                            .DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToList();
                    }
                }, f =>
                {
                    // The dialog form is kept so that the queued call below can answer the same
                    // form again.
                    if (AnswerFileDialog(f, notAnImage)) dialog = f;
                    if (!(f is EditPOIIconsForm)) return;
                    // The first Add gets the non-image file, which is expected to give "This is
                    // not an image file".
                    Ui.Click(f, "Add");
                    // Mono shows the same file dialog again, and Ui.Run hands each form on only once.
                    f.BeginInvoke(new Action(() => AnswerFileDialog(dialog, file)));
                    Ui.Click(f, "Add");
                    ListView icons = Ui.Find<ListView>(f, "POIIconsListView");
                    icons.SelectedItems.Clear();
                    icons.Items.Cast<ListViewItem>().First(i => i.Text == "Airport").Selected = true;
                    Ui.Click(f, "Delete");
                    Ui.Click(f, "OK");
                });
            }
            finally
            {
                // These icon lists are kept on the EditPOIIconsForm type, so they are cleared
                // here, in finally, even when the test fails; otherwise Castle and Airport would
                // carry into other tests.
                EditPOIIconsForm.RemovedPOIIconsFileNames.Clear();
                EditPOIIconsForm.ManuallyLoadedPOIIconsFileNames.Clear();
                File.Delete(file);
                File.Delete(notAnImage);
                File.Delete(broken);
            }
            Assert.Contains("This is not an image file", Ui.Messages);
            // The broken file among the add-in's icons is expected to stay out of the menu, the
            // added Castle to be in it, the deleted Airport to be gone and Hotel to remain.
            Assert.DoesNotContain("Broken", menu);
            Assert.Contains("Castle", menu);
            Assert.DoesNotContain("Airport", menu);
            Assert.Contains("Hotel", menu);
        }

        [Fact]
        public void ACategoryGivesItsPlacesItsIconNameAndOneGroupAndTheOptionsStyleTheLabels()
        {
            Ui.Run(() =>
            {
                using (AddInSession s = AddInSession.Start())
                {
                    GMapUserControl editor = OpenEditor(s);
                    s.Click("DefineCategoriesButton");
                    ListBox categories = Ui.Find<ListBox>(editor, "CategoriesListBox");
                    // The new category follows "(no category)"; selecting index 1 below gives the
                    // next places the Hotels category and its icon.
                    Assert.Equal(new[] { "(no category)", "Hotels" }, categories.Items.Cast<string>());
                    categories.SelectedIndex = 1;
                    Add(editor, "Boston", "Boston");
                    Add(editor, "Denver", "Denver");
                    Assert.Equal("Hotel.png", Path.GetFileName(GMapUserControl.POIs[1].IconFileName));
                    Options o = ActiveOptions.CurrentOptions;
                    o.Show_categorys_names = o.Bold = o.Italic = o.Underline = o.Shadow = true;
                    // Value 3 is expected to put the label to the right of the icon, as the Left
                    // check below shows.
                    o.Place_text_location = 3;
                    o.TextShapeColor = Color.FromArgb(200, 10, 20);
                    o.TextShapeFontSize = 14;
                    Ui.Click(editor, "Insert map");
                    // Both places of the category share one group holding two icons and two
                    // labels, 4 shapes in all.
                    Assert.Equal(4, Named(s, GMapUserControl.PlaceShapeNamePrefix).Single().GroupItems.Count);
                    Shape icon = GMapUserControl.POIs[0].AssociatedMapMarkerShape, label = GMapUserControl.POIs[0].AssociatedMapMarkerTextBoxShape;
                    Assert.Equal("Boston (Hotels)", label.TextFrame.TextRange.Text);
                    Assert.Equal(icon.Left + icon.Width, label.Left);
                    Microsoft.Office.Interop.PowerPoint.Font font = label.TextFrame.TextRange.Font;
                    // The packed colour puts red in the low byte: 200 + 10*256 + 20*65536 = 200 +
                    // 2560 + 1310720 = 1313480.
                    Assert.Equal(new object[] { 14f, 200 + 10 * 256 + 20 * 65536, MsoTriState.msoTrue, MsoTriState.msoTrue, MsoTriState.msoTrue, MsoTriState.msoTrue },
                        new object[] { font.Size, font.Color.RGB, font.Bold, font.Italic, font.Underline, font.Shadow });
                }
            }, f =>
            {
                Answer(f);
                if (f is Groups_of_POI_Form)
                {
                    Ui.Click(f, "Add");
                    // Index 0 selects the group that was just added through the InputBox.
                    Ui.Find<ListBox>(f, "GroupsListBox").SelectedIndex = 0;
                    // The button is clicked by the text it currently shows, which is read from the
                    // button itself.
                    Ui.Click(f, Ui.Find<Button>(f, "SelectIconButton").Text);
                    Ui.Click(f, "OK");
                }
                if (f is InputBox)
                {
                    Ui.Find<TextBox>(f, "ValueTextBox").Text = "Hotels";
                    Ui.Click(f, "OK");
                }
                if (f is EditPOIIconsForm) PickIcon(f, "Hotel");
            });
        }

        [Fact]
        public void SavedPlacesLoadBackWithTheirIconsAndLinks()
        {
            string file = Path.Combine(Path.GetTempPath(), "MapPrez saved places.csv");
            try
            {
                Ui.Run(() =>
                {
                    using (AddInSession s = AddInSession.Start())
                    {
                        GMapUserControl editor = OpenEditor(s);
                        Add(editor, "New York, NY", "Office, New York", 2, "Offices tour");
                        Assert.True(editor.AddPOI("Chicago", "Chicago", Path.Combine(ThisAddIn.StartDir, "POI_Icons", "Park.png"), string.Empty, 1, "Last slide"));
                        s.Click("SavePOIFileButton");
                        // In the file, the commas inside the address and the title become dots,
                        // icons are stored by name without folder or extension, and the custom
                        // show link is written as "custom show 1".
                        Assert.Equal(new[] { "New York. NY,DefaultMarker,Office. New York,custom show 1", "Chicago,Park,Chicago,Last slide" }, File.ReadAllLines(file));
                        // Clears the editor, so the only places afterwards are those loaded from
                        // the file.
                        editor.ClearAllPOIs();
                        Ui.Click(editor, "Load places");
                        List<POI> places = GMapUserControl.POIs;
                        // Loading is expected to restore the comma in the address, the full
                        // default icon path and the link type 2 with "Offices tour".
                        Assert.Equal(new object[] { "New York, NY", ThisAddIn.DefaultMarkerFileName, 2, "Offices tour" }, new object[] { places[0].AddressofPOI, places[0].IconFileName, places[0].LinkType, places[0].LinkText });
                        Assert.Equal(new object[] { "Park.png", 1, "Last slide" }, new object[] { Path.GetFileName(places[1].IconFileName), places[1].LinkType, places[1].LinkText });
                    }
                }, f =>
                {
                    // Answers the save dialog; it returns false for every other form, so the
                    // handler goes on to the load form.
                    AnswerFileDialog(f, file);
                    if (!(f is LoadPOIfromCSVForm)) return;
                    Ui.Find<TextBox>(f, "FileNameTextBox").Text = file;
                    Ui.Click(f, "OK");
                });
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void ExportToExcelWritesThePlacesAsASheet()
        {
            string file = Path.Combine(Path.GetTempPath(), "MapPrez export.xls");
            try
            {
                Ui.Run(() =>
                {
                    using (AddInSession s = AddInSession.Start())
                    {
                        GMapUserControl editor = OpenEditor(s);
                        Add(editor, "Boston", "Boston office", 3, "http://www.example.com/");
                        s.Click("ExportToExcelButton");
                    }
                }, f => AnswerFileDialog(f, file));
                System.Xml.Linq.XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
                // Each Row element becomes an array of its cells' texts, in document order.
                List<string[]> rows = System.Xml.Linq.XDocument.Load(file).Descendants(ss + "Row").Select(r => r.Elements().Select(c => c.Value).ToArray()).ToList();
                Assert.Equal(2, rows.Count);
                // The first row is the header; the place's row holds its address, its title, an
                // empty cell, its icon name, its link and the expected latitude and longitude.
                Assert.Equal(new[] { "Boston", "Boston office", "", "DefaultMarker", "http://www.example.com/", "42.3601", "-71.0589" }, rows[1]);
            }
            finally { File.Delete(file); }
        }
    }
}
