/*
 * Hosts one update row per device in a top-down flow panel and runs all of them together. Callers
 * add rows with AddSoftwareUpdate and then call Start, which starts each row and a 250 ms timer.
 * On each tick the form waits as long as any row still reports running. Once none does, it changes
 * its title, enables Close and stops the timer.
 */
using System;
using System.Windows.Forms;

namespace VELRORA.DEVICE_FRAMEWORK.UDFU.FLASH_BUNDLE_GUI
{
    public partial class CFormSoftwareUpdate : Form
    {
        public CFormSoftwareUpdate()
        {
            InitializeComponent();
        }

        public void AddSoftwareUpdate(IFrameworkDevice p_Device, CUDFUFileImageConfig p_UDFUFileImageConfig)
        {
            CControlSoftwareUpdate l_ControlSoftwareUpdate = new CControlSoftwareUpdate(p_Device, p_UDFUFileImageConfig);
            m_FlowLayoutPanel.Controls.Add(l_ControlSoftwareUpdate);
        }

        public void Start()
        {
            Text = "Softwareupdate running... Please wait";
            foreach(Control l_Control in m_FlowLayoutPanel.Controls)
            {
                CControlSoftwareUpdate l_Update = l_Control as CControlSoftwareUpdate;
                if (l_Update != null)
                {
                    l_Update.Start();
                }
            }
            m_Timer.Start();
        }

        /// <summary>
        /// Removes the rows from the panel but does not dispose them.
        /// </summary>
        public void Clear()
        {
            m_FlowLayoutPanel.Controls.Clear();
        }

        private void m_Timer_Tick(object sender, EventArgs e)
        {
            foreach (Control l_Control in m_FlowLayoutPanel.Controls)
            {
                CControlSoftwareUpdate l_Update = l_Control as CControlSoftwareUpdate;
                if (l_Update != null && l_Update.CurrentState == CONTROL_SOFTWARE_UPDATE_STATE.UPDATE_RUNNING)
                {
                    // A single running row is enough to wait for the next tick.
                    return;
                }
            }

            Text = "Softwareupdate finished";
            m_ButtonClose.Enabled = true;
            m_Timer.Stop();
        }

        private void m_ButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
