/*
 * Holds application-wide constants and mutable static state. These are the app identity used in
 * message box titles, page limits, service endpoints and flags read across the forms. It also
 * holds the credentials that UpdateBalance sends.
 */
using System.Windows.Forms;
using System.Runtime.Serialization.Json;
using System.IO.Compression;
using PhotoAlbum.Properties;

namespace PhotoAlbum
{
    public static class MyGlobals
    {
        public const string AUTH_TOKEN = "AUTH_TOKEN_PLACEHOLDER";

        public const string AppVersion = "2.0.0.4";
        public const string AppName = "ePhoto Album Creator";
        public const string AppAuthor = "Example Publisher";
        public const string AppEmail = "info@albumservice.example";
        public const string AppWebsite = "http://albumservice.example";
        public const int MaximumPage = 202;
        public const int OneAlbumPage = 122;

        /// <summary>
        /// Evaluated once when the class is first used, so a later change to ALBUM_SERVICE_URL does
        /// not reach BASEURI or MUSICURI.
        /// </summary>
        public static string BASEURI = AccessFile.ServiceUrl() + "ePhotoAlbum.svc/";

        public static string MUSICURI = AccessFile.ServiceUrl() + "MusicFiles/";

        //Form collections
        public static frmSplashScreen SplashForm;

        //Flag declarations
        public static bool Uploading = false;
        public static bool HasBlankSheet = false;

        /// <summary>
        /// CloseApp shows this text in its confirmation dialog.
        /// </summary>
        public static string ExitMessage = "You want to Exit, Sure ?";
        public static int WhiteCounter = 1;

        public static bool moreAlbum = false;
        public static bool limitAlbum = false;
        public static string LastError = string.Empty;

        /// <summary>
        /// These are read by UpdateBalance to build its login path, so they must be filled before
        /// it runs.
        /// </summary>
        public static string tempuser = string.Empty;
        public static string temppass = string.Empty;
    }
}
