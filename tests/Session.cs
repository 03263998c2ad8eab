using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MyYouTube.Tests
{
    // What every test shares: one UI thread, the video site stand-in (stubs/videosite.py) reached
    // through http_proxy as the program reaches it, a folder of videos and a save folder, and the
    // registry entry, cleared for the test and put back after it.
    public class Session : IDisposable
    {
        static readonly int port = freePort();
        static Control ui;

        public readonly string Videos = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        public readonly string SaveTo = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        public readonly List<string> Statuses = new List<string>();
        public readonly List<string> Titles = new List<string>();
        public Form1 Form;
        Process site;
        Dictionary<string, object> saved;

        static Session()
        {
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port + "/");
            // the thread sets a local: a static of this class would wait for this constructor
            var ready = new ManualResetEvent(false);
            Control control = null;
            var thread = new Thread(() => { control = new Control(); control.CreateControl(); ready.Set(); Application.Run(); });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            ui = control;
        }

        public Session()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegHelper.KEY_PATH))
            {
                if (key != null)
                {
                    saved = new Dictionary<string, object>();
                    foreach (string name in key.GetValueNames()) saved[name] = key.GetValue(name);
                }
            }
            Registry.CurrentUser.DeleteSubKeyTree(RegHelper.KEY_PATH, false);
            File.WriteAllText(Path.Combine(Videos, "catalogue.txt"), "");
            StartSite();
        }

        // Form1 as Program creates it, shown, with the save folder set as the folder dialog sets it;
        // when the trial is used up, its constructor asks first and the caller answers
        public void Open(bool waits = true)
        {
            Form = null;
            ui.BeginInvoke((Action)(() =>
            {
                Form1 form = new Form1();
                form.m_selectedPath = SaveTo;
                Control status = form.Controls.Find("statusLabel", true)[0];
                status.TextChanged += (o, e) => { lock (Statuses) Statuses.Add(status.Text); };
                form.TextChanged += (o, e) => { lock (Titles) Titles.Add(form.Text); };
                form.Show();
                Form = form;
            }));
            if (waits) WaitFor(() => Form != null);
        }

        public void AddVideo(string code, string title, string ext, int size)
        {
            File.AppendAllText(Path.Combine(Videos, "catalogue.txt"), code + "\t" + title + "\n");
            if (ext == null) return;
            File.WriteAllBytes(Path.Combine(Videos, code + ext), Bytes(size));
            using (var thumbnail = new Bitmap(4, 4)) thumbnail.Save(Path.Combine(Videos, code + ".jpg"), ImageFormat.Jpeg);
        }

        public static byte[] Bytes(int size)
        {
            var data = new byte[size];
            new Random(size).NextBytes(data);
            return data;
        }

        public void StartSite()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            site = Process.Start(new ProcessStartInfo("python3", Path.Combine(dir, "stubs", "videosite.py") + " " + port + " " + Videos) { UseShellExecute = false });
            WaitFor(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } });
        }

        public void StopSite()
        {
            site.Kill();
            site.WaitForExit();
        }

        // holds the stand-in's answers back, or lets them go, as a slow site does
        public void PauseSite(bool pauses)
        {
            Process.Start("kill", (pauses ? "-STOP " : "-CONT ") + site.Id).WaitForExit();
        }

        public T Ui<T>(Func<T> f) { return (T)ui.Invoke(f); }
        public void Ui(Action a) { ui.Invoke(a); }

        public Control Find(string name) { return Form.Controls.Find(name, true)[0]; }
        public string Text(string name) { return Ui(() => Find(name).Text); }
        public bool Enabled(string name) { return Ui(() => Find(name).Enabled); }
        public void WaitText(string name, string text) { WaitFor(() => Text(name) == text); }

        // raises a control's event as the user's action does; a modal dialog it opens keeps running
        public void Raise(Control control, string method)
        {
            control.BeginInvoke((Action)(() => raiseNow(control, method)));
        }

        static void raiseNow(Control control, string method)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        public void Click(string name) { Raise(Find(name), "OnClick"); }

        public void Hover(string clipboard)
        {
            Ui(() => Clipboard.SetText(clipboard));
            // raised and waited for on the UI thread, so that an exception in the handler reaches the test
            Ui(() => raiseNow(Find("dwButton"), "OnMouseEnter"));
        }

        // copies the link and starts its download as the user does
        public void Download(string code)
        {
            Hover("http://www.youtube.com/watch?v=" + code);
            Click("dwButton");
        }

        // the open dialog that matches, once it shows
        public Form Dialog(Func<Form, bool> match)
        {
            Form found = null;
            WaitFor(() => Ui(() => { foreach (Form f in Application.OpenForms) if (f != Form && f.Visible && match(f)) found = f; return found != null; }));
            return found;
        }

        // clicks a button of a dialog on the dialog's own thread
        public void Press(Form dialog, string text)
        {
            dialog.Invoke((Action)(() => pressIn(dialog, text)));
        }

        static bool pressIn(Control parent, string text)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is Button && c.Text == text) { ((Button)c).PerformClick(); return true; }
                if (pressIn(c, text)) return true;
            }
            return false;
        }

        public static void WaitFor(Func<bool> condition, Func<string> seen = null)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed.TotalSeconds > 30) Assert.Fail("timed out; seen: " + (seen == null ? "" : seen()));
                Thread.Sleep(50);
            }
        }

        // waits until the status has shown the given text and the program is ready for the next
        // download; a late progress event from the pool may still change the status after it
        public void WaitForStatus(string status)
        {
            WaitFor(() => Shown(status) && !Form.m_isDownloading && Enabled("savetoButton"), () => { lock (Statuses) return string.Join(" / ", Statuses); });
        }

        public bool Shown(string status)
        {
            lock (Statuses) return Statuses.Contains("Status: " + status);
        }

        public void Dispose()
        {
            if (Form != null) Ui(() => { Form.Close(); Form.Dispose(); });
            if (!site.HasExited) StopSite();
            Directory.Delete(Videos, true);
            Directory.Delete(SaveTo, true);
            Registry.CurrentUser.DeleteSubKeyTree(RegHelper.KEY_PATH, false);
            if (saved != null)
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegHelper.KEY_PATH))
                {
                    foreach (var value in saved) key.SetValue(value.Key, value.Value);
                }
            }
        }

        static int freePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int free = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return free;
        }
    }
}
