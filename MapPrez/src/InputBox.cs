/*
 * Asks for one line of text in a modal dialog and hands it back through a ref parameter. Query
 * builds the form, sets the caption, prompt and starting text, and reads the box only when
 * ShowDialog returns OK. Enter and Escape close the dialog through the buttons' DialogResult
 * values and AcceptButton/CancelButton.
 */
using System.Windows.Forms;

namespace MapPrez
{
    /// <summary>
    /// Small modal dialog asking for one line of text.
    /// </summary>
    public class InputBox : Form
    {
        private Label PromptLabel;
        private TextBox ValueTextBox;
        private Button OkButton;
        private Button Cancel;

        private InputBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the dialog with value as the starting text. Returns true and sets value to the
        /// entered text on OK; Cancel or the close box return false and leave value unchanged.
        /// </summary>
        public static bool Query(string caption, string prompt, ref string value)
        {
            // The using block disposes the form after ShowDialog, because closing a modal form
            // only hides it.
            using (InputBox f = new InputBox())
            {
                f.Text = caption;
                f.PromptLabel.Text = prompt;
                f.ValueTextBox.Text = value;
                if (f.ShowDialog() != DialogResult.OK) return false;
                value = f.ValueTextBox.Text;
                return true;
            }
        }

        private void InitializeComponent()
        {
            this.PromptLabel = new Label();
            this.ValueTextBox = new TextBox();
            this.OkButton = new Button();
            this.Cancel = new Button();
            this.SuspendLayout();
            this.PromptLabel.AutoSize = true;
            this.PromptLabel.Location = new System.Drawing.Point(12, 12);
            this.PromptLabel.Name = "PromptLabel";
            this.ValueTextBox.Location = new System.Drawing.Point(12, 34);
            this.ValueTextBox.Name = "ValueTextBox";
            this.ValueTextBox.Size = new System.Drawing.Size(260, 20);
            this.ValueTextBox.TabIndex = 0;
            this.OkButton.DialogResult = DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(116, 66);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 1;
            this.OkButton.Text = "OK";
            this.Cancel.DialogResult = DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(197, 66);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.TabIndex = 2;
            this.Cancel.Text = "Cancel";
            this.AcceptButton = this.OkButton;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(284, 101);
            this.Controls.Add(this.PromptLabel);
            this.Controls.Add(this.ValueTextBox);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputBox";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
