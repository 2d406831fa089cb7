using System.Drawing;
using System.Windows.Forms;

namespace TIEFormation
{
    /// <summary>
    ///  Settings dialog (/c): the screen saver has no options, so it only tells so
    /// </summary>
    public class SettingsForm : Form
    {
        /// <summary>
        ///  Create the dialog
        /// </summary>
        public SettingsForm()
        {
            // fixed-size dialog titled after the screen saver
            Text = "TIE Formation";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(300, 90);

            // the message
            Label messageLabel = new Label();
            messageLabel.Text = "This screen saver has no options to set.";
            messageLabel.SetBounds(12, 15, 276, 20);
            Controls.Add(messageLabel);

            // OK closes the dialog, also on Enter and Escape
            Button okButton = new Button();
            okButton.Text = "OK";
            okButton.SetBounds(213, 55, 75, 23);
            okButton.Click += delegate { Close(); };
            Controls.Add(okButton);
            AcceptButton = okButton;
            CancelButton = okButton;
        }
    }
}
