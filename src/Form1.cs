using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Threading;
using System.Management;
using MyYouTube.Properties;
using System.Runtime.InteropServices;

namespace MyYouTube
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Delegate types that match the worker methods so they can be queued with BeginInvoke;
        /// updateButtonInvoker also fits updSaveButton, whose text argument is passed as null.
        /// </summary>
        private delegate void updateStringInvoker(string newValue);
        private delegate void updateDoubleInvoker(double newValue);
        private delegate void updateEmptyInvoker();
        private delegate void updateIntInvoker(int newValue);
        private delegate void updateButtonInvoker(string newValue, Boolean State);
        
        /// <summary>
        /// One AboutForm for the form's lifetime; the constructor may refresh its license info, and
        /// the help icon reopens it modally.
        /// </summary>
        private AboutForm abox = new AboutForm();

        /// <summary>
        /// Destination folder, the desktop by default; its first character is later used as the
        /// drive letter for the free-space query.
        /// </summary>
        public string m_selectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        /// <summary>
        /// Set by getFileAddress before each download and attached as link data to the title once a
        /// download finishes.
        /// </summary>
        public string m_fullPath = string.Empty;
        /// <summary>
        /// The 11-character id from the last valid clipboard URL; checkURL writes it only on
        /// success, so an invalid clipboard keeps the previous id.
        /// </summary>
        public string m_videoCode = string.Empty;
        /// <summary>
        /// The running download's client, or null; the stop button and the free-space check null it
        /// before cancelling, so the completion handler disposes it only when neither did.
        /// </summary>
        public WebClient m_wc = null;
        /// <summary>
        /// True from a start click until a stop, failure or completion; the click handler chooses
        /// start or stop by it, and startDownloadProcess skips the download when a stop cleared it
        /// during the lookup.
        /// </summary>
        public Boolean m_isDownloading = false;
        /// <summary>
        /// Tracks whether a link and click handler are attached to the title, so a finished
        /// download does not add them twice.
        /// </summary>
        public Boolean m_isLinkAdded = false;
        /// <summary>
        /// Makes only the first progress event of a download check free space and show the size;
        /// set back to true when a download ends or is refused.
        /// </summary>
        public Boolean m_checkSpace = true;
        /// <summary>
        /// Restored as the window caption when progress is reset with -1.
        /// </summary>
        public string m_appName = "YuBiGet - High Quality YouTube Downloader";

        /// <summary>
        /// Builds the controls, shows the destination folder, clears any title links, then runs the
        /// license checks; afterDownloading is called with bFirst true, so the purchase prompt can
        /// appear before the form is shown.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            // update form's information
            string strTemp = m_selectedPath;
            // A path of 40 or more characters is cut to its first 39 plus "...", so a 50-character
            // path shows as 42 characters.
            if (m_selectedPath.Length > 39)
            {
                strTemp = m_selectedPath.Substring(0, 39) + "...";
            }
            this.saveToLabel.Text = "Save to: " + strTemp;
            this.titleLabel.Links.Clear();

            // check license
            int check = RegHelper.initRun();
            // Only divisibility by 13 of the RegHelper.initRun result is tested; when divisible
            // the about box refreshes its license info.
            if ((check % 13) == 0)
            {
                abox.updateLicenseInfo();
            }
            afterDownloading(false, true);
        }

        /// <summary>
        /// Asks WMI for the logical disk whose DeviceID is the letter plus a colon, e.g. "C:",
        /// loads its properties with Get, and returns FreeSpace in bytes as a double.
        /// </summary>
        private double getFreeSpace(string driveLetter)
        {
            ManagementObject disk =
               new ManagementObject("win32_logicaldisk.deviceid='" + driveLetter + ":'");
            disk.Get();

            return Convert.ToDouble(disk["FreeSpace"]);
        }

        private Boolean checkURL(string url, out string parsedUrl)
        {
            string mask = "youtube.com/watch?v=";
            int index = url.IndexOf(mask);

            // 31 is the pattern length plus the code length, so the text must hold that many
            // characters from the start of the pattern on.
            if (url.Length < index + 31 || index < 0)
            {
                parsedUrl = string.Empty;
                // On failure m_videoCode is left as it was.
                return false;
            }
            
            parsedUrl = "http://" + url.Substring(index, mask.Length + 11);
            m_videoCode = parsedUrl.Substring(27, 11);

            return true;
        }

        // replace bad file characters
        private string removeBadChar(string fileName)
        {
            // Each character Windows forbids in file names becomes an underscore, so a title "A/B:
            // C?" becomes "A_B_ C_".
            fileName = fileName.Replace(":", "_");
            fileName = fileName.Replace("*", "_");
            fileName = fileName.Replace("?", "_");
            fileName = fileName.Replace("<", "_");
            fileName = fileName.Replace(">", "_");
            fileName = fileName.Replace("|", "_");
            fileName = fileName.Replace("/", "_");
            fileName = fileName.Replace("\\", "_");
            fileName = fileName.Replace("\"", "_");

            return fileName;
        }

        // find video download address
        private string getVideoLink()
        {
            // Requests the /v/ address for the id, takes everything after "&t=" in the address the
            // response finally came from, and builds a get_video URL with that value and fmt=18;
            // on a WebException it reports, resets the buttons and returns an empty string.
            string fileLocation;

            try
            {
                // "hack" allows to avoid restrictions of YouTube API
                Uri hackUri = new Uri("http://youtube.com/v/" + m_videoCode);
                HttpWebRequest httpReq = (HttpWebRequest)WebRequest.Create(hackUri);
                httpReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.0)";
                httpReq.KeepAlive = false;

                HttpWebResponse httpRes = (HttpWebResponse)httpReq.GetResponse();
                
                // find "t" string
                string mask = "&t=";
                // ResponseUri is the address reached after redirects, which is where the t value
                // is read; the response is closed once that string is taken.
                string finalDestination = httpRes.ResponseUri.ToString();
                httpRes.Close();
                int index = finalDestination.IndexOf(mask);
                
                // create video link
                string videoPath = finalDestination.Substring(index + mask.Length, finalDestination.Length - (index + mask.Length));
                fileLocation = "http://www.youtube.com/get_video?video_id=" + m_videoCode + "&t="
                    + videoPath + "&fmt=18";
            }
            catch (WebException we)
            {
                // ProtocolError means the server answered with an error status and is reported as
                // a deleted video; any other status is shown as a connection problem.
                if (we.Status == WebExceptionStatus.ProtocolError)
                {
                    updateStatus("This video was deleted from YouTube!");
                }
                else
                {
                    updateStatus("Error! Check your Internet connection!");
                }
                // State is reset here because the caller only sees the empty string and then skips
                // the download.
                m_isDownloading = false;
                updateStartStop(1);
                updateSaveButton(true);
                fileLocation = string.Empty;
            }

            return fileLocation;
        }

        // find name for video file
        private string getFileAddress()
        {
            // Reads the search results for the id as UTF-8, cuts the title out of the first link
            // to the video, gets the download address, queues the title and thumbnail updates to
            // the UI thread, and sets m_fullPath; WebExceptions are left for startDownloadProcess.
            string fileLocation;

            // connect to YouTube and read HTML file
            Uri myUri = new Uri("http://youtube.com/results?search_query=" + m_videoCode);
            WebClient webClient = new WebClient();
            webClient.Headers.Add("user-agent", "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.0)");
            webClient.Encoding = Encoding.UTF8;
            string pageCode = webClient.DownloadString(myUri);
            webClient.Dispose();

            // find video title
            int pos1 = pageCode.IndexOf("/watch?v=" + m_videoCode);
            if (pos1 < 0)
            {
                // a video that the search does not list is reported as deleted
                throw new WebException("The video is not in the search results.", WebExceptionStatus.ProtocolError);
            }
            // The +7 skips `title="` and the -2 steps back over the quote and space before "alt=",
            // so `title="Cat" alt=` yields "Cat".
            int pos2 = pageCode.IndexOf("title=", pos1) + 7;
            int pos3 = pageCode.IndexOf("alt=", pos2) - 2;
            string fileVideoName = pageCode.Substring(pos2, pos3 - pos2);
            
            // get video link
            fileLocation = getVideoLink();

            // update title      
            if (titleLabel.InvokeRequired)
            {
                // BeginInvoke queues the update and returns, so the worker goes on while the UI
                // thread sets the title.
                titleLabel.BeginInvoke(new updateStringInvoker(this.updateTitle), new object[] { fileVideoName });
            }
            else
            {
                updateTitle(fileVideoName);
            }

            // update image
            if (pictureBox1.InvokeRequired)
            {
                pictureBox1.BeginInvoke(new updateEmptyInvoker(this.updatePic));
            }
            else
            {
                updatePic();
            }

            // With folder "C:\Videos" and title "A/B" the target becomes "C:\Videos\A_B.mp4"; the
            // full title is used, not the shortened label text.
            m_fullPath = m_selectedPath + @"\" + removeBadChar(fileVideoName) + ".mp4";

            return fileLocation;
        }

        // start file downloading
        private void downloadFile(string address, string path)
        {
            // Publishes a new client in m_wc so stop and the free-space check can cancel it, wires
            // both event handlers, and starts the download; the method returns at once and the
            // events report progress and the result, updating the form through the marshalling
            // wrappers.
            WebClient w = new WebClient();
            m_wc = w;
            w.Headers.Add("user-agent", "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.0)");
            w.DownloadProgressChanged += new DownloadProgressChangedEventHandler(w_DownloadProgressChanged);
            w.DownloadFileCompleted += new AsyncCompletedEventHandler(w_DownloadFileCompleted);
            Uri videoUri = new Uri(address);
            w.DownloadFileAsync(videoUri, path);
        }

        // common part of downloading procedure
        private void startDownloadProcess()
        {
            // Runs on the downloader thread; a WebException from the page lookup is mapped to the
            // same two messages as in getVideoLink and resets the buttons.
            try
            {
                // attempt to get download link
                updateStatus("Retrieving info about video..");
                string fileAddress = getFileAddress();
                
                // an empty address means getVideoLink has already reported the failure, and a stop
                // pressed during the lookup has already reset the buttons
                if (string.Empty != fileAddress && m_isDownloading)
                {
                    downloadFile(fileAddress, m_fullPath);
                }
            }
            catch (WebException we)
            {
                if (we.Status == WebExceptionStatus.ProtocolError)
                {
                    updateStatus("This video was deleted from YouTube!");
                }
                else
                {
                    updateStatus("Error! Check your Internet connection!");
                }
                m_isDownloading = false;
                updateStartStop(1);
                updateSaveButton(true);
            }
        }

        // finish or stop downloading
        private void w_DownloadFileCompleted(Object sender, AsyncCompletedEventArgs e)
        {
            // Success changes the status, restores the button text and attaches the file link; a
            // cancel or error picks a message instead.
            if (!(e.Cancelled || e.Error != null))
            {
                updateStatus("Download finished! Click on title!");
                updateDwButton("Copy URL to Clipboard and Touch me!", true);
                if (!m_isLinkAdded)
                {
                    // update link to the video file on the local HDD
                    updateLink(1);
                }
            }
            else {
                // A cancelled download is reported as canceled. Other messages are matched by
                // their exact text, and any other text gets the connection message.
                if (e.Cancelled)
                {
                    updateStatus("Download canceled..");
                }
                else if (e.Error.Message == "The remote server returned an error: (415) Unsupported Media Type.")
                {
                    updateStatus("Sorry, No High Quality for this video!");
                }
                else
                {
                    updateStatus("Error! Check your Internet connection!");
                }
                updateDwButton("Copy URL to Clipboard and Touch me!", true);
            }

            // m_wc is already null when the stop button or the free-space check cancelled and
            // disposed the client.
            if (null != m_wc)
            {
                m_wc.Dispose();
                m_wc = null;
            }
            // Setting this back makes the next download check free space again on its first
            // progress event.
            m_checkSpace = true;
            m_isDownloading = false;
            // Play icon and save button return, and the -1 that follows resets the bar to 0 and
            // the caption to the application name.
            updateStartStop(1);
            updateSaveButton(true);
            // update progress
            updateProgress(-1);

            // check download availability after the buttons are reset, so that a used-up trial
            // disables them again
            if (!(e.Cancelled || e.Error != null))
            {
                // needsUpdate is true only here, after a download that was neither cancelled nor
                // failed.
                afterDownloading(true, false);
            }
        }

        // update progress and other things
        private void w_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // check free space 
            if (m_checkSpace)
            {
                updateStatus("Checking free space..");
                m_checkSpace = false;

                // The folder's first character is taken as the drive, so "D:\Clips" queries disk
                // "D:".
                double free = getFreeSpace(m_selectedPath.Substring(0, 1));
                // Free bytes are compared with the announced total; if free space equals or is
                // below it, the download is cancelled.
                if (free <= e.TotalBytesToReceive)
                {
                    updateStatus("Not enough disk free space!");
                    if ((null != m_wc) && (m_wc.IsBusy))
                    {
                        // CancelAsync still raises the completion event, which may clear m_wc on
                        // another thread, so the client is cleared here first and cancelled through
                        // a copy.
                        WebClient wc = m_wc;
                        m_wc = null;
                        wc.CancelAsync();
                        wc.Dispose();
                    }
                    // Reset so a later download checks space again.
                    m_checkSpace = true;
                    m_isDownloading = false;
                    updateStartStop(1);
                    updateSaveButton(true);
                    return;
                }

                if (sizeLabel.InvokeRequired)
                {
                    // TotalBytesToReceive is a long, so dividing by 1048576 is integer division
                    // and shows whole megabytes rounded down: 5,500,000 bytes shows as 5MB.
                    sizeLabel.BeginInvoke(new updateDoubleInvoker(this.updateSize), new object[] {e.TotalBytesToReceive / (1024 * 1024)});
                }
                else
                {
                    updateSize(e.TotalBytesToReceive / (1024 * 1024));
                }
                updateStatus("Downloading..");
            }
            // update progress bar
            updateProgress(e.ProgressPercentage);
        }

        /// <summary>
        /// 1 shows the play icon; any other value shows the stop icon.
        /// </summary>
        private void updateStartStop(int isStart)
        {
            if (dwButton.InvokeRequired)
            {
                dwButton.BeginInvoke(new updateIntInvoker(this.updStartStop), new object[] { isStart });
            }
            else
            {
                updStartStop(isStart);
            }
        }

        /// <summary>
        /// The current image is disposed before the new resource image replaces it.
        /// </summary>
        private void updStartStop(int isStart)
        {
            if(null!=dwButton.Image)
            {
                dwButton.Image.Dispose();
            }
            if (isStart == 1)
            {
                dwButton.Image = Resources.play_24;
            }
            else
            {
                dwButton.Image = Resources.stop_24;
            }
        }

        /// <summary>
        /// Callable from any thread; the text is queued to the UI thread when needed.
        /// </summary>
        private void updateStatus(string newStatus)
        {
            if (statusLabel.InvokeRequired)
            {
                statusLabel.BeginInvoke(new updateStringInvoker(this.updStatus), new object[] { newStatus });
            }
            else
            {
                updStatus(newStatus);
            }
        }

        private void updStatus(string newStatus)
        {
            // Update repaints the label at once so the new text shows even while the UI thread is
            // busy.
            this.statusLabel.Text = "Status: " + newStatus;
            statusLabel.Update();
        }

        /// <summary>
        /// Mode 1 attaches the file link; any other value removes it.
        /// </summary>
        private void updateLink(int mode)
        {
            if (titleLabel.InvokeRequired)
            {
                titleLabel.BeginInvoke(new updateIntInvoker(this.updLink), new object[] { mode });
            }
            else
            {
                updLink(mode);
            }
        }

        // just picture showing
        private void updatePic()
        {
            // Shows the thumbnail for m_videoCode; the designer sets WaitOnLoad, so setting
            // ImageLocation loads the image on the UI thread before returning, and a WebException
            // is reported and resets the download state.
            try
            {
                if (pictureBox1.Image != null)
                {
                    pictureBox1.Image.Dispose();
                }
                pictureBox1.ImageLocation = "http://i.ytimg.com/vi/" + m_videoCode + "/default.jpg";
            }
            catch (WebException we)
            {
                if (we.Status == WebExceptionStatus.ProtocolError)
                {
                    updateStatus("This video was deleted from YouTube!");
                }
                else
                {
                    updateStatus("Error! Check your Internet connection!");
                }
                m_isDownloading = false;
                updateStartStop(1);
                if (null != m_wc)
                {
                    m_wc.Dispose();
                    m_wc = null;
                }
                updateSaveButton(true);
            }
        }

        /// <summary>
        /// Mode 1 links the whole displayed title to m_fullPath and subscribes the click handler;
        /// any other mode clears links and unsubscribes, which works with a new delegate because
        /// delegates compare by target and method.
        /// </summary>
        private void updLink(int mode)
        {
            if (mode == 1)
            {
                titleLabel.Links.Add(0, titleLabel.Text.Length, m_fullPath);
                titleLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(onTitleLabelLinkClicked);
                m_isLinkAdded = true;
            } else {
                if (titleLabel.Links.Count > 0)
                {
                    titleLabel.Links.Clear();
                }
                titleLabel.LinkClicked -= new LinkLabelLinkClickedEventHandler(onTitleLabelLinkClicked);
                m_isLinkAdded = false;
            }
        }

        /// <summary>
        /// Receives the whole megabytes computed in the progress handler.
        /// </summary>
        private void updateSize(double newSize)
        {
            this.sizeLabel.Text = "Size: " + newSize.ToString() + "MB";
            sizeLabel.Update();
        }

        private void updateTitle(string title)
        {
            string strTemp = title;
            // The same 39-character cut as the folder path; the shortened text is what the caption
            // and link use.
            if (strTemp.Length > 39)
            {
                strTemp = strTemp.Substring(0, 39) + "...";
            }
            this.titleLabel.Text = strTemp;
            this.titleLabel.Update();
        }

        /// <summary>
        /// Passes null text because updSaveButton only sets Enabled.
        /// </summary>
        private void updateSaveButton(Boolean isEnabled)
        {
            if (savetoButton.InvokeRequired)
            {
                savetoButton.BeginInvoke(new updateButtonInvoker(this.updSaveButton), new object[] { null, isEnabled });
            }
            else
            {
                updSaveButton(null,isEnabled);
            }
        }

        private void updSaveButton(string text, Boolean isEnabled)
        {
            savetoButton.Enabled = isEnabled;
            savetoButton.Update();
        }

        private void updateButton(string text, Boolean isEnabled)
        {
            this.dwButton.Text = text;
            // Enabled also reads false while a modal box disables the whole form, so the button's
            // own state is set every time
            dwButton.Enabled = isEnabled;
            dwButton.Update();
        }

        /// <summary>
        /// -1 resets the bar to 0; other values are percentages from the progress event.
        /// </summary>
        private void updateProgressBar(int newProgress)
        {
            if (-1 == newProgress)
            {
                progressBar.Value = 0;
            }
            else
            {
                progressBar.Value = newProgress;
            }
            progressBar.Update();
        }

        // update form's title
        private void updateFormTitle(int newProgress)
        {
            // During a download the caption reads like "42% My video", using the shortened title.
            if (-1 != newProgress)
            {
                this.Text = newProgress.ToString()+"% " + titleLabel.Text;
            }
            else
            {
                this.Text = m_appName;
            }
            this.Update();
        }

        private void updateDwButton(string text, Boolean isEnabled)
        {
            // Queued to the UI thread when called from the downloader or the client events.
            if (dwButton.InvokeRequired)
            {
                dwButton.BeginInvoke(new updateButtonInvoker(this.updateButton), new object[] { text, isEnabled });
            }
            else
            {
                updateButton(text, isEnabled);
            }
        }

        // progressBar and this title
        private void updateProgress(int newProgress)
        {
            // Caption and bar are updated separately, each marshalled to the UI thread when
            // needed.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new updateIntInvoker(this.updateFormTitle), new object[] { newProgress });
            }
            else
            {
                updateFormTitle(newProgress);
            }

            if (progressBar.InvokeRequired)
            {
                progressBar.BeginInvoke(new updateIntInvoker(this.updateProgressBar), new object[] { newProgress });
            }
            else
            {
                updateProgressBar(newProgress);
            }
        }

        // check download availability
        private void afterDownloading(Boolean needsUpdate, Boolean bFirst)
        {
            // A result not divisible by 13 disables both buttons and offers the purchase page; Yes
            // opens it with the shell's default handler.
            if (RegHelper.checkAfterDownloaded(needsUpdate, bFirst) % 13 != 0)
            {
                updateDwButton("Buy me now!", false);
                updateSaveButton(false);
                string strMessage = "Your download limit has expired! Please, purchase program to continue!\nDo you want to do it right now?";
                DialogResult result = MessageBox.Show(strMessage, "Purchase YuBiGet!", MessageBoxButtons.YesNo);

                if (result == DialogResult.Yes)
                {
                    Process myproc = new Process();
                    myproc.StartInfo.FileName = "https://www.plimus.com/jsp/buynow.jsp?contractId=YOUR_CONTRACT_ID";
                    myproc.StartInfo.UseShellExecute = true;
                    myproc.Start();
                }
            }
        }

        private void onDownloadButtonClicked(object sender, EventArgs e)
        {
            // A false flag means this click starts a download; otherwise it stops the current one.
            if (false == m_isDownloading)
            {
                // if URL was not correct
                if (string.IsNullOrEmpty(m_videoCode))
                {
                    this.urlTextBox.Text = "URL is not correct! Try once more!";
                    return;
                }
                // deactivate "save to" button
                savetoButton.Enabled = false;
                // The flag and icon change on the UI thread before the thread starts, so a second
                // click already takes the stop branch.
                m_isDownloading = true;
                // change play picture to stop on button
                updateStartStop(0);
                // link remove
                if (m_isLinkAdded)
                {
                    updateLink(0);
                }
                // change signature on the dwButton
                updateDwButton("Touch me to stop!", true);
                // start downloading
                Thread thread = new Thread(new ThreadStart(startDownloadProcess));
                // A background thread does not keep the process alive when the form closes.
                thread.IsBackground = true;
                thread.Name = "downloader thread";
                thread.Start();
            } else {
                // stop downloading
                if ((null != m_wc) && (m_wc.IsBusy))
                {
                    // Clearing the reference makes the completion handler skip its own dispose, so
                    // the client is cancelled and disposed here through a copy.
                    WebClient wc = m_wc;
                    m_wc = null;
                    wc.CancelAsync();
                    wc.Dispose();
                }
                if (m_isLinkAdded)
                {
                    updateLink(0);
                }
                updateStatus("Download stopped!");
                updateDwButton("Copy URL to Clipboard and Touch me!", true);

                // Clearing the flag here also makes startDownloadProcess skip the download if the
                // lookup is still running.
                m_isDownloading = false;
                updateStartStop(1);
                savetoButton.Enabled = true;
            }
        }

        // click on title of the video
        private void onTitleLabelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // LinkData holds m_fullPath, and shell execute opens the saved file with its
            // associated program.
            string target = e.Link.LinkData as string;
            if (null != target)
            {
                Process myproc = new Process();
                myproc.StartInfo.FileName = target;
                myproc.StartInfo.UseShellExecute = true;
                myproc.Start();
            }
        }

        private void onSaveToButtonClicked(object sender, EventArgs e)
        {
            // Only OK changes the folder; the label uses the same 39-character cut as the
            // constructor.
            if (DialogResult.OK == folderBrowserDialog.ShowDialog())
            {
                m_selectedPath = folderBrowserDialog.SelectedPath;
                // update information saveToLabel.Text
                string strTemp = m_selectedPath;
                if (m_selectedPath.Length > 39)
                {
                    strTemp = m_selectedPath.Substring(0, 39) + "...";
                }
                this.saveToLabel.Text = "Save to: " + strTemp;
            }
        }

        private void onMouseOverDownloadButton(object sender, EventArgs e)
        {
            if (false == m_isDownloading)
            {
                // The clipboard is read each time the pointer enters the idle button; invalid text
                // leaves the URL box and stored id unchanged.
                string Buffer = Clipboard.GetText();
                string parsedUrl = string.Empty;
                if (checkURL(Buffer, out parsedUrl))
                {
                    urlTextBox.Text = parsedUrl;
                    urlTextBox.Update();
                }
            }
        }

        private void onHelpPictureClicked(object sender, EventArgs e)
        {
            // The about box is modal, so the checks below run after it closes.
            abox.ShowDialog(this);

            // check new download availability
            if (RegHelper.checkAfterReg() % 13 == 0)
            {
                // Buttons are re-enabled only when no download is running, so a running download
                // keeps its stop button text.
                if(!m_isDownloading)
                {
                    updateDwButton("Copy URL to Clipboard and Touch me!", true);
                    updateSaveButton(true);
                }
            }
        }
    }
}
