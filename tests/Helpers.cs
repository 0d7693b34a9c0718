using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests share the environment's USB folder and one UI thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VELRORA.DEVICE_FRAMEWORK.UDFU.FLASH_BUNDLE_GUI.Tests
{
    /// <summary>
    /// One thread for all that touches the program: it runs Program's static setup, whose mutex
    /// belongs to that thread, as the process's main thread does.
    /// </summary>
    internal static class CUiThread
    {
        private static readonly BlockingCollection<Action> s_Work = new BlockingCollection<Action>();

        static CUiThread()
        {
            // As under a debugger: a control touched from the update thread throws.
            Control.CheckForIllegalCrossThreadCalls = true;
            Thread l_Thread = new Thread(() => { foreach (Action l_Action in s_Work.GetConsumingEnumerable()) l_Action(); });
            l_Thread.IsBackground = true;
            l_Thread.SetApartmentState(ApartmentState.STA);
            l_Thread.Start();
        }

        public static void Run(Action p_Action)
        {
            ExceptionDispatchInfo l_Error = null;
            ManualResetEventSlim l_Done = new ManualResetEventSlim();
            s_Work.Add(() =>
            {
                try { p_Action(); }
                catch (Exception ex) { l_Error = ExceptionDispatchInfo.Capture(ex); }
                l_Done.Set();
            });
            if (!l_Done.Wait(TimeSpan.FromSeconds(60)))
                throw new TimeoutException("The program did not end.");
            if (l_Error != null)
                l_Error.Throw();
        }

        public static object CallProgram(string p_Method, params object[] p_Args)
        {
            Type l_Program = typeof(CMainForm).Assembly.GetType("VELRORA.DEVICE_FRAMEWORK.UDFU.FLASH_BUNDLE_GUI.Program");
            return l_Program.GetMethod(p_Method, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, p_Args);
        }
    }

    /// <summary>
    /// Each test gets its own stand-in USB bus, a folder named by UDFU_USB_DEVICES.
    /// </summary>
    public abstract class CBusTests : IDisposable
    {
        protected string m_Bus = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        protected CBusTests()
        {
            Directory.CreateDirectory(m_Bus);
            Environment.SetEnvironmentVariable("UDFU_USB_DEVICES", m_Bus);
        }

        public void Dispose()
        {
            Directory.Delete(m_Bus, true);
        }

        /// <summary>
        /// Starts the program as its exe does and returns the user who watched it, once it ends.
        /// </summary>
        internal static CUser RunProgram(Action<CUser> p_Setup = null)
        {
            CUser l_User = null;
            CUiThread.Run(() =>
            {
                using (l_User = new CUser())
                {
                    if (p_Setup != null)
                        p_Setup(l_User);
                    CUiThread.CallProgram("Main");
                }
            });
            return l_User;
        }
    }

    /// <summary>
    /// Plays the user on the UI thread: every 50 ms it notes what each open window shows (its
    /// title, then its labels from the top left, or a message box's text), answers each message
    /// box with No, reads and closes the log view, and presses Close on an update dialog once it
    /// is enabled, after "View log" when ViewLog is set.
    /// </summary>
    internal class CUser : IDisposable
    {
        private System.Windows.Forms.Timer m_Timer = new System.Windows.Forms.Timer();
        private bool m_LogClicked;

        public List<string> Seen = new List<string>();
        public string Log;
        public bool ViewLog;
        public string UnplugWhenUpdating;

        public CUser()
        {
            m_Timer.Interval = 50;
            m_Timer.Tick += Look;
            m_Timer.Start();
        }

        private static IEnumerable<Control> All(Control p_Control)
        {
            return p_Control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        private void Look(object sender, EventArgs e)
        {
            foreach (Form l_Form in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!l_Form.Visible)
                    continue;
                FieldInfo l_MessageText = l_Form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                string l_Shown = l_Form.Text + ": " + (l_MessageText != null ? l_MessageText.GetValue(l_Form) : string.Join(" ", All(l_Form).OfType<Label>().OrderBy(l => l.Top).ThenBy(l => l.Left).Select(l => l.Text)));
                if (!Seen.Contains(l_Shown))
                    Seen.Add(l_Shown);

                if (l_MessageText != null)
                {
                    l_Form.DialogResult = DialogResult.No;
                }
                else if (l_Form is CFormLogview)
                {
                    Log = ((CFormLogview)l_Form).Log;
                    l_Form.Close();
                }
                else if (l_Form is CFormSoftwareUpdate)
                {
                    if (UnplugWhenUpdating != null)
                        File.Delete(UnplugWhenUpdating);
                    UnplugWhenUpdating = null;
                    Button l_Close = (Button)l_Form.Controls.Find("m_ButtonClose", true)[0];
                    Button l_ViewLog = (Button)l_Form.Controls.Find("m_ButtonViewLog", true)[0];
                    if (!l_Close.Enabled || m_LogClicked && Log == null)
                        continue;
                    if (ViewLog && !m_LogClicked)
                    {
                        // Clicked after this tick, so the log view's modal loop runs outside it.
                        m_LogClicked = true;
                        l_Form.BeginInvoke(new MethodInvoker(l_ViewLog.PerformClick));
                    }
                    else
                    {
                        l_Close.PerformClick();
                    }
                }
            }
        }

        public void Dispose()
        {
            m_Timer.Dispose();
        }
    }
}
