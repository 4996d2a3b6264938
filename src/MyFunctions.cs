/*
 * Gathers static helpers shared by the forms. It provides an exit confirmation, message boxes
 * titled with MyGlobals.AppName, and append-only log files under the common application data
 * folder. UpdateBalance logs in to the album service with the credentials held in MyGlobals and
 * copies the returned album counts into the saved user settings. ShowHelpFile writes the embedded
 * help PDF to a temp folder and opens it.
 */
using System;
using System.IO;
using System.Net;
using PhotoAlbum.Login;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.Serialization.Json;
using System.IO.Compression;
using PhotoAlbum.Properties;
using System.Xml.Serialization;


namespace PhotoAlbum
{
    public static class MyFunctions
    {
        public static void CloseApp()
        {
            // The dialog shows MyGlobals.ExitMessage and is disposed when the block ends; any
            // answer other than Yes leaves the application running.
            using (frmask myask = new frmask(MyGlobals.ExitMessage))
            {
                DialogResult dr = myask.ShowDialog();
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    Application.Exit();
                }
            }
        }

        public static string GetAppPath()
        {
            return Application.CommonAppDataPath + "\\ePhotoAlbumCreator";
        }

        /// <summary>
        /// Each overload fills in one default, OK buttons and then the Information icon, and passes
        /// it to the full version.
        /// </summary>
        public static DialogResult ShowMessage(string message) { return ShowMessage(message, MessageBoxButtons.OK); }
        public static DialogResult ShowMessage(string message, MessageBoxButtons msgButtons) { return ShowMessage(message, msgButtons, MessageBoxIcon.Information); }
        public static DialogResult ShowMessage(string message, MessageBoxButtons msgButtons, MessageBoxIcon msgIcon)
        {
            return MessageBox.Show(message, MyGlobals.AppName, msgButtons, msgIcon);
        }

        /// <summary>
        /// Function is fro check user balance execpt guest
        /// </summary>
        public static Boolean UpdateBalance()
        {
            Boolean isSentOut = false;
            try
            {
                using (WebClient client = new WebClient())
                {
                    // Lets the UI handle pending messages before the download blocks this thread.
                    Application.DoEvents();
                    client.BaseAddress = AccessFile.ServiceUrl();
                    // The user name and password are placed into the path as they are, so
                    // MyGlobals.tempuser and temppass must be set before this call.
                    string checkurl = "ePhotoAlbum.svc/Loginuser/" + MyGlobals.tempuser + "/" + MyGlobals.temppass;
                    byte[] data = client.DownloadData(checkurl);
                    Stream objstream = new MemoryStream(data);
                    DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(tblRegistration));
                    tblRegistration registration = serializer.ReadObject(objstream) as tblRegistration;

                    // A null result, an Id of 0 or a Name of "false" counts as a failed login; the
                    // settings are then left untouched and the method returns false.
                    if ((registration != null) && (registration.Id != 0) && (registration.Name != "false"))
                    {
                        /// Update all the user setting to be used in auto sent out function
                        Settings.Default.totalAlbum = registration.TotalAlbum_Mob;
                        // The mobile counts are assigned as they are, while the web counts are
                        // stored as strings.
                        Settings.Default.createdAlbum = registration.AlbumCreated_Mob;
                        Settings.Default.remainingAlbum = registration.AlbumRemaining_Mob;

                        Settings.Default.TotalAlbum_Web = Convert.ToString(registration.TotalAlbum_Web);
                        Settings.Default.AlbumCreated_Web = Convert.ToString(registration.AlbumCreated_Web);
                        Settings.Default.AlbumRemaining_Web = Convert.ToString(registration.AlbumRemaining_Web);

                        // Persists the new counts so they outlast the session.
                        Settings.Default.Save();
                        isSentOut = true;
                    }
                }
            }
            catch (Exception)
            {
                // Any network, HTTP or JSON error ends up here and is reported only through the
                // false return.
                isSentOut = false;
            }
            return isSentOut;
        }

        public static void WriteLogFile(string classname, string methodname, string message){
            try {
                string content = "Class Name : " + classname + Environment.NewLine;
                content += "Method Name : " + methodname + Environment.NewLine;
                // The time has a two-digit day, abbreviated month, four-digit year and 24-hour
                // clock.
                content += "Log Time : " + DateTime.Now.ToString("dd-MMM-yyyy HH:mm") + Environment.NewLine;
                content += "Log Message : " + message + Environment.NewLine + " ----------------------------------------------------------------------------------------------------------- " + Environment.NewLine;
                // Opens in append mode, so the file is created when absent and entries accumulate.
                // The folder from GetAppPath is not created here, so a missing folder ends in the
                // empty catch and the entry is dropped.
                StreamWriter stwriter = new StreamWriter(GetAppPath() + "\\ePhotolog.txt", true);
                stwriter.WriteLine(content);
                stwriter.Close();
            } catch (Exception) {
            }
        }

        public static void WriteProcess(string album, string processStr)
        {
            try{
                string outputStr = "Album Name : " + album + Environment.NewLine;
                outputStr += "Log Time Time : " + DateTime.Now.ToString("dd-MMM-yyyy HH:mm") + Environment.NewLine;
                outputStr += "Process : " + processStr + Environment.NewLine + " ----------------------------------------------------------------------------------------------------------- " + Environment.NewLine;
                // Uses the same pattern as WriteLogFile, but writes one entry per album step to
                // uploadlog.txt; any failure is silently ignored.
                StreamWriter stwriter = new StreamWriter(GetAppPath() + "\\uploadlog.txt", true);
                stwriter.WriteLine(outputStr);
                stwriter.Close();
            }
            catch (Exception) {
            }
        }

        #region Store Data
        public static void ShowHelpFile()
        {
            try
            {
                string strmypath = Path.GetTempPath() + "ePhotoAlbum\\";

                // Writes a file to disk.          
                if (!Directory.Exists(strmypath)) Directory.CreateDirectory(strmypath);
                string extFileName = Path.Combine(strmypath, "ePhotoHelp.pdf");
                if (File.Exists(extFileName))
                {
                    // Forces a collection and runs pending finalizers, so file handles held only
                    // by unreachable objects are released before the delete.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    // A copy still open in a PDF viewer can make this throw; the catch below then
                    // shows the error.
                    File.Delete(extFileName);
                }
                GC.Collect();
                GC.WaitForPendingFinalizers();
                byte[] HelpFile = Properties.Resources.ePhotoHelp;
                // The temp copy is replaced on every call, so it always matches the embedded
                // resource.
                File.WriteAllBytes(extFileName, HelpFile);

                GC.Collect();
                GC.WaitForPendingFinalizers();

                Process helpfileprocess = new Process();
                helpfileprocess.StartInfo.FileName = extFileName;
                // Starting the file by name hands it to the shell, which opens it with the program
                // associated with .pdf files.
                helpfileprocess.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Help file error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
