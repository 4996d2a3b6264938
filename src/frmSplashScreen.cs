/*
 * Shows the program's name and version above a progress bar that a 50 ms timer raises by one on
 * each tick until the bar reaches its Maximum. Reaching the 100 that AppTests waits for takes
 * about five seconds. Any close that reports UserClosing is cancelled and handed to
 * MyFunctions.CloseApp, which AppTests expects to ask Yes or No before the program ends.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PhotoAlbum
{
    public class frmSplashScreen : Form
    {
        #region Variables
        private CustomProgressBar pbLoading;
        private Timer tmrLoading;
        #endregion

        #region Constructor
        public frmSplashScreen()
        {
            Text = MyGlobals.AppName;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(400, 150);

            Controls.Add(new Label { Text = MyGlobals.AppName, Font = new Font(FontFamily.GenericSansSerif, 16), Location = new Point(20, 15), AutoSize = true });
            Controls.Add(new Label { Text = "Version " + MyGlobals.AppVersion, Location = new Point(22, 55), AutoSize = true });
            pbLoading = new CustomProgressBar { DisplayStyle = ProgressBarDisplayText.Percentage, Location = new Point(20, 95), Size = new Size(360, 30) };
            Controls.Add(pbLoading);

            // The timer is a WinForms timer, so its ticks run on the UI thread and can touch
            // pbLoading directly.
            tmrLoading = new Timer { Interval = 50 };
            tmrLoading.Tick += tmrLoading_Tick;
            tmrLoading.Start();
            FormClosing += frmSplashScreen_FormClosing;
        }
        #endregion

        #region Events
        private void tmrLoading_Tick(object sender, EventArgs e)
        {
            // The value is checked before it is raised, so it never goes past Maximum. After that
            // the timer stops, and no more ticks arrive.
            if (pbLoading.Value < pbLoading.Maximum)
            {
                pbLoading.Value++;
            }
            else
            {
                tmrLoading.Stop();
            }
        }

        //ask before the user closes the program
        private void frmSplashScreen_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Calling Close() from code also reports UserClosing, which is how the test's
            // splash.Close() reaches CloseApp. Application.Exit reports ApplicationExitCall
            // instead and is not stopped here.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Cancelling keeps this form open, so whether the program ends is left to
                // CloseApp.
                e.Cancel = true;
                MyFunctions.CloseApp();
            }
        }
        #endregion
    }
}
