using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace jdk.Tests
{
    /// <summary>Drives the program's forms as a user would: clicks, typing, and answers to the dialogs they open.</summary>
    static class Ui
    {
        /// <summary>The one UI thread of the test run, with its message loop, as Program.Main has.</summary>
        private static readonly Control ui = StartUiThread();

        private static Control StartUiThread()
        {
            Control control = null;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                control = new Control();
                control.CreateControl();
                ready.Set();
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            return control;
        }

        /// <summary>Runs a test on the UI thread with a new main window.</summary>
        public static void Run(Action<Form1, Dialogs> test)
        {
            Exception failure = null;
            ui.Invoke(new MethodInvoker(() =>
            {
                Form1 form = new Form1();
                try
                {
                    form.Show();
                    using (Dialogs dialogs = new Dialogs())
                    {
                        test(form, dialogs);
                    }
                }
                catch (Exception e)
                {
                    failure = e;
                }
                form.Hide();
            }));
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>A field of the object, declared by its class or a base class.</summary>
        public static T Get<T>(object form, string name)
        {
            for (Type type = form.GetType(); ; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null)
                    return (T)field.GetValue(form);
            }
        }

        /// <summary>Brings that page of the main window's tabs to the front.</summary>
        public static void Tab(Form1 form, string page)
        {
            Get<TabControl>(form, "skinTabControl1").SelectedTab = Get<TabPage>(form, page);
        }

        public static void Click(object form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        /// <summary>Keeps the UI going until the condition holds; false if it never does.</summary>
        public static bool WaitFor(Func<bool> condition, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (condition())
                    return true;
                Thread.Sleep(20);
            }
            return condition();
        }

        public static string[] Row(ListView list, int row)
        {
            return list.Items[row].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }
    }

    /// <summary>Answers the dialogs that open: message boxes are read and closed, other forms get the answer set for their type.</summary>
    sealed class Dialogs : IDisposable
    {
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        private readonly HashSet<Form> answered = new HashSet<Form>();
        private readonly Dictionary<string, Action<Form>> answers = new Dictionary<string, Action<Form>>();
        public readonly List<string> Messages = new List<string>();

        public Dialogs()
        {
            timer.Tick += (sender, e) => Answer();
            timer.Start();
        }

        /// <summary>What to do when a form of that type opens.</summary>
        public void On<T>(Action<T> answer) where T : Form
        {
            answers[typeof(T).Name] = form => answer((T)form);
        }

        /// <summary>Picks this file in the next open or save dialog.</summary>
        public void ChooseFile(string path)
        {
            answers["DialogForm"] = form =>
            {
                object dialog = Ui.Get<object>(form, "owner");
                Ui.Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
                Ui.Get<Button>(dialog, "openSaveButton").PerformClick();
            };
        }

        private void Answer()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible || !answered.Add(form))
                    continue;
                Action<Form> answer;
                if (form.GetType().Name == "MessageBoxForm")
                {
                    lock (Messages)
                        Messages.Add(Ui.Get<string>(form, "msgbox_text"));
                    form.BeginInvoke(new MethodInvoker(form.Close));
                }
                else if (answers.TryGetValue(form.GetType().Name, out answer))
                {
                    form.BeginInvoke(new MethodInvoker(() => answer(form)));
                }
                else
                {
                    answered.Remove(form);
                }
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
