/*
 * Starts the program by turning on visual styles, making sure the application folder exists, and
 * then running the splash form, kept in MyGlobals.SplashForm, as the main form.
 */
using System;
using System.IO;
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
            // CreateDirectory does nothing when the folder already exists, so this step is
            // harmless on every start after the first.
            Directory.CreateDirectory(MyFunctions.GetAppPath());
            MyGlobals.SplashForm = new frmSplashScreen();
            // Run keeps the message loop going on this thread and returns once the splash form
            // closes or Application.Exit is called; AppTests relies on this return.
            Application.Run(MyGlobals.SplashForm);
        }
    }
}
