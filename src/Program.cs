using System;
using System.Windows.Forms;

namespace PhotoAlbum
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        internal static void Main()
        {
            Application.EnableVisualStyles();
            MyGlobals.SplashForm = new frmSplashScreen();
            Application.Run(MyGlobals.SplashForm);
        }
    }
}
