/*
 * Runs the WinForms pieces on the test thread with xunit parallelization turned off, because these
 * tests share Application state and the static MyGlobals and Settings. Answer stands in for the
 * user: a timer that clicks named buttons, in order, on the dialogs opened by the code under test.
 * The splash test runs Program.Main with a second timer that closes the window, the progress-bar
 * test compares rendered pixels, and the password test checks a worked Base64 value.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PhotoAlbum.Tests
{
    public class AppTests
    {
        //clicks the given buttons, one a time, on the dialogs with that caption; after 30 seconds ends them all
        internal static Timer Answer(string caption, params string[] buttons)
        {
            // After 30 seconds Application.Exit closes every form, so a test whose dialog never
            // appears or never closes ends instead of hanging.
            DateTime deadline = DateTime.Now.AddSeconds(30);
            int next = 0;
            Timer answer = new Timer { Interval = 100 };
            answer.Tick += (sender, e) =>
            {
                if (DateTime.Now > deadline) Application.Exit();
                // Only the next expected button text is looked for, and nothing is found once the
                // list is used up. For example, with "No" and "Yes" the first dialog gets No and a
                // later one gets Yes.
                Button button = Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Text == caption)
                    .SelectMany(f => f.Controls.OfType<Button>()).FirstOrDefault(b => next < buttons.Length && b.Text == buttons[next]);
                if (button != null)
                {
                    // The counter is raised before the click, so any tick that runs while the
                    // click is still being handled already looks for the next button.
                    next++;
                    button.PerformClick();
                }
            };
            answer.Start();
            // Callers wrap the timer in using, and disposing it stops the ticks.
            return answer;
        }

        [Fact]
        public void StartClimbsTo100AndAsksBeforeExit()
        {
            // The app folder is deleted first, so the final assertion shows that Main created it
            // again.
            if (Directory.Exists(MyFunctions.GetAppPath())) Directory.Delete(MyFunctions.GetAppPath(), true);
            int closes = 0;
            using (Answer(MyGlobals.AppName, "No", "Yes"))
            using (Timer user = new Timer { Interval = 100 })
            {
                user.Tick += (sender, e) =>
                {
                    frmSplashScreen splash = MyGlobals.SplashForm;
                    //the user closes the window once it reaches 100%: No keeps it open for a second close, Yes ends the program
                    if (!splash.Visible || Application.OpenForms.OfType<frmask>().Any() || splash.Controls.OfType<CustomProgressBar>().Single().Value < 100) return;
                    // With the answers No and then Yes, the first close is refused and the second
                    // ends Main, which gives the two counted closes.
                    closes++;
                    splash.Close();
                };
                user.Start();
                // Main runs the message loop on this thread, so both timers tick inside it until
                // it returns.
                Program.Main();
            }
            Assert.Equal(2, closes);
            Assert.True(Directory.Exists(MyFunctions.GetAppPath()));
        }

        [Fact]
        public void ShowMessageReturnsTheButtonPressed()
        {
            using (Answer(MyGlobals.AppName, "No"))
            {
                // Answer can only find this box if ShowMessage gives it MyGlobals.AppName as its
                // caption.
                Assert.Equal(DialogResult.No, MyFunctions.ShowMessage("Delete the album?", MessageBoxButtons.YesNo, MessageBoxIcon.Question));
            }
        }

        private static Bitmap Paint(ProgressBarDisplayText style, string text)
        {
            Bitmap image = new Bitmap(200, 30);
            using (CustomProgressBar bar = new CustomProgressBar { Size = image.Size, Value = 40, DisplayStyle = style, CustomText = text })
            {
                // DrawToBitmap renders the control without showing it, at Value 40 across the
                // 200-pixel width.
                bar.DrawToBitmap(image, bar.ClientRectangle);
            }
            return image;
        }

        private static string Pixels(Bitmap image)
        {
            // Pixels are read row by row, with index i mapped to (i % width, i / width). For
            // example, i = 205 on a 200-pixel width is (5, 1).
            return string.Join(",", Enumerable.Range(0, image.Width * image.Height).Select(i => image.GetPixel(i % image.Width, i / image.Width).ToArgb()));
        }

        [Fact]
        public void ProgressBarFillsToValueWithPercentageOrCustomText()
        {
            // Visual styles have to be on before any control is created, so the bar is drawn in
            // the same styled mode as Program.Main uses.
            Application.EnableVisualStyles();
            Bitmap percentage = Paint(ProgressBarDisplayText.Percentage, null);
            // On a 0 to 100 range, a value of 40 fills about 80 of the 200 pixels, so x = 60 lies
            // in the fill and x = 140 lies beyond it.
            Assert.NotEqual(percentage.GetPixel(60, 5), percentage.GetPixel(140, 5));
            // Identical pixels for the custom text "40%" show that Percentage mode draws exactly
            // that text.
            Assert.Equal(Pixels(Paint(ProgressBarDisplayText.CustomText, "40%")), Pixels(percentage));
            Assert.NotEqual(Pixels(Paint(ProgressBarDisplayText.CustomText, "Loading")), Pixels(percentage));
        }

        [Fact]
        public void PasswordIsBase64OfUtf8AndBack()
        {
            // In UTF-8 the letter ä takes two bytes, so "päss" is 5 bytes, which Base64 writes as
            // 8 characters with one '=' of padding.
            Assert.Equal("cMOkc3M=", AccessFile.Encryptdata("päss"));
            Assert.Equal("päss", AccessFile.Decryptdata("cMOkc3M="));
        }
    }
}
