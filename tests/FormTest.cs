using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace YoutubeSearch.Tests
{
    /// <summary>
    /// Runs the forms on the test's thread against the sample catalogue. Message boxes are read
    /// and closed as they show (Mono's message box keeps its text in msgbox_text), and an exception
    /// in a form's handler fails the test.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        protected static readonly string SampleCatalog = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/sample"));

        protected readonly List<string> m_messages = new List<string>();
        private readonly List<Exception> m_failures = new List<Exception>();
        private readonly System.Windows.Forms.Timer m_timerMessages = new System.Windows.Forms.Timer { Interval = 20 };

        protected FormTest()
        {
            Environment.SetEnvironmentVariable("YOUTUBE_CATALOG", SampleCatalog);
            Application.ThreadException += OnThreadException;
            m_timerMessages.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                {
                    m_messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Close();
                }
            };
            m_timerMessages.Start();
        }

        private void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            m_failures.Add(e.Exception);
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            m_timerMessages.Dispose();
            Application.ThreadException -= OnThreadException;
        }

        /// <summary>
        /// Lets the forms run until the condition holds
        /// </summary>
        protected void WaitFor(Func<bool> condition, int nSeconds = 15)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Pump(20);
                Assert.True(watch.Elapsed.TotalSeconds < nSeconds, "timed out waiting");
            }
        }

        /// <summary>
        /// Lets the forms run for a while
        /// </summary>
        protected void Pump(int nMilliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
                if (m_failures.Count > 0)
                    ExceptionDispatchInfo.Capture(m_failures[0]).Throw();
            }
            while (watch.ElapsedMilliseconds < nMilliseconds);
        }

        /// <summary>
        /// Opens the main window as Program does
        /// </summary>
        protected static FormMain Start()
        {
            FormMain form = new FormMain();
            form.Show();
            return form;
        }

        protected static void Search(FormMain form, string strText, bool bChannels = false)
        {
            form.TextSearch.Text = strText;
            (bChannels ? form.CommandSearchChannels : form.CommandSearchVideos).PerformClick();
        }

        /// <summary>
        /// Clicks a button that opens a modal window, runs act on that window once it shows, then
        /// closes it if act left it open
        /// </summary>
        protected void OnDialog<T>(Button buttonOpen, Action<T> act) where T : Form
        {
            Exception failure = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 20 };
            timer.Tick += (sender, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                try
                {
                    act(dialog);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                dialog.Close();
            };
            timer.Start();
            buttonOpen.PerformClick();
            timer.Dispose();
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
        }

        protected static Button ButtonGet(Form form, string strName)
        {
            return (Button)form.Controls.Find(strName, true).Single();
        }

        /// <summary>
        /// Writes a catalogue of these lines (fields split by |) into a new folder and points
        /// YOUTUBE_CATALOG at it; with no lines the folder has no catalogue file
        /// </summary>
        protected static string CatalogWrite(params string[] lines)
        {
            string strFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(strFolder);
            if (lines.Length > 0)
                File.WriteAllLines(Path.Combine(strFolder, "catalog.txt"), lines.Select(l => l.Replace('|', '\t')));
            Environment.SetEnvironmentVariable("YOUTUBE_CATALOG", strFolder);
            return strFolder;
        }
    }
}
