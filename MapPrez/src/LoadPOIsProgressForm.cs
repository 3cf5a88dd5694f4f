using System.Windows.Forms;

namespace MapPrez
{
    /// <summary>
    /// Shown while places from a CSV file are added; the caller moves the bar and sets the count text.
    /// </summary>
    public class LoadPOIsProgressForm : Form
    {
        public ProgressBar LoadPOIsProgressBar;
        public Label LoadPOIsCountLabel;

        /// <summary>
        /// The form never updates its bar or label itself; it shows only what the caller writes to
        /// these public fields.
        /// </summary>
        public LoadPOIsProgressForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.LoadPOIsProgressBar = new ProgressBar();
            this.LoadPOIsCountLabel = new Label();
            this.SuspendLayout();
            this.LoadPOIsProgressBar.Location = new System.Drawing.Point(12, 12);
            this.LoadPOIsProgressBar.Name = "LoadPOIsProgressBar";
            this.LoadPOIsProgressBar.Size = new System.Drawing.Size(300, 23);
            this.LoadPOIsCountLabel.AutoSize = true;
            this.LoadPOIsCountLabel.Location = new System.Drawing.Point(12, 44);
            this.LoadPOIsCountLabel.Name = "LoadPOIsCountLabel";
            this.LoadPOIsCountLabel.Text = "Loading places...";
            this.ClientSize = new System.Drawing.Size(324, 70);
            this.Controls.Add(this.LoadPOIsProgressBar);
            this.Controls.Add(this.LoadPOIsCountLabel);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "LoadPOIsProgressForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "MapPrez – Loading places";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
