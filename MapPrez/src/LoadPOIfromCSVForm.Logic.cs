/*
 * Reads places from a CSV file and adds each one as a marker on the map control. OK checks that
 * the file exists, then turns each non-blank line into a DataFromCSV with address, category, title
 * and link fields. AddMultiplePOIs resolves a marker icon from the category, sorts the link text
 * into a link type and link string, adds the point through the GMapUserControl found in a task
 * pane, and updates a progress form. It waits between requests, and it warns when fewer places
 * were added than were read. The form closes itself on load if the internet check fails.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GMap.NET.WindowsForms;
using GMap.NET;
using GMap.NET.WindowsForms.Markers;
using System.IO;
using Microsoft.Office.Interop.PowerPoint;

namespace MapPrez
{
	// Partial class to stored interface related code 
    public partial class LoadPOIfromCSVForm : Form
    {
		#region Constructor
        public LoadPOIfromCSVForm()
        {
            InitializeComponent();
            InitOpenDialog();
            // InitialDirectory already ends with a separator, so the example file name can be
            // appended directly.
            FileNameTextBox.Text = openFileDialog1.InitialDirectory + "MapPrez Places Example file for USA.csv";
        }
        #endregion
		#region Methods
        #region Initialization and Finalization
        private void InitOpenDialog()
        {
            // Create an instance of the open file dialog box.
            this.openFileDialog1 = new OpenFileDialog();

            // Set filter options and filter index.
            openFileDialog1.InitialDirectory = ThisAddIn.StartDir + Path.DirectorySeparatorChar + "ExampleData\\";
            openFileDialog1.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;

            // Restores the working directory after the dialog, so browsing does not change it for
            // the rest of the add-in.
            openFileDialog1.RestoreDirectory = true;
        }
        #endregion
        #region User interface response
        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void BrowseButton_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                FileNameTextBox.Text = openFileDialog1.FileName;
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Check the file
            string FileName = FileNameTextBox.Text;
            // An empty or missing path shows a warning and keeps the form open for another try.
            if (string.IsNullOrEmpty(FileName) || !File.Exists(FileName))
            {
                // Message
                MessageBox.Show("File \"" + FileName + "\" do not exist! \n Please enter a exist file name"
                    , "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                FileNameTextBox.Focus();
                return;
            }
            List<DataFromCSV> DataFromCSVList = new List<DataFromCSV>();

            StreamReader sr = null;
            try
            {
                // Any exception from opening or reading the file goes to the catch below, and the
                // form stays open.
                if ((sr = File.OpenText(FileName)) != null)
                {
                    using (sr)
                    {
                        String line;
                        // Read and display lines from the file until the end of 
                        // the file is reached.
                        line = string.Empty;
                        while ((line = sr.ReadLine()) != null)
                        {
                            // Only empty, one-space and two-space lines are skipped; any other
                            // line is parsed, even if it is blank in some other way.
                            if (line != string.Empty && line != " " && line != "  ")
                            {
                                // Fields are read by position: address, category, title, link. The
                                // post-increment test takes field i-1 only if it exists, so a line
                                // with two fields sets only the address and the category.
                                string[] ArrayStr = line.Split(Utils.CSVSeparatorChar);
                                DataFromCSV DataFromCSV = new DataFromCSV();
                                int i = 0;
                                if (ArrayStr.Length > i++)
                                {
                                    // The replacement character is turned back into the separator,
                                    // so an address can carry the separator without being split.
                                    DataFromCSV.CompleteAddress = ArrayStr[i - 1].Replace(Utils.CSVSeparatorReplaceChar, Utils.CSVSeparatorChar);
                                }
                                if (ArrayStr.Length > i++)
                                {
                                    DataFromCSV.Category = ArrayStr[i - 1];
                                }
                                if (ArrayStr.Length > i++)
                                {
                                    DataFromCSV.TitleText = ArrayStr[i - 1];
                                }
                                if (ArrayStr.Length > i++)
				                {
                                    DataFromCSV.UserLink1 = ArrayStr[i - 1];
                                }
							    // When the link text lacks the fixed marker checked here, every
							    // field after the fourth is joined back onto the link with the
							    // separator, so a link that held separators is restored whole.
							    if (DataFromCSV.UserLink1 != null && DataFromCSV.UserLink1.IndexOf("www.mapsite.example") == -1) // Catch bug in website, extra spurious characters
							    {
	                                // Concatenate the rest adding commas
					                while (ArrayStr.Length > i++)
					                {
						                DataFromCSV.UserLink1 += Utils.CSVSeparatorChar;
						                DataFromCSV.UserLink1 += ArrayStr[i - 1];
					                }
							    }
                                DataFromCSVList.Add(DataFromCSV);
                            }
                        }
                    }
                    // Reached only after the whole file has been read without an exception; the
                    // form then closes.
                    AddMultiplePOIs(DataFromCSVList);
                    Close();
                }
            }
			catch (Exception exc)
			{
				MessageBox.Show("Error: Could not read file from disk. Original error: " + exc.Message); 
			}
        }
		#endregion

        public void AddMultiplePOIs(List<DataFromCSV> DataFromCSVList)
        {
            // Show form to waiting
            LoadPOIsProgressForm LoadPOIsProgressForm = new LoadPOIsProgressForm();

            // Show the progress form.
            LoadPOIsProgressForm.Show();
            // The bar runs from 0 to the number of parsed lines and goes up by one for each place
            // processed.
            LoadPOIsProgressForm.LoadPOIsProgressBar.Maximum = DataFromCSVList.Count;
            LoadPOIsProgressForm.LoadPOIsProgressBar.Minimum = 0;
            LoadPOIsProgressForm.LoadPOIsProgressBar.Value = 0;
            // Loaded
            int LoadedItems = 0;
            // Counter of added places
            int AddedItems = 0;

            // Find GMapUserControl
            GMapUserControl GMapUserControl = Utils.FindTaskPane_wtih_GMapUserControl();
            // If no map control is found, the loop is skipped and both counters stay 0, so no
            // warning is shown and only the progress form closes.
            if (GMapUserControl != null)
            {
                foreach (DataFromCSV DataFromCSV in DataFromCSVList)
                {
                    // Select PlaceMark by Category name
					string MarkerFileName = ThisAddIn.DefaultMarkerFileName;
                    // A category that is an existing file path is used as the marker image;
                    // otherwise the name is looked up as an icon, and if that also gives an empty
                    // result the default marker is kept.
                    if (File.Exists(DataFromCSV.Category))
                    {
                        MarkerFileName = DataFromCSV.Category;
                    }
                    else
                    {
                        if (EditPOIIconsForm.GetFullPath_to_IconFileName(DataFromCSV.Category) != string.Empty)
                        {
                            MarkerFileName = EditPOIIconsForm.GetFullPath_to_IconFileName(DataFromCSV.Category);
                        }
                    }
					// -1 means no link. The checks below are prefix tests on the lowercased text,
					// tried in order: slide is 0, a web or ftp address is 3, first, next, previous
					// or last is 1, and a custom show is 2.
					int UserLinkType = -1;
					string UserLinkString = string.Empty;
					// Classify user link type
	                if (DataFromCSV.UserLink1 != null && DataFromCSV.UserLink1 != string.Empty)
	                {
						if (DataFromCSV.UserLink1.ToLower().IndexOf("slide") == 0)	// Make sure a SLIDE or a Slide is recognised
						{
                            UserLinkType = 0; 
							UserLinkString = DataFromCSV.UserLink1;
							// Only the "slide " and "Slide " spellings lose their space, so "slide
							// 5" becomes "slide5".
							if (UserLinkString.IndexOf("slide ") != -1)
							{
								UserLinkString = UserLinkString.Replace("slide ","slide");
							}
							if (UserLinkString.IndexOf("Slide ") != -1)
							{
								UserLinkString = UserLinkString.Replace("Slide ","Slide");
							}
						}
						else if (DataFromCSV.UserLink1.ToLower().IndexOf("http://") == 0 
							|| DataFromCSV.UserLink1.ToLower().IndexOf("https://") == 0 
							|| DataFromCSV.UserLink1.ToLower().IndexOf("ftp://") == 0
							|| DataFromCSV.UserLink1.ToLower().IndexOf("ftps://") == 0
							|| DataFromCSV.UserLink1.ToLower().IndexOf("www.") == 0 )
						{
                            UserLinkType = 3; 
							UserLinkString = DataFromCSV.UserLink1;
						}
						else if (DataFromCSV.UserLink1.ToLower().IndexOf("first") == 0 )
						{
                            UserLinkType = 1; 
							// The four keywords map to entries 0 to 3 of
							// Special_internal_link_Names, so "Next slide" becomes entry 1.
							UserLinkString = LinkOfPOIForm.Special_internal_link_Names[0];
						}
						else if  ( DataFromCSV.UserLink1.ToLower().IndexOf("next") == 0)
						{
                            UserLinkType = 1; 
							UserLinkString = LinkOfPOIForm.Special_internal_link_Names[1];
						}
						else if (DataFromCSV.UserLink1.ToLower().IndexOf("previous") == 0)
						{
                            UserLinkType = 1; 
							UserLinkString = LinkOfPOIForm.Special_internal_link_Names[2];
						}
						else if (DataFromCSV.UserLink1.ToLower().IndexOf("last") == 0 )
						{
                            UserLinkType = 1; 
							UserLinkString = LinkOfPOIForm.Special_internal_link_Names[3];
						}
						else if (DataFromCSV.UserLink1.ToLower().IndexOf("custom show") == 0 )
						{
							// "custom show" is 11 characters long, so the rest is read as a
							// 1-based position among the named shows. For example, "custom show 2"
							// picks the second one. Text that is not a number, like a position
							// with no matching show, leaves type -1.
							int SlidePosInNameSlideShows;
							int.TryParse(DataFromCSV.UserLink1.Substring(11), out SlidePosInNameSlideShows);
							int EnumeratedPosition = 0;
							// Only NamedSlideShow items are counted, and a parsed value of 0 never
							// matches, because the counter is at least 1 when it is compared.
							foreach (object SlideShowObject in Globals.ThisAddIn.Application.ActivePresentation.SlideShowSettings.NamedSlideShows)
							{
								if (SlideShowObject is NamedSlideShow)
								{
									EnumeratedPosition++;
									if (EnumeratedPosition == SlidePosInNameSlideShows) 
									{
										UserLinkType = 2; 
										UserLinkString = (SlideShowObject as NamedSlideShow).Name;
										break;
									}
								}
							}
						}
	                }
                    // Add point 
                    System.Threading.Thread.Sleep(GeoCoding.PauseBetweenGecodingRequests);
					// An empty or missing title falls back to the address; the count goes up only
					// when AddPOI returns true.
					if (GMapUserControl.AddPOI(DataFromCSV.CompleteAddress 
						, (DataFromCSV.TitleText != null && DataFromCSV.TitleText != string.Empty)?DataFromCSV.TitleText:DataFromCSV.CompleteAddress
						, MarkerFileName
						, string.Empty
						, UserLinkType
						, UserLinkString))
                    {
                        AddedItems++;
                    };
                    // Just this part for progress visualization
                    LoadPOIsProgressForm.LoadPOIsProgressBar.Value = ++LoadedItems;
                    LoadPOIsProgressForm.LoadPOIsCountLabel.Text = "Loaded " + LoadedItems.ToString()
                        + " places from " + DataFromCSVList.Count.ToString();
                    // Refresh redraws the progress form right away, because this loop runs on the
                    // UI thread without pausing for messages.
                    LoadPOIsProgressForm.Refresh();
                }
            }
        // A difference between the places read and the places added is reported as credits running
        // out.
        if (AddedItems != LoadedItems)
		{
	                MessageBox.Show("Warning! " + "Added only " + AddedItems.ToString() + 
	                    " places from " + LoadedItems.ToString() + ", because number of credits depleted. \n Please purchase more credits to use MapPrez." );
	        }
            LoadPOIsProgressForm.Close();
        }

        private void HelpButton_Click(object sender, EventArgs e)
        {
            Help.ShowHelpPage(Help.MapPrez_Help_from_LoadPOIfromCSV_Form);
        }

        private void OpenExampleButton_Click(object sender, EventArgs e)
        {
			// Opens the example CSV from the ExampleData folder under the start directory.
			Help.OpenURLinDefaultBrowser(Path.Combine(ThisAddIn.StartDir, "ExampleData", "PMP_Example.csv"));
        }

        private void LoadPOIfromCSVForm_Load(object sender, EventArgs e)
        {
            // Closing here, when the connection check fails, stops the form from being used.
            if (!Utils.CheckInternetConnectionAvaible(true))
            {
                this.Close();
            }
        }
		#endregion
	}
}
