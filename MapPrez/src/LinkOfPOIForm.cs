/*
 * Lets the user pick the link of a map place and returns it as a type code plus text: 0 with a
 * slide name, 1 with a navigation name, 2 with a custom show name, 3 with a web address, -1 for
 * none. The constructor fills the lists from the active presentation, and a caller may then
 * preselect a link with SetInitialLinkOfPOI. OK sends the result to the add-place form if one is
 * set, otherwise to the map control for the place picked with the mouse.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Interop.PowerPoint;

namespace MapPrez
{
    public partial class LinkOfPOIForm : Form
    {
        /// <summary>
        /// These strings are shown in the navigation list and also returned verbatim as the type 1
        /// link text. SetInitialLinkOfPOI can reselect only text equal to one of them.
        /// </summary>
        public static string[] Special_internal_link_Names = new string[] {"First slide","Next slide","Previous slide", "Last slide"};
        public AddPOIForm AssoteatedAddPOIForm;
        public GMapUserControl AssoteatedGMapUserControlForm;
        public POI POISelectedviaMouse;

        /// <summary>
        /// Keys are the display texts shown in the slide list; values are the bare slide names.
        /// </summary>
        private Dictionary<string, string> TempSlideNames;

        public LinkOfPOIForm()
        {
            InitializeComponent();
            SetDataToControls();
        }

        private void SetDataToControls()
        {
            TempSlideNames = new Dictionary<string, string>();
            
            SlidesComboBox.Items.Clear();
            foreach (Object Obj in Globals.ThisAddIn.Application.ActivePresentation.Slides)
                if (Obj is Slide)
                {
                    string N = (Obj as Slide).Name;
                    string NT = N;

                    // Every shape whose name contains "title" in any case adds its text. A slide
                    // named Slide2 with a title shape reading Intro is listed as "Slide2 : Intro".
                    foreach (Shape Sh in (Obj as Slide).Shapes)
                        if (Sh.Name.ToLower().IndexOf("title") != -1 && !string.IsNullOrEmpty(Sh.TextFrame.TextRange.Text))
                            NT += " : " + Sh.TextFrame.TextRange.Text;

                    // Dictionary.Add throws if two slides yield the same display text.
                    TempSlideNames.Add(NT,N);

                    SlidesComboBox.Items.Add(NT);
                }
            // Each SelectedIndex assignment fires the matching handler, which checks that list's
            // radio button. When all three lists are filled, the navigation button ends up checked
            // until SetInitialLinkOfPOI or the user changes it.
            if (SlidesComboBox.Items.Count > 0 && SlidesComboBox.SelectedIndex == -1) SlidesComboBox.SelectedIndex = 0;

            CustomSlideShowComboBox.Items.Clear();
            foreach (Object Obj in Globals.ThisAddIn.Application.ActivePresentation.SlideShowSettings.NamedSlideShows)
                if (Obj is NamedSlideShow) CustomSlideShowComboBox.Items.Add((Obj as NamedSlideShow).Name);
            if (CustomSlideShowComboBox.Items.Count > 0 && CustomSlideShowComboBox.SelectedIndex == -1) CustomSlideShowComboBox.SelectedIndex = 0;

            Special_internal_link_ComboBox.Items.Clear();
            Special_internal_link_ComboBox.Items.AddRange(Special_internal_link_Names);
            if (Special_internal_link_ComboBox.Items.Count > 0 && Special_internal_link_ComboBox.SelectedIndex == -1) 
                Special_internal_link_ComboBox.SelectedIndex = 0;

        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Stays -1 when no radio button is checked, so that case returns no link with empty
            // text.
            int LinkType = -1;
            string LinkText = string.Empty;

            if (Internal_link_to_slideRB.Checked)
            {
                LinkType = 0;
                // The selected display text is mapped back to the slide name; an entry missing
                // from the map is returned as it stands.
                if (SlidesComboBox.SelectedIndex != -1) LinkText = TempSlideNames.ContainsKey(SlidesComboBox.SelectedItem as string) ? TempSlideNames[SlidesComboBox.SelectedItem as string] : SlidesComboBox.SelectedItem as string;
                else LinkText = string.Empty;
            }
            else if (Special_internal_linkRB.Checked)
            {
                LinkType = 1;
                LinkText = Special_internal_link_ComboBox.SelectedIndex != -1 ? Special_internal_link_ComboBox.SelectedItem as string : string.Empty;
            }
            else if (CustomSlideShowRB.Checked)
            {
                LinkType = 2;
                LinkText = CustomSlideShowComboBox.SelectedIndex != -1 ? CustomSlideShowComboBox.SelectedItem as string : string.Empty;
            }
            else if (ExternalURLRB.Checked)
            {
                LinkType = 3;
                LinkText = ExternalURLTextBox.Text;
            }
            else if (NoneRB.Checked)
                LinkType = -1;

            // The add-place form takes precedence. With neither target set, the choice is dropped
            // and the form just closes.
            if (AssoteatedAddPOIForm != null)
                AssoteatedAddPOIForm.SetLinkOfPOI(LinkType, LinkText);
            else if (AssoteatedGMapUserControlForm != null && POISelectedviaMouse != null)
            {
                POISelectedviaMouse.LinkType = LinkType;
                POISelectedviaMouse.LinkText = LinkText;

                AssoteatedGMapUserControlForm.SetLinkOfPOI(POISelectedviaMouse);
            }

            Close();
        }

        private void ExternalURLRB_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        public void SetInitialLinkOfPOI(int LinkOfPOI_Type, string LinkOfPOI_Text)
        {
            // Since each code matches at most one button, at most one stays checked. A code
            // outside -1 to 3 leaves none checked.
            Internal_link_to_slideRB.Checked = LinkOfPOI_Type == 0;
            Special_internal_linkRB.Checked = LinkOfPOI_Type == 1;
            CustomSlideShowRB.Checked = LinkOfPOI_Type == 2;
            ExternalURLRB.Checked = LinkOfPOI_Type == 3;
            NoneRB.Checked = LinkOfPOI_Type == -1;

            if (LinkOfPOI_Type == 0)
            {
                string NT = LinkOfPOI_Text;

                // The reverse lookup from slide name to display text takes the first match. If
                // nothing matches, the name itself is tried as a list entry.
                foreach (KeyValuePair<string, string> kvp in TempSlideNames)
                    if (kvp.Value == LinkOfPOI_Text) 
                    {
                        NT = kvp.Key;
                        break;
                    }
                
                // Unknown text leaves the current selection alone. A change of index also fires
                // the handler that rechecks the slide button.
                if (SlidesComboBox.Items.IndexOf(NT) != -1) SlidesComboBox.SelectedIndex = SlidesComboBox.Items.IndexOf(NT);
            }
            else if (LinkOfPOI_Type == 1)
            {
                if (Special_internal_link_ComboBox.Items.IndexOf(LinkOfPOI_Text) != -1) 
                    Special_internal_link_ComboBox.SelectedIndex = Special_internal_link_ComboBox.Items.IndexOf(LinkOfPOI_Text);
            }
            else if (LinkOfPOI_Type == 2)
            {
                if (CustomSlideShowComboBox.Items.IndexOf(LinkOfPOI_Text) != -1) CustomSlideShowComboBox.SelectedIndex = CustomSlideShowComboBox.Items.IndexOf(LinkOfPOI_Text);
            }
            else if (LinkOfPOI_Type == 3)
            {
                ExternalURLTextBox.Text = LinkOfPOI_Text;
            }
        }

        /// <summary>
        /// This handler and the three below tie a list or text box to its radio button, so picking
        /// or typing there also selects that kind of link.
        /// </summary>
        private void SlidesComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Internal_link_to_slideRB.Checked = true;
        }

        private void Special_internal_link_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Special_internal_linkRB.Checked = true;
        }

        private void CustomSlideShowComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            CustomSlideShowRB.Checked = true;
        }

        private void ExternalURLTextBox_TextChanged(object sender, EventArgs e)
        {
            ExternalURLRB.Checked = true;
        }
    }
}
