/*
 * Shows a fixed-size Yes/No dialog with the given message under the program's name. Both buttons
 * set DialogResult, so ShowDialog closes the form and returns Yes or No. AppTests finds this
 * dialog by its caption and by the button texts.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PhotoAlbum
{
    public class frmask : Form
    {
        #region Constructor
        public frmask(string message)
        {
            Text = MyGlobals.AppName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(300, 100);

            Button btnYes = new Button { Text = "Yes", DialogResult = DialogResult.Yes, Location = new Point(130, 65) };
            Button btnNo = new Button { Text = "No", DialogResult = DialogResult.No, Location = new Point(213, 65) };
            Controls.Add(new Label { Text = message, Location = new Point(12, 20), Size = new Size(276, 30) });
            Controls.Add(btnYes);
            Controls.Add(btnNo);
            // Enter presses Yes and Escape presses No.
            AcceptButton = btnYes;
            CancelButton = btnNo;
        }
        #endregion
    }
}
