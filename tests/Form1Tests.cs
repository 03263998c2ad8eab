/*
 * UI tests that drive Form1 on the shared Session thread against the local video site, checking
 * status texts, saved files, the registry counter and the purchase offer. Each test gets a fresh
 * Session, whose Dispose closes the form, stops the site and restores the registry.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace MyYouTube.Tests
{
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Each of the nine characters Windows forbids in file names appears once, so the saved
        /// name shows each one replaced by an underscore.
        /// </summary>
        const string TITLE = "Clip a:b*c?d<e>f|g/h\\i\"j";
        readonly Session s = new Session();

        public void Dispose() { s.Dispose(); }

        [Fact]
        public void StartsWaitingWithTheDesktopFolder()
        {
            s.Open();
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            Assert.Equal("Status: Waiting..", s.Text("statusLabel"));
            // Paths longer than 39 characters are expected cut to 39 and followed by three dots.
            Assert.Equal("Save to: " + (desktop.Length > 39 ? desktop.Substring(0, 39) + "..." : desktop), s.Text("saveToLabel"));
            Assert.True(s.Enabled("dwButton") && s.Enabled("savetoButton"));
        }

        [Fact]
        public void TakesOnlyAValidLinkFromTheClipboard()
        {
            s.Open();
            s.Hover("no link here");
            Assert.Equal("", s.Text("urlTextBox"));
            s.Click("dwButton");
            // With no link taken, the click writes its complaint into the URL box itself.
            s.WaitText("urlTextBox", "URL is not correct! Try once more!");

            s.Hover("see https://www.youtube.com/watch?v=abcdefghijk&feature=related");
            // Text around the link, the https scheme, the www host part and the extra query
            // parameter are all expected to be dropped.
            Assert.Equal("http://youtube.com/watch?v=abcdefghijk", s.Text("urlTextBox"));

            s.Hover("http://www.youtube.com/watch?v=abc");
            Assert.Equal("http://youtube.com/watch?v=abcdefghijk", s.Text("urlTextBox"));
        }

        [Fact]
        public void DownloadsTheVideoUnderItsTitleAndCountsIt()
        {
            s.AddVideo("abcdefghijk", TITLE, ".mp4", 1200000);
            s.Open();
            s.Download("abcdefghijk");
            s.WaitForStatus("Download finished! Click on title!");

            string file = s.SaveTo + "\\Clip a_b_c_d_e_f_g_h_i_j.mp4";
            Assert.Equal(Session.Bytes(1200000), File.ReadAllBytes(Path.Combine(s.SaveTo, "Clip a_b_c_d_e_f_g_h_i_j.mp4")));
            Assert.Equal(file, s.Ui(() => ((LinkLabel)s.Find("titleLabel")).Links[0].LinkData));
            Assert.Equal(TITLE, s.Text("titleLabel"));
            Assert.Equal("Size: 1MB", s.Text("sizeLabel"));
            Assert.True(s.Ui(() => ((PictureBox)s.Find("pictureBox1")).Image != null));
            Assert.True(s.Shown("Retrieving info about video.."));
            // The window title shows the progress as a percentage before the video title.
            lock (s.Titles) Assert.Contains(s.Titles, t => Regex.IsMatch(t, @"^\d+% " + Regex.Escape(TITLE) + "$"));
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegHelper.KEY_PATH))
            {
                Assert.Equal(1, key.GetValue("Downloads"));
            }
        }

        [Fact]
        public void StopsARunningDownload()
        {
            s.AddVideo("abcdefghijk", "Long clip", ".mp4", 4000000);
            s.Open();
            s.Download("abcdefghijk");
            s.WaitText("statusLabel", "Status: Downloading..");
            s.Click("dwButton");
            s.WaitForStatus("Download canceled..");
            Assert.True(s.Shown("Download stopped!"));
            Assert.Equal("Copy URL to Clipboard and Touch me!", s.Text("dwButton"));

            // stopped while the info is still being looked up: no download starts after it
            s.AddVideo("shortclip01", "Short clip", ".mp4", 1000);
            // The site process is frozen with SIGSTOP, so the info lookup hangs until it is
            // resumed.
            s.PauseSite(true);
            s.Download("shortclip01");
            s.WaitText("statusLabel", "Status: Retrieving info about video..");
            s.Click("dwButton");
            s.WaitText("statusLabel", "Status: Download stopped!");
            s.PauseSite(false);
            s.WaitText("titleLabel", "Short clip");
            // Once the title arrives, the pause gives a wrongly started download time to change
            // the status or write the file.
            Thread.Sleep(1000);
            Assert.Equal("Status: Download stopped!", s.Text("statusLabel"));
            Assert.False(File.Exists(Path.Combine(s.SaveTo, "Short clip.mp4")));
        }

        [Fact]
        public void SavesToTheFolderChosenInTheDialog()
        {
            s.Open();
            // The dialog is a private field, so reflection sets the folder it returns when OK is
            // pressed.
            s.Ui(() => ((FolderBrowserDialog)typeof(Form1).GetField("folderBrowserDialog", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(s.Form)).SelectedPath = s.Videos);
            s.Click("savetoButton");
            s.Press(s.Dialog(f => f.Text == "Browse For Folder"), "OK");
            // The temp path plus a 36-character GUID is expected to exceed 39 characters, so the
            // label shows the cut form.
            s.WaitText("saveToLabel", "Save to: " + s.Videos.Substring(0, 39) + "...");
            Assert.Equal(s.Videos, s.Form.m_selectedPath);
        }

        [Fact]
        public void ReportsEachDownloadErrorAndStaysUsable()
        {
            // A null extension lists the video in the catalogue without any file, which the
            // program reports as deleted.
            s.AddVideo("removedvid1", "Gone clip", null, 0);
            s.AddVideo("lowqualit01", "Low clip", ".flv", 1000);
            s.AddVideo("bigbigbig01", "Huge clip", ".mp4", 0);
            // The file is one byte longer than the root file system's total size, so no free space
            // can hold it.
            using (FileStream big = File.OpenWrite(Path.Combine(s.Videos, "bigbigbig01.mp4")))
            {
                big.SetLength(new DriveInfo("/").TotalSize + 1);
            }
            s.Open();

            s.Download("removedvid1");
            s.WaitForStatus("This video was deleted from YouTube!");
            // Clearing the statuses makes the next wait see the message again only from the
            // unlisted code.
            lock (s.Statuses) s.Statuses.Clear();
            s.Download("notlisted01");
            s.WaitForStatus("This video was deleted from YouTube!");
            s.Download("lowqualit01");
            s.WaitForStatus("Sorry, No High Quality for this video!");
            s.Download("bigbigbig01");
            s.WaitForStatus("Download canceled..");
            Assert.True(s.Shown("Not enough disk free space!"));
            s.StopSite();
            s.Download("lowqualit01");
            s.WaitForStatus("Error! Check your Internet connection!");
        }

        [Fact]
        public void TheLastFreeDownloadOffersThePurchaseNowAndAtTheNextStart()
        {
            s.AddVideo("abcdefghijk", "Clip", ".mp4", 1000);
            // Counts 9 downloads, so the one below is the 10th; after it the counter equals
            // FREE_DOWNLOADS and is no longer below it.
            for (int i = 1; i < RegHelper.FREE_DOWNLOADS; i++) RegHelper.checkAfterDownloaded(true, false);
            s.Open();
            s.Download("abcdefghijk");
            s.Press(s.Dialog(f => f.Text.StartsWith("Purchase")), "No");
            Thread.Sleep(500);
            assertExpired();

            s.Ui(() => s.Form.Close());
            // No wait here: the constructor shows the purchase dialog before Form is set.
            s.Open(false);
            s.Press(s.Dialog(f => f.Text.StartsWith("Purchase")), "No");
            Session.WaitFor(() => s.Form != null);
            assertExpired();
        }

        /// <summary>
        /// Once the trial is used up, the button asks for a purchase and both buttons stay
        /// disabled.
        /// </summary>
        void assertExpired()
        {
            Assert.Equal("Buy me now!", s.Text("dwButton"));
            Assert.False(s.Enabled("dwButton") || s.Enabled("savetoButton"));
        }

        [Fact]
        public void TheAboutBoxRefusesAWrongOrEmptyKey()
        {
            s.Open();
            s.Click("helpBox");
            Form about = s.Dialog(f => f is AboutForm);
            // The first key fits the pattern, so only its weighted sum can refuse it; the empty
            // key fails the pattern.
            foreach (string key in new[] { "ABCD-EFGH-IJKL-MNOP", "" })
            {
                about.Invoke((Action)(() => { about.Controls.Find("keyTextBox", true)[0].Text = key; about.Controls.Find("licenseLabel", true)[0].Text = ""; }));
                s.Press(about, "Register");
                Assert.Equal("This registration key is not valid!", about.Invoke((Func<string>)(() => about.Controls.Find("licenseLabel", true)[0].Text)));
            }
            s.Press(about, "OK");
            Session.WaitFor(() => !s.Ui(() => about.Visible));
            // No key was stored, so the copy is still unregistered.
            Assert.NotEqual(0, RegHelper.checkAfterReg() % 13);
        }
    }
}
