using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Jalnora.Gam.Implanter.UI;
using Jalnora.Gam.Implanter.UI.StepControls;
using Xunit;

namespace Jalnora.Gam.Implanter.Tests
{
    /// <summary>The wizard tests share the program's singletons, so they run one at a time.</summary>
    [CollectionDefinition("Wizard", DisableParallelization = true)]
    public class WizardCollection
    {
    }

    /// <summary>
    /// Drives the program's MainWindow in this process (on a display: xvfb-run) as a user does:
    /// fills the pages' controls and clicks the window's buttons. Message boxes and dialogs that
    /// open on the way are read, answered with Yes/OK and closed.
    /// </summary>
    internal sealed class Wizard : IDisposable
    {
        private static readonly Type MessageBoxForm = typeof(Form).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm");
        private readonly System.Windows.Forms.Timer _Timer;

        public Wizard()
        {
            // The program finds its folder through its entry assembly, which the test host
            // lacks: running the exe's Main once (it only prints the usage) makes the exe the
            // entry assembly of this domain.
            if (Assembly.GetEntryAssembly() == null)
            {
                AppDomain.CurrentDomain.ExecuteAssembly(System.IO.Path.Combine(Tool.Dir, "Jalnora.Gam.Implanter.UI.exe"), new[] { "-help" });
            }
            // A fresh process would start with these singletons unset.
            typeof(ManagerUI).GetField("_Manager", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(GlobalConfiguration).GetField("_Conf", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Environment.CurrentDirectory = Tool.Dir;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());

            Messages = new List<string>();
            Dialogs = new List<Form>();
            _Timer = new System.Windows.Forms.Timer { Interval = 100 };
            _Timer.Tick += AnswerDialogs;
            _Timer.Start();
            Window = new MainWindow();
            Window.Show();
            Pump();
        }

        public MainWindow Window { get; private set; }
        /// <summary>The texts of the message boxes shown so far.</summary>
        public List<string> Messages { get; private set; }
        /// <summary>The other dialogs shown so far.</summary>
        public List<Form> Dialogs { get; private set; }

        public IStepControl Page
        {
            get { return Window.CurrentStep; }
        }

        public T Find<T>(string name) where T : Control
        {
            return (T)Window.Controls.Find(name, true).Single();
        }

        public void Click(string name)
        {
            Find<Button>(name).PerformClick();
            Pump();
        }

        public void Next()
        {
            Click("BtnNext");
        }

        public void Back()
        {
            Click("BtnBack");
        }

        public void Pump(int milliseconds = 300)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public void WaitFor(Func<bool> condition, int seconds = 90)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "the wizard did not get there in time");
                Pump(100);
            }
        }

        /// <summary>Fills ImplanterStepTwo with the test database's settings.</summary>
        public void Connect(TestDb db, string password = null)
        {
            Find<ComboBox>("CmbDbms").SelectedItem = Find<ComboBox>("CmbDbms").Items.Cast<object>().Single(i => i.ToString() == db.Dbms.Name);
            Find<TextBox>("TxtSrvHost").Text = "127.0.0.1";
            Find<TextBox>("TxtSrvPort").Text = db.Port;
            Find<TextBox>("TxtDbName").Text = db.Name;
            Find<RadioButton>("RbUseUser").Checked = true;
            Find<TextBox>("TxtUser").Text = TestDb.User;
            Find<TextBox>("TxtPassword").Text = password ?? TestDb.Pass;
        }

        private void AnswerDialogs(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != Window && f.Visible).ToList())
            {
                if (form.GetType() == MessageBoxForm)
                {
                    Messages.Add((string)MessageBoxForm.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    form.DialogResult = DialogResult.Yes;
                }
                else if (form.Modal)
                {
                    Dialogs.Add(form);
                    form.DialogResult = DialogResult.OK;
                }
            }
        }

        public void Dispose()
        {
            _Timer.Stop();
            Window.Dispose();
            Pump(100);
        }
    }
}
