/*
 * Shows one device's firmware update in a single row: serial number, step text, progress bar,
 * status icon and a log button. Start marks the control as running and starts a worker thread that
 * runs Run. Run creates the flasher for the device, listens to its progress events, writes the
 * image config and records success or failure. Progress events and state changes arrive on the
 * worker thread, so each UI change goes through InvokeIfRequired. The owning form's timer reads
 * CurrentState to learn when every row has left the running state.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using VELRORA.DEVICE_FRAMEWORK.UDFU.FLASH_BUNDLE_GUI.Properties;

namespace VELRORA.DEVICE_FRAMEWORK.UDFU.FLASH_BUNDLE_GUI
{
    public partial class CControlSoftwareUpdate : UserControl
    {
        /// <summary>
        /// Written by SetState on the constructor's thread, on the caller of Start and on the
        /// worker thread; read by the owning form's timer on the UI thread.
        /// </summary>
        private CONTROL_SOFTWARE_UPDATE_STATE m_CurrentState;
        public CONTROL_SOFTWARE_UPDATE_STATE CurrentState
        {
            get { return m_CurrentState; }
        }
        /// <summary>
        /// Kept for the control's lifetime so the log button can still read the flasher's message
        /// log after the update has ended.
        /// </summary>
        private CUDFUFlasher m_UDFUFlasher = new CUDFUFlasher();
        private CFormLogview m_LogView = new CFormLogview();
        private Thread m_UpdateThread;
        private IFrameworkDevice m_Device;
        private CUDFUFileImageConfig m_UDFUFileImageConfig;

        /// <summary>
        /// SetState runs here before the control has a window handle, so InvokeIfRequired calls the
        /// delegates directly on the creating thread.
        /// </summary>
        public CControlSoftwareUpdate(IFrameworkDevice p_Device, CUDFUFileImageConfig p_UDFUFileImageConfig)
        {
            InitializeComponent();

            m_Device = p_Device;
            m_UDFUFileImageConfig = p_UDFUFileImageConfig;
            m_LabelSerialNumber.Text = p_Device.SerialNumber.ToString();
            SetState(CONTROL_SOFTWARE_UPDATE_STATE.IDLE);
        }

        /// <summary>
        /// Invoke is synchronous, so a worker thread waits until the UI thread has run the
        /// delegate. DynamicInvoke is called without arguments, so the delegate must take no
        /// parameters, as MethodInvoker does.
        /// </summary>
        protected void InvokeIfRequired(Control p_Control, Delegate p_Method)
        {
            if (p_Control.InvokeRequired)
            {
                p_Control.Invoke(p_Method);
            }
            else
            {
                p_Method.DynamicInvoke();
            }
        }

        /// <summary>
        /// The state becomes running on the caller's thread before the worker starts. The form's
        /// timer, started right after this, then never sees a row still in IDLE and mistakes it for
        /// finished.
        /// </summary>
        public void Start()
        {
            SetState(CONTROL_SOFTWARE_UPDATE_STATE.UPDATE_RUNNING);
            m_UpdateThread = new Thread(Run);
            m_UpdateThread.Start();
        }

        protected void Run()
        {
            if (m_Device == null || m_UDFUFileImageConfig == null)
                return;
            try
            {
                m_UDFUFlasher.Create(m_Device);
                // The handler is attached after Create and before WriteFile, so the progress
                // events raised during the write reach this row.
                m_UDFUFlasher.FlashProcessEvent += OnDeviceFlashProcessEvent;
                if (m_UDFUFlasher.WriteFile(m_UDFUFileImageConfig) == RESULT.E_SUCCESS)
                {
                    SetState(CONTROL_SOFTWARE_UPDATE_STATE.UPDATE_SUCCESSFULL);
                }
                else
                {
                    SetState(CONTROL_SOFTWARE_UPDATE_STATE.UPDATE_FAILED);
                }

                // This runs only when WriteFile returns. If it throws, the catch sets the failed
                // state and the log button stays disabled.
                InvokeIfRequired(m_ButtonViewLog, new MethodInvoker(delegate
                {
                    m_ButtonViewLog.Enabled = true;
                }));
            }
            catch (Exception)
            {
                SetState(CONTROL_SOFTWARE_UPDATE_STATE.UPDATE_FAILED);
            }
            finally
            {
                // Detaching in finally means a later Start does not attach a second handler and
                // get every event twice.
                m_UDFUFlasher.FlashProcessEvent -= OnDeviceFlashProcessEvent;
            }
        }

        /// <summary>
        /// Runs on whichever thread the flasher raises the event from. Each of the four UI updates
        /// below is marshalled and waited for separately.
        /// </summary>
        protected void OnDeviceFlashProcessEvent(CUDFUFlasher p_Flasher, UInt32 p_CurrentImage, UInt32 p_ImageCount, UInt32 p_Percent, double p_kBPerSec)
        {
            // The shown total and the Finished check use the image count minus one. With 3 images,
            // "Finished" appears when p_CurrentImage is 2 and p_Percent is at least 100.
            p_ImageCount -= 1;
            InvokeIfRequired(m_ProgressBar, new MethodInvoker(delegate
            {
                // ProgressBar.Value must lie between Minimum and Maximum, which keep their
                // defaults of 0 and 100 here.
                m_ProgressBar.Value = (int)p_Percent;
            }));

            InvokeIfRequired(m_LabelStep, new MethodInvoker(delegate
            {
                m_LabelStep.Text = "Step (" + p_CurrentImage.ToString() + "/" + p_ImageCount.ToString() + "):";
            }));

            InvokeIfRequired(m_LabelStepStatus, new MethodInvoker(delegate
            {
                m_LabelStepStatus.Text = (p_CurrentImage == p_ImageCount && p_Percent >= 100) ? "Finished" : "Writing image";
            }));

            InvokeIfRequired(m_ProgressBar, new MethodInvoker(delegate
            {
                using (Graphics l_Graphics = m_ProgressBar.CreateGraphics())
                using (Font l_Font = new Font("Arial", 8.25f, FontStyle.Regular))
                {
                    // The speed is rounded by adding 0.5 and truncating, so 12.6 becomes 13.1 and
                    // shows as "13kB/s". The text is drawn straight onto the bar's surface and is
                    // not part of its own painting, so a repaint clears it until the next event
                    // draws it again.
                    l_Graphics.DrawString(((int)(p_kBPerSec + 0.5)).ToString() + "kB/s", l_Font, Brushes.Black, new PointF(m_ProgressBar.Width / 2 - 10, m_ProgressBar.Height / 2 - 7));
                }
            }));
        }

        /// <summary>
        /// The field is set before any UI call, so CurrentState already holds the new value while
        /// the worker waits for the icon update.
        /// </summary>
        protected void SetState(CONTROL_SOFTWARE_UPDATE_STATE p_State)
        {
            m_CurrentState = p_State;
            InvokeIfRequired(m_PictureBox, new MethodInvoker(delegate
            {
                SetStatusImage(p_State);
            }));

            // Only the two end states overwrite the step status text. This replaces whatever the
            // last progress event wrote there.
            if (p_State == CONTROL_SOFTWARE_UPDATE_STATE.UPDATE_SUCCESSFULL ||
                p_State == CONTROL_SOFTWARE_UPDATE_STATE.UPDATE_FAILED)
            {
                InvokeIfRequired(m_LabelStepStatus, new MethodInvoker(delegate
                {
                    m_LabelStepStatus.Text = p_State == CONTROL_SOFTWARE_UPDATE_STATE.UPDATE_SUCCESSFULL ? "Finished" : "Failed";
                }));
            }
        }

        /// <summary>
        /// Must run on the UI thread; SetState ensures this. IDLE and success share the same icon.
        /// </summary>
        protected void SetStatusImage(CONTROL_SOFTWARE_UPDATE_STATE p_State)
        {
            switch (p_State)
            {
                case CONTROL_SOFTWARE_UPDATE_STATE.IDLE:
                    m_PictureBox.Image = Resources.symbol_success;
                    break;

                case CONTROL_SOFTWARE_UPDATE_STATE.UPDATE_FAILED:
                    m_PictureBox.Image = Resources.symbol_error;
                    break;

                case CONTROL_SOFTWARE_UPDATE_STATE.UPDATE_RUNNING:
                    m_PictureBox.Image = Resources.symbol_warning;
                    break;

                case CONTROL_SOFTWARE_UPDATE_STATE.UPDATE_SUCCESSFULL:
                    m_PictureBox.Image = Resources.symbol_success;
                    break;
            }
        }

        /// <summary>
        /// A new dialog is built on each click, with one line per log entry ending in CRLF. It is
        /// shown modally and disposed once it closes.
        /// </summary>
        private void m_ButtonViewLog_Click(object sender, EventArgs e)
        {
            CFormLogview l_LogView = new CFormLogview();
            foreach (var l_Log in m_UDFUFlasher.MessageLogger.Logs)
            {
                l_LogView.Log += l_Log.ToString() + "\r\n";
            }
            l_LogView.ShowDialog();
            l_LogView.Dispose();
        }
    }
}
