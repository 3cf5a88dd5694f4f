/*
 * Shows the add-in's settings dialog and writes the choices back to the shared options. The
 * constructor builds the controls, then copies ActiveOptions.CurrentOptions into them. OK builds a
 * new Options object from the controls, keeps the stored trial start date, saves the result to the
 * registry and closes. Cancel closes and leaves the shared options as they were. The chosen text
 * color lives only in a panel's BackColor between the color dialog and the save. Other buttons
 * open the help page and two dialogs.
 */
namespace MapPrez
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class OptionsForm : System.Windows.Forms.Form
    {
        #region Fields

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.CheckBox GroupShapesCheckBox;
        private System.Windows.Forms.GroupBox Place_text_font_groupBox;
        private System.Windows.Forms.Label Place_text_font_size_Label;
        private System.Windows.Forms.ComboBox Place_text_font_sizeCB;
        private System.Windows.Forms.Button Place_text_font_size_ColorButton;
        private System.Windows.Forms.Panel Place_text_font_size_ColorPanel;
        private System.Windows.Forms.Label Place_text_font_size_ColorLabel;
        private System.Windows.Forms.ColorDialog Place_text_font_size_colorDialog;
        private System.Windows.Forms.CheckBox Place_text_font_ItalicCB;
        private System.Windows.Forms.CheckBox Place_text_font_UnderlineCB;
        private System.Windows.Forms.CheckBox Place_text_font_BoldCB;
        private System.Windows.Forms.GroupBox Place_text_locationGroupBox;
        private System.Windows.Forms.RadioButton RightRB;
        private System.Windows.Forms.RadioButton LeftRB;
        private System.Windows.Forms.RadioButton TopRB;
        private System.Windows.Forms.RadioButton BottomRB;
        private System.Windows.Forms.CheckBox Show_categorys_namesCheckBox;
        private System.Windows.Forms.CheckBox Place_text_font_ShadowCB;
        private System.Windows.Forms.CheckBox Tip_Use_the_MB_CB;
        private System.Windows.Forms.CheckBox DoNotShowYour_map_has_been_added_to_the_current_slideCB;
        private System.Windows.Forms.CheckBox AutomaticallyCloseMapEditor_After_map_is_insertedCB;
        private System.Windows.Forms.CheckBox DoNotShow_click_Refresh_Places_to_reset_their_locationsCB;
        private System.Windows.Forms.Button AdvencedButton;
        private Label HelpLabel;
        /// <summary>
        /// Choices offered in the font size box; SetControlValues loads them, and the user may
        /// still type a size not in this list.
        /// </summary>
        public static string[] Place_text_font_sizes = new string[] { "8", "9", "10", "11", "12", "14", "16", "18", "20", "24", "28", "32", "36", "40", "44", "48", "54", "60", "66", "72", "80", "88", "96" };
        private Button HelpButton;
        private Button ConnectionButton;
        #endregion Fields
        #region Constructors

        public OptionsForm()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, because SetControlValues writes to the controls it
            // creates.
            SetControlValues(ActiveOptions.CurrentOptions);
        }

        #endregion Constructors
        #region Methods

        private void SetControlValues(Options options)
        {
            this.GroupShapesCheckBox.Checked = options.GroupShapes;
            this.Show_categorys_namesCheckBox.Checked = options.Show_categorys_names;

            // Clearing first keeps the size list from doubling if this method runs more than once
            // on the same form.
            this.Place_text_font_sizeCB.Items.Clear();
            this.Place_text_font_sizeCB.Items.AddRange(Place_text_font_sizes);
            // A stored size of 12.0 shows as "12" and matches a list entry; a size such as 10.5
            // shows as typed text with no list entry selected.
            this.Place_text_font_sizeCB.Text = options.TextShapeFontSize.ToString();
            this.Place_text_font_size_ColorPanel.BackColor = options.TextShapeColor;
            this.Place_text_font_ItalicCB.Checked = options.Italic;
            this.Place_text_font_BoldCB.Checked = options.Bold;
            this.Place_text_font_UnderlineCB.Checked = options.Underline;
            this.Place_text_font_ShadowCB.Checked = options.Shadow;
            // Codes 0 to 3 map to Bottom, Top, Left and Right; any other stored value leaves all
            // four radio buttons unchecked.
            this.BottomRB.Checked = options.Place_text_location == 0;
            this.TopRB.Checked = options.Place_text_location == 1;
            this.LeftRB.Checked = options.Place_text_location == 2;
            this.RightRB.Checked = options.Place_text_location == 3;
            
            Tip_Use_the_MB_CB.Checked = options.DoNotShow_Tip_Use_the_left_MB_to_pan_around_the_map_and_the_right_MB;
            DoNotShow_click_Refresh_Places_to_reset_their_locationsCB.Checked = options.DoNotShow_click_Refresh_Places_to_reset_their_locations;
            DoNotShowYour_map_has_been_added_to_the_current_slideCB.Checked = options.DoNotShowYour_map_has_been_added_to_the_current_slide;
            AutomaticallyCloseMapEditor_After_map_is_insertedCB.Checked = options.AutomaticallyCloseMapEditor_After_map_is_inserted;
            // Setting Checked in code does not raise Click, so the handler is called here to match
            // the auto-close box's visibility to the loaded value.
            DoNotShowYour_map_has_been_added_to_the_current_slideCB_Click(this, new EventArgs());
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Read before CurrentOptions is replaced, because GetControlValues returns an object
            // that never takes the old date.
            System.DateTime trialStartDateSave = ActiveOptions.CurrentOptions.TrialStartDate;
            ActiveOptions.CurrentOptions = GetControlValues();
            // Ensure that when the Options form is updated, the TrialStartDate is not reset
            ActiveOptions.CurrentOptions.TrialStartDate = trialStartDateSave;
            // Saving happens only on OK; Cancel skips this, so edits on the form are lost.
            ActiveOptions.SaveOptionsToRegistry();
            this.Close();
        }

        private Options GetControlValues()
        {
            // Any Options member this method does not set keeps whatever value the Options
            // constructor gives it.
            Options options = new Options();
            options.GroupShapes = this.GroupShapesCheckBox.Checked;
            options.Show_categorys_names = this.Show_categorys_namesCheckBox.Checked;
       
            double fontSize;
            // Text that does not parse as a double, such as "abc", is ignored, and the size stays
            // at the constructor's value; parsing follows the current culture.
            if (!string.IsNullOrEmpty(Place_text_font_sizeCB.Text) && double.TryParse(this.Place_text_font_sizeCB.Text, out fontSize))
            {
                options.TextShapeFontSize = fontSize;
            }
            options.TextShapeColor = this.Place_text_font_size_ColorPanel.BackColor;
            options.Italic = this.Place_text_font_ItalicCB.Checked;
            options.Bold = this.Place_text_font_BoldCB.Checked;
            options.Underline = this.Place_text_font_UnderlineCB.Checked;
            options.Shadow= this.Place_text_font_ShadowCB.Checked;

            // If no radio button is checked, Place_text_location is not assigned here.
            if (this.BottomRB.Checked) { options.Place_text_location = 0; }
            else if (this.TopRB.Checked) { options.Place_text_location = 1; }
            else if (this.LeftRB.Checked) { options.Place_text_location = 2; }
            else if (this.RightRB.Checked) { options.Place_text_location = 3; }
                        
            options.DoNotShow_Tip_Use_the_left_MB_to_pan_around_the_map_and_the_right_MB = Tip_Use_the_MB_CB.Checked;
            options.DoNotShow_click_Refresh_Places_to_reset_their_locations = DoNotShow_click_Refresh_Places_to_reset_their_locationsCB.Checked;
            // The auto-close box is read even while hidden, so its last state is saved whatever
            // the box above it shows.
            options.DoNotShowYour_map_has_been_added_to_the_current_slide = DoNotShowYour_map_has_been_added_to_the_current_slideCB.Checked;
            options.AutomaticallyCloseMapEditor_After_map_is_inserted =AutomaticallyCloseMapEditor_After_map_is_insertedCB.Checked;
           
            return options;
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Place_text_font_size_ColorButton_Click(object sender, EventArgs e)
        {
            // Opens the dialog on the current color, and the panel changes only if the user
            // confirms, so cancelling the dialog keeps the old color.
            this.Place_text_font_size_colorDialog.Color = this.Place_text_font_size_ColorPanel.BackColor;
            if (this.Place_text_font_size_colorDialog.ShowDialog() == DialogResult.OK)
            {
                this.Place_text_font_size_ColorPanel.BackColor = this.Place_text_font_size_colorDialog.Color;
            }
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void DoNotShowYour_map_has_been_added_to_the_current_slideCB_Click(object sender, EventArgs e)
        {
            // The auto-close choice is shown only while the "do not show" box is checked;
            // unchecking it hides the choice but keeps its Checked value.
            AutomaticallyCloseMapEditor_After_map_is_insertedCB.Visible = DoNotShowYour_map_has_been_added_to_the_current_slideCB.Checked;
        }

        private void AdvencedButton_Click(object sender, EventArgs e)
        {
            // The using block disposes the modal dialog once it closes; this form does not read
            // any result from it.
            using (ConfigureGoogleMapsKeyForm form = new ConfigureGoogleMapsKeyForm())
                form.ShowDialog();
        }
        
        private void HelpButton_Click(object sender, EventArgs e)
        {
            Help.ShowHelpPage(Help.MapPrez_Help_from_Options_Form);
        }

        private void ConnectionButton_Click(object sender, EventArgs e)
        {
            // Same modal pattern as the Advanced button, applied to the connection settings
            // dialog.
            using (ConnectionSettingsForm form = new ConnectionSettingsForm())
                form.ShowDialog();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose and only when set;
            // InitializeComponent here never assigns it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires the click handlers. The panel's HotTrack
        /// color is only a starting value, because SetControlValues overwrites it. Layout stays
        /// suspended until every child control has been added.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
            this.Cancel = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.GroupShapesCheckBox = new System.Windows.Forms.CheckBox();
            this.Place_text_font_groupBox = new System.Windows.Forms.GroupBox();
            this.HelpLabel = new System.Windows.Forms.Label();
            this.Place_text_font_ShadowCB = new System.Windows.Forms.CheckBox();
            this.Place_text_font_UnderlineCB = new System.Windows.Forms.CheckBox();
            this.Place_text_font_BoldCB = new System.Windows.Forms.CheckBox();
            this.Place_text_font_ItalicCB = new System.Windows.Forms.CheckBox();
            this.Place_text_font_size_ColorButton = new System.Windows.Forms.Button();
            this.Place_text_font_size_ColorPanel = new System.Windows.Forms.Panel();
            this.Place_text_font_size_ColorLabel = new System.Windows.Forms.Label();
            this.Place_text_font_size_Label = new System.Windows.Forms.Label();
            this.Place_text_font_sizeCB = new System.Windows.Forms.ComboBox();
            this.Place_text_font_size_colorDialog = new System.Windows.Forms.ColorDialog();
            this.Place_text_locationGroupBox = new System.Windows.Forms.GroupBox();
            this.RightRB = new System.Windows.Forms.RadioButton();
            this.LeftRB = new System.Windows.Forms.RadioButton();
            this.TopRB = new System.Windows.Forms.RadioButton();
            this.BottomRB = new System.Windows.Forms.RadioButton();
            this.Show_categorys_namesCheckBox = new System.Windows.Forms.CheckBox();
            this.Tip_Use_the_MB_CB = new System.Windows.Forms.CheckBox();
            this.DoNotShowYour_map_has_been_added_to_the_current_slideCB = new System.Windows.Forms.CheckBox();
            this.AutomaticallyCloseMapEditor_After_map_is_insertedCB = new System.Windows.Forms.CheckBox();
            this.DoNotShow_click_Refresh_Places_to_reset_their_locationsCB = new System.Windows.Forms.CheckBox();
            this.AdvencedButton = new System.Windows.Forms.Button();
            this.HelpButton = new System.Windows.Forms.Button();
            this.ConnectionButton = new System.Windows.Forms.Button();
            this.Place_text_font_groupBox.SuspendLayout();
            this.Place_text_locationGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // Cancel
            // 
            this.Cancel.Location = new System.Drawing.Point(238, 547);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.TabIndex = 13;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(132, 547);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 12;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // GroupShapesCheckBox
            // 
            this.GroupShapesCheckBox.AutoSize = true;
            this.GroupShapesCheckBox.Location = new System.Drawing.Point(29, 22);
            this.GroupShapesCheckBox.Name = "GroupShapesCheckBox";
            this.GroupShapesCheckBox.Size = new System.Drawing.Size(190, 17);
            this.GroupShapesCheckBox.TabIndex = 14;
            this.GroupShapesCheckBox.Text = "Group places in the same category";
            this.GroupShapesCheckBox.UseVisualStyleBackColor = true;
            // 
            // Place_text_font_groupBox
            // 
            this.Place_text_font_groupBox.Controls.Add(this.HelpLabel);
            this.Place_text_font_groupBox.Controls.Add(this.Place_text_font_ShadowCB);
            this.Place_text_font_groupBox.Controls.Add(this.Place_text_font_UnderlineCB);
            this.Place_text_font_groupBox.Controls.Add(this.Place_text_font_BoldCB);
            this.Place_text_font_groupBox.Controls.Add(this.Place_text_font_ItalicCB);
            this.Place_text_font_groupBox.Controls.Add(this.Place_text_font_size_ColorButton);
            this.Place_text_font_groupBox.Controls.Add(this.Place_text_font_size_ColorPanel);
            this.Place_text_font_groupBox.Controls.Add(this.Place_text_font_size_ColorLabel);
            this.Place_text_font_groupBox.Controls.Add(this.Place_text_font_size_Label);
            this.Place_text_font_groupBox.Controls.Add(this.Place_text_font_sizeCB);
            this.Place_text_font_groupBox.Location = new System.Drawing.Point(29, 94);
            this.Place_text_font_groupBox.Name = "Place_text_font_groupBox";
            this.Place_text_font_groupBox.Size = new System.Drawing.Size(371, 151);
            this.Place_text_font_groupBox.TabIndex = 15;
            this.Place_text_font_groupBox.TabStop = false;
            this.Place_text_font_groupBox.Text = "Place text font:";
            // 
            // HelpLabel
            // 
            this.HelpLabel.AutoSize = true;
            this.HelpLabel.Location = new System.Drawing.Point(7, 132);
            this.HelpLabel.Name = "HelpLabel";
            this.HelpLabel.Size = new System.Drawing.Size(347, 13);
            this.HelpLabel.TabIndex = 22;
            this.HelpLabel.Text = "You will be able to use all the PowerPoint tools to format text on the slide";
            // 
            // Place_text_font_ShadowCB
            // 
            this.Place_text_font_ShadowCB.AutoSize = true;
            this.Place_text_font_ShadowCB.Location = new System.Drawing.Point(137, 107);
            this.Place_text_font_ShadowCB.Name = "Place_text_font_ShadowCB";
            this.Place_text_font_ShadowCB.Size = new System.Drawing.Size(65, 17);
            this.Place_text_font_ShadowCB.TabIndex = 21;
            this.Place_text_font_ShadowCB.Text = "Shadow";
            this.Place_text_font_ShadowCB.UseVisualStyleBackColor = true;
            // 
            // Place_text_font_UnderlineCB
            // 
            this.Place_text_font_UnderlineCB.AutoSize = true;
            this.Place_text_font_UnderlineCB.Location = new System.Drawing.Point(137, 84);
            this.Place_text_font_UnderlineCB.Name = "Place_text_font_UnderlineCB";
            this.Place_text_font_UnderlineCB.Size = new System.Drawing.Size(71, 17);
            this.Place_text_font_UnderlineCB.TabIndex = 20;
            this.Place_text_font_UnderlineCB.Text = "Underline";
            this.Place_text_font_UnderlineCB.UseVisualStyleBackColor = true;
            // 
            // Place_text_font_BoldCB
            // 
            this.Place_text_font_BoldCB.AutoSize = true;
            this.Place_text_font_BoldCB.Location = new System.Drawing.Point(18, 107);
            this.Place_text_font_BoldCB.Name = "Place_text_font_BoldCB";
            this.Place_text_font_BoldCB.Size = new System.Drawing.Size(47, 17);
            this.Place_text_font_BoldCB.TabIndex = 19;
            this.Place_text_font_BoldCB.Text = "Bold";
            this.Place_text_font_BoldCB.UseVisualStyleBackColor = true;
            // 
            // Place_text_font_ItalicCB
            // 
            this.Place_text_font_ItalicCB.AutoSize = true;
            this.Place_text_font_ItalicCB.Location = new System.Drawing.Point(18, 84);
            this.Place_text_font_ItalicCB.Name = "Place_text_font_ItalicCB";
            this.Place_text_font_ItalicCB.Size = new System.Drawing.Size(48, 17);
            this.Place_text_font_ItalicCB.TabIndex = 18;
            this.Place_text_font_ItalicCB.Text = "Italic";
            this.Place_text_font_ItalicCB.UseVisualStyleBackColor = true;
            // 
            // Place_text_font_size_ColorButton
            // 
            this.Place_text_font_size_ColorButton.Location = new System.Drawing.Point(125, 46);
            this.Place_text_font_size_ColorButton.Name = "Place_text_font_size_ColorButton";
            this.Place_text_font_size_ColorButton.Size = new System.Drawing.Size(53, 23);
            this.Place_text_font_size_ColorButton.TabIndex = 17;
            this.Place_text_font_size_ColorButton.Text = "Change";
            this.Place_text_font_size_ColorButton.UseVisualStyleBackColor = true;
            this.Place_text_font_size_ColorButton.Click += new System.EventHandler(this.Place_text_font_size_ColorButton_Click);
            // 
            // Place_text_font_size_ColorPanel
            // 
            this.Place_text_font_size_ColorPanel.BackColor = System.Drawing.SystemColors.HotTrack;
            this.Place_text_font_size_ColorPanel.Location = new System.Drawing.Point(55, 46);
            this.Place_text_font_size_ColorPanel.Name = "Place_text_font_size_ColorPanel";
            this.Place_text_font_size_ColorPanel.Size = new System.Drawing.Size(63, 25);
            this.Place_text_font_size_ColorPanel.TabIndex = 16;
            // 
            // Place_text_font_size_ColorLabel
            // 
            this.Place_text_font_size_ColorLabel.AutoSize = true;
            this.Place_text_font_size_ColorLabel.Location = new System.Drawing.Point(15, 53);
            this.Place_text_font_size_ColorLabel.Name = "Place_text_font_size_ColorLabel";
            this.Place_text_font_size_ColorLabel.Size = new System.Drawing.Size(34, 13);
            this.Place_text_font_size_ColorLabel.TabIndex = 2;
            this.Place_text_font_size_ColorLabel.Text = "Color:";
            // 
            // Place_text_font_size_Label
            // 
            this.Place_text_font_size_Label.AutoSize = true;
            this.Place_text_font_size_Label.Location = new System.Drawing.Point(19, 22);
            this.Place_text_font_size_Label.Name = "Place_text_font_size_Label";
            this.Place_text_font_size_Label.Size = new System.Drawing.Size(30, 13);
            this.Place_text_font_size_Label.TabIndex = 1;
            this.Place_text_font_size_Label.Text = "Size:";
            // 
            // Place_text_font_sizeCB
            // 
            this.Place_text_font_sizeCB.FormattingEnabled = true;
            this.Place_text_font_sizeCB.Location = new System.Drawing.Point(55, 19);
            this.Place_text_font_sizeCB.Name = "Place_text_font_sizeCB";
            this.Place_text_font_sizeCB.Size = new System.Drawing.Size(63, 21);
            this.Place_text_font_sizeCB.TabIndex = 0;
            // 
            // Place_text_locationGroupBox
            // 
            this.Place_text_locationGroupBox.Controls.Add(this.RightRB);
            this.Place_text_locationGroupBox.Controls.Add(this.LeftRB);
            this.Place_text_locationGroupBox.Controls.Add(this.TopRB);
            this.Place_text_locationGroupBox.Controls.Add(this.BottomRB);
            this.Place_text_locationGroupBox.Location = new System.Drawing.Point(29, 251);
            this.Place_text_locationGroupBox.Name = "Place_text_locationGroupBox";
            this.Place_text_locationGroupBox.Size = new System.Drawing.Size(371, 81);
            this.Place_text_locationGroupBox.TabIndex = 16;
            this.Place_text_locationGroupBox.TabStop = false;
            this.Place_text_locationGroupBox.Text = "Place text location:";
            // 
            // RightRB
            // 
            this.RightRB.AutoSize = true;
            this.RightRB.Location = new System.Drawing.Point(137, 43);
            this.RightRB.Name = "RightRB";
            this.RightRB.Size = new System.Drawing.Size(50, 17);
            this.RightRB.TabIndex = 3;
            this.RightRB.TabStop = true;
            this.RightRB.Text = "Right";
            this.RightRB.UseVisualStyleBackColor = true;
            this.RightRB.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // LeftRB
            // 
            this.LeftRB.AutoSize = true;
            this.LeftRB.Location = new System.Drawing.Point(137, 20);
            this.LeftRB.Name = "LeftRB";
            this.LeftRB.Size = new System.Drawing.Size(43, 17);
            this.LeftRB.TabIndex = 2;
            this.LeftRB.TabStop = true;
            this.LeftRB.Text = "Left";
            this.LeftRB.UseVisualStyleBackColor = true;
            // 
            // TopRB
            // 
            this.TopRB.AutoSize = true;
            this.TopRB.Location = new System.Drawing.Point(18, 43);
            this.TopRB.Name = "TopRB";
            this.TopRB.Size = new System.Drawing.Size(44, 17);
            this.TopRB.TabIndex = 1;
            this.TopRB.TabStop = true;
            this.TopRB.Text = "Top";
            this.TopRB.UseVisualStyleBackColor = true;
            // 
            // BottomRB
            // 
            this.BottomRB.AutoSize = true;
            this.BottomRB.Location = new System.Drawing.Point(18, 20);
            this.BottomRB.Name = "BottomRB";
            this.BottomRB.Size = new System.Drawing.Size(58, 17);
            this.BottomRB.TabIndex = 0;
            this.BottomRB.TabStop = true;
            this.BottomRB.Text = "Bottom";
            this.BottomRB.UseVisualStyleBackColor = true;
            // 
            // Show_categorys_namesCheckBox
            // 
            this.Show_categorys_namesCheckBox.AutoSize = true;
            this.Show_categorys_namesCheckBox.Location = new System.Drawing.Point(29, 45);
            this.Show_categorys_namesCheckBox.Name = "Show_categorys_namesCheckBox";
            this.Show_categorys_namesCheckBox.Size = new System.Drawing.Size(211, 17);
            this.Show_categorys_namesCheckBox.TabIndex = 17;
            this.Show_categorys_namesCheckBox.Text = "Append category names in place labels";
            this.Show_categorys_namesCheckBox.UseVisualStyleBackColor = true;
            // 
            // Tip_Use_the_MB_CB
            // 
            this.Tip_Use_the_MB_CB.Location = new System.Drawing.Point(29, 334);
            this.Tip_Use_the_MB_CB.Name = "Tip_Use_the_MB_CB";
            this.Tip_Use_the_MB_CB.Size = new System.Drawing.Size(340, 41);
            this.Tip_Use_the_MB_CB.TabIndex = 18;
            this.Tip_Use_the_MB_CB.Text = "Do not show \"Tip: Use the left mouse button to pan around the map and the right mo" +
                "use button to add/delete/edit places\" again.";
            this.Tip_Use_the_MB_CB.UseVisualStyleBackColor = true;
            // 
            // DoNotShowYour_map_has_been_added_to_the_current_slideCB
            // 
            this.DoNotShowYour_map_has_been_added_to_the_current_slideCB.Location = new System.Drawing.Point(29, 428);
            this.DoNotShowYour_map_has_been_added_to_the_current_slideCB.Name = "DoNotShowYour_map_has_been_added_to_the_current_slideCB";
            this.DoNotShowYour_map_has_been_added_to_the_current_slideCB.Size = new System.Drawing.Size(340, 41);
            this.DoNotShowYour_map_has_been_added_to_the_current_slideCB.TabIndex = 19;
            this.DoNotShowYour_map_has_been_added_to_the_current_slideCB.Text = "Do not show \"Your map has been added to the current slide. Have you finished with" +
                " the map editor?\" again.";
            this.DoNotShowYour_map_has_been_added_to_the_current_slideCB.UseVisualStyleBackColor = true;
            this.DoNotShowYour_map_has_been_added_to_the_current_slideCB.Click += new System.EventHandler(this.DoNotShowYour_map_has_been_added_to_the_current_slideCB_Click);
            // 
            // AutomaticallyCloseMapEditor_After_map_is_insertedCB
            // 
            this.AutomaticallyCloseMapEditor_After_map_is_insertedCB.Location = new System.Drawing.Point(29, 478);
            this.AutomaticallyCloseMapEditor_After_map_is_insertedCB.Name = "AutomaticallyCloseMapEditor_After_map_is_insertedCB";
            this.AutomaticallyCloseMapEditor_After_map_is_insertedCB.Size = new System.Drawing.Size(340, 25);
            this.AutomaticallyCloseMapEditor_After_map_is_insertedCB.TabIndex = 20;
            this.AutomaticallyCloseMapEditor_After_map_is_insertedCB.Text = "Automatically close map editor after map is inserted";
            this.AutomaticallyCloseMapEditor_After_map_is_insertedCB.UseVisualStyleBackColor = true;
            // 
            // DoNotShow_click_Refresh_Places_to_reset_their_locationsCB
            // 
            this.DoNotShow_click_Refresh_Places_to_reset_their_locationsCB.Location = new System.Drawing.Point(29, 381);
            this.DoNotShow_click_Refresh_Places_to_reset_their_locationsCB.Name = "DoNotShow_click_Refresh_Places_to_reset_their_locationsCB";
            this.DoNotShow_click_Refresh_Places_to_reset_their_locationsCB.Size = new System.Drawing.Size(340, 41);
            this.DoNotShow_click_Refresh_Places_to_reset_their_locationsCB.TabIndex = 21;
            this.DoNotShow_click_Refresh_Places_to_reset_their_locationsCB.Text = "Do not show \"After moving or resizing the map, click Refresh Places to reset thei" +
                "r locations\" again.";
            this.DoNotShow_click_Refresh_Places_to_reset_their_locationsCB.UseVisualStyleBackColor = true;
            // 
            // AdvencedButton
            // 
            this.AdvencedButton.Location = new System.Drawing.Point(132, 509);
            this.AdvencedButton.Name = "AdvencedButton";
            this.AdvencedButton.Size = new System.Drawing.Size(75, 23);
            this.AdvencedButton.TabIndex = 22;
            this.AdvencedButton.Text = "Advanced";
            this.AdvencedButton.UseVisualStyleBackColor = true;
            this.AdvencedButton.Click += new System.EventHandler(this.AdvencedButton_Click);
            // 
            // HelpButton
            // 
            this.HelpButton.Location = new System.Drawing.Point(29, 547);
            this.HelpButton.Name = "HelpButton";
            this.HelpButton.Size = new System.Drawing.Size(75, 23);
            this.HelpButton.TabIndex = 23;
            this.HelpButton.Text = "Help";
            this.HelpButton.UseVisualStyleBackColor = true;
            this.HelpButton.Click += new System.EventHandler(this.HelpButton_Click);
            // 
            // ConnectionButton
            // 
            this.ConnectionButton.Location = new System.Drawing.Point(29, 509);
            this.ConnectionButton.Name = "ConnectionButton";
            this.ConnectionButton.Size = new System.Drawing.Size(75, 23);
            this.ConnectionButton.TabIndex = 24;
            this.ConnectionButton.Text = "Connection";
            this.ConnectionButton.UseVisualStyleBackColor = true;
            this.ConnectionButton.Click += new System.EventHandler(this.ConnectionButton_Click);
            // 
            // OptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(415, 582);
            this.Controls.Add(this.ConnectionButton);
            this.Controls.Add(this.HelpButton);
            this.Controls.Add(this.AdvencedButton);
            this.Controls.Add(this.DoNotShow_click_Refresh_Places_to_reset_their_locationsCB);
            this.Controls.Add(this.AutomaticallyCloseMapEditor_After_map_is_insertedCB);
            this.Controls.Add(this.DoNotShowYour_map_has_been_added_to_the_current_slideCB);
            this.Controls.Add(this.Tip_Use_the_MB_CB);
            this.Controls.Add(this.Show_categorys_namesCheckBox);
            this.Controls.Add(this.Place_text_locationGroupBox);
            this.Controls.Add(this.Place_text_font_groupBox);
            this.Controls.Add(this.GroupShapesCheckBox);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OkButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "OptionsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MapPrez Options";
            this.Place_text_font_groupBox.ResumeLayout(false);
            this.Place_text_font_groupBox.PerformLayout();
            this.Place_text_locationGroupBox.ResumeLayout(false);
            this.Place_text_locationGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Methods
    }
}
