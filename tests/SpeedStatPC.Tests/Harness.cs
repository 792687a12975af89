using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SpeedStatPC;
using Xunit;

namespace SpeedStatPC.Tests
{
    static class UiThread
    {
        public static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

        static UiThread()
        {
            Thread ui = new Thread(() => { foreach (Action a in Work.GetConsumingEnumerable()) a(); });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }
    }

    /// <summary>
    /// Runs every test body on one UI thread, and starts the program as Program.Main does: behind
    /// the licence view, with its data and report folders in a temporary folder.
    /// </summary>
    public class App : IDisposable
    {
        static readonly string root = Path.Combine(Path.GetTempPath(), "speedstat-tests-" + Guid.NewGuid().ToString("N"));

        static App()
        {
            Run(() => Strings.LoadStrings());
        }

        /// <summary>Runs the action on the UI thread and waits for it, rethrowing its failure.</summary>
        public static void Run(Action action)
        {
            Exception failure = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                UiThread.Work.Add(() => { try { action(); } catch (Exception e) { failure = e; } finally { done.Set(); } });
                done.Wait();
            }
            if (failure != null) throw new Exception(failure.Message, failure);
        }

        public string Dir, DataDir, ReportDir;
        public frmMainForm Main;
        /// <summary>The texts of the message boxes closed so far, in order.</summary>
        public List<string> Messages = new List<string>();
        /// <summary>The answer given to the next message boxes.</summary>
        public DialogResult Answer = DialogResult.OK;
        /// <summary>Handles the next dialog forms that are not message boxes, in order.</summary>
        public Queue<Action<Form>> Dialogs = new Queue<Action<Form>>();
        /// <summary>The other dialogs, closed as they opened.</summary>
        public List<string> Closed = new List<string>();
        Exception DialogFailure;
        System.Windows.Forms.Timer watcher;

        public App()
        {
            Dir = Path.Combine(root, Guid.NewGuid().ToString("N"));
            DataDir = Path.Combine(Dir, "Data") + "/";
            ReportDir = Path.Combine(Dir, "Reports") + "/";
            Run(() =>
            {
                Program.SSDATADIR = DataDir;
                Program.SSREPORTDIR = ReportDir;
                ErrorRecorder.ERROR_LOG = DataDir + "ErrorLog.txt";
                Program.frmMain = Main = new frmMainForm();
                watcher = new System.Windows.Forms.Timer { Interval = 50 };
                watcher.Tick += (s, e) => CloseDialogs();
                watcher.Start();
                Main.Show();
                Main.ConfirmDirectories();
            });
        }

        void CloseDialogs()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form == Main || !form.Visible) continue;
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(form));
                    form.DialogResult = Answer;
                }
                else if (Dialogs.Count > 0)
                {
                    try { Dialogs.Dequeue()(form); }
                    catch (Exception e) { DialogFailure = DialogFailure ?? e; form.Close(); }
                }
                else
                {
                    Closed.Add(form.GetType().Name);
                    form.Close();
                }
            }
        }

        /// <summary>
        /// Writes a survey file into the data folder: header, start and end time, then one
        /// "date,speed,range" line a reading.
        /// </summary>
        public void Survey(string name, string start, string end, params string[] records)
        {
            File.WriteAllLines(DataDir + name, new[] { "1,Main St,Bob,40,100,UltraLyte~9600,North,South,Clear",
                start + "|" + records.Length + "|" + end }.Concat(records));
        }

        /// <summary>Opens a survey file as Saved Files' Open does, and shows the view.</summary>
        public void Open(string name, ctlBaseControl view)
        {
            Main.cFile = new SpeedStatFile();
            Assert.True(Main.cFile.ReadFile(name, false));
            Main.ActivateControl(view);
        }

        /// <summary>
        /// Saves a report of the Summary view (type 0 summary, 1 to 3 the 15, 30 and 60 minute
        /// intervals; format 0 text, 1 CSV) and returns its lines.
        /// </summary>
        public string[] SaveReport(int type, int format)
        {
            ctlSummary summary = Main.Summary;
            Find<ComboBox>(summary, "cboReportType").SelectedIndex = type;
            Find<ComboBox>(summary, "cboReportFormat").SelectedIndex = format;
            Click(summary, "btnSaveReport");
            string name = Find<TextBox>(summary, "txtReportFileName").Text + (format == 0 ? ".txt" : ".csv");
            return File.ReadAllLines(ReportDir + Main.cFile.CleanFileName + "/" + name);
        }

        /// <summary>Finds a named control of a view.</summary>
        public static T Find<T>(Control view, string name) where T : Control
        {
            return (T)view.Controls.Find(name, true).Single();
        }

        public static void Click(Control view, string name)
        {
            Find<Button>(view, name).PerformClick();
        }

        public void Dispose()
        {
            Run(() =>
            {
                watcher.Stop();
                Main.Dispose();
            });
            Directory.Delete(Dir, true);
            if (DialogFailure != null) throw new Exception("In a dialog: " + DialogFailure.Message, DialogFailure);
        }
    }
}
