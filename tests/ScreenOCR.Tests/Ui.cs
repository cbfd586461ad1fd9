using ScreenOCR.Forms;
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ScreenOCR.Tests
{
    /// <summary>
    /// One STA thread runs the message loop for every test; tests hand work to it.
    /// </summary>
    internal static class Ui
    {
        private static readonly Control host;

        private static Exception uiError;

        /// <summary>
        /// Runs nothing: executing this assembly makes it the entry assembly, as the program's
        /// exe is, which Installer needs.
        /// </summary>
        public static void Main()
        {
        }

        static Ui()
        {
            if (Assembly.GetEntryAssembly() == null)
            {
                AppDomain.CurrentDomain.ExecuteAssembly(typeof(Ui).Assembly.Location);
            }
            var ready = new ManualResetEventSlim();
            Control created = null;
            var thread = new Thread(() =>
            {
                Application.ThreadException += (sender, e) => uiError = e.Exception;
                created = new Control();
                created.CreateControl();
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            host = created;
        }

        private static MainForm main;
        private static bool started;

        /// <summary>The program's MainForm, started as Program starts it.</summary>
        public static MainForm MainForm
        {
            get
            {
                if (!started)
                {
                    Restart();
                }
                WaitFor(() => main != null);
                return main;
            }
        }

        /// <summary>Closes the running MainForm and starts a new one, as Program does.</summary>
        public static void Restart()
        {
            Do(() => main?.Dispose());
            main = null;
            started = true;
            Post(() =>
            {
                var form = new MainForm();
                form.Show();
                main = form;
            });
        }

        /// <summary>Waits for a balloon of the notification icon with this text, then closes all.</summary>
        public static void Balloon(string text)
        {
            WaitFor(() => Balloons().Any(balloon => balloon.Text == text));
            Do(() => Balloons().ForEach(balloon => balloon.Close()));
        }

        private static System.Collections.Generic.List<Form> Balloons() =>
            OpenForms().Where(form => form.GetType().Name == "BalloonWindow").ToList();

        public static T Open<T>() where T : Form
        {
            T form = null;
            WaitFor(() => (form = OpenForms().OfType<T>().FirstOrDefault()) != null);
            return form;
        }

        /// <summary>Opens a PictureForm as MainForm does.</summary>
        public static PictureForm Open(Bitmap capture, int functionNum)
        {
            var owner = MainForm;
            return Do(() =>
            {
                var form = new PictureForm(capture, functionNum) { Owner = owner };
                form.Show();
                return form;
            });
        }

        public static T Do<T>(Func<T> work) => (T)host.Invoke(work);

        public static void Do(Action work) => host.Invoke(work);

        /// <summary>Posts work that may block the UI thread, such as a modal dialog.</summary>
        public static void Post(Action work) => host.BeginInvoke(work);

        public static void WaitFor(Func<bool> condition)
        {
            var end = DateTime.Now.AddSeconds(60);
            while (!Do(condition))
            {
                Exception error = uiError;
                uiError = null;
                Assert.Null(error);
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(100);
            }
        }

        private static readonly System.Collections.Generic.HashSet<Form> closedBoxes = new System.Collections.Generic.HashSet<Form>();

        /// <summary>Waits for a message box not closed before, closes it and returns its text.</summary>
        public static string CloseMessageBox()
        {
            Form box = null;
            WaitFor(() => (box = OpenForms().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && !closedBoxes.Contains(f))) != null);
            return Do(() =>
            {
                closedBoxes.Add(box);
                string text = Field<string>(box, "msgbox_text");
                box.Close();
                return text;
            });
        }

        /// <summary>The open forms, read again while a box of a worker thread opens or closes.</summary>
        private static System.Collections.Generic.List<Form> OpenForms()
        {
            while (true)
            {
                try
                {
                    return Application.OpenForms.Cast<Form>().ToList();
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        public static void Call(object owner, string name, params object[] args) =>
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
    }
}
