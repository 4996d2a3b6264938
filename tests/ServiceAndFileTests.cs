using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using PhotoAlbum.Properties;
using Xunit;

namespace PhotoAlbum.Tests
{
    public class ServiceAndFileTests
    {
        //logs in through UpdateBalance, with the album service stand-in on a free port or nothing there
        private static bool Login(string user, string password, bool serve)
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Environment.SetEnvironmentVariable("ALBUM_SERVICE_URL", "http://127.0.0.1:" + port + "/");
            MyGlobals.tempuser = user;
            MyGlobals.temppass = password;
            // With serve false nothing listens on that port, so UpdateBalance's request cannot
            // connect.
            HttpListener service = serve ? AlbumService.Program.Start(port) : null;
            try
            {
                return MyFunctions.UpdateBalance();
            }
            finally
            {
                if (service != null) service.Stop();
            }
        }

        [Fact]
        public void KnownUserSavesThatUsersAlbumCounts()
        {
            Assert.True(Login("anna", "secret", true));
            // Reload reads the stored values back, so the check sees what UpdateBalance saved
            // rather than only what it set in memory.
            Settings.Default.Reload();
            Settings s = Settings.Default;
            Assert.Equal(new object[] { 10, 3, 7, "5", "1", "4" },
                new object[] { s.totalAlbum, s.createdAlbum, s.remainingAlbum, s.TotalAlbum_Web, s.AlbumCreated_Web, s.AlbumRemaining_Web });
        }

        [Fact]
        public void WrongPasswordOrNoServiceGivesFalseAndKeepsSettings()
        {
            // -1 is a value no login writes, so if it is still there afterwards, neither failure
            // saved anything.
            Settings.Default.totalAlbum = -1;
            Assert.False(Login("anna", "wrong", true));
            Assert.False(Login("anna", "secret", false));
            Assert.Equal(-1, Settings.Default.totalAlbum);
        }

        [Fact]
        public void LogsAppendTheirEntriesInTheAppFolder()
        {
            Directory.CreateDirectory(MyFunctions.GetAppPath());
            // A fresh GUID marks this run's entries, because both log files are appended to and
            // keep older entries.
            string stamp = Guid.NewGuid().ToString();
            MyFunctions.WriteLogFile("frmAlbum", "btnSave_Click", stamp);
            MyFunctions.WriteProcess("Holiday", stamp);
            string log = File.ReadAllText(MyFunctions.GetAppPath() + "\\ePhotolog.txt");
            string upload = File.ReadAllText(MyFunctions.GetAppPath() + "\\uploadlog.txt");
            Assert.Contains("Class Name : frmAlbum" + Environment.NewLine + "Method Name : btnSave_Click", log);
            Assert.Contains("Log Message : " + stamp, log);
            Assert.Contains("Album Name : Holiday", upload);
            Assert.Contains("Process : " + stamp, upload);
        }

        [Fact]
        public void HelpFileHoldsTheEmbeddedBytes()
        {
            // If a "Help file error" box appears, OK is clicked so the test does not wait on it.
            using (AppTests.Answer("Help file error", "OK"))
            {
                MyFunctions.ShowHelpFile();
            }
            // Path.GetTempPath ends with a separator, so this names ePhotoAlbum\ePhotoHelp.pdf
            // inside the temp folder, which must hold exactly the embedded bytes.
            Assert.Equal(Resources.ePhotoHelp, File.ReadAllBytes(Path.GetTempPath() + "ePhotoAlbum\\ePhotoHelp.pdf"));
        }
    }
}
