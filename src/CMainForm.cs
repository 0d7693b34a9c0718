/*
 * Runs the whole update session from a borderless main form of zero size, which serves only as the
 * owner of dialogs. When the form is shown, Run loads the embedded image config, registers a USB
 * interface manager for one vendor/product ID pair, and then loops. Each pass looks for a
 * compatible device, updates it in a modal progress form and asks whether to go on. On every exit
 * path the USB manager is stopped and the form closes, which ends the application loop started in
 * Program.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using VELRORA.DEVICE_FRAMEWORK.UDFU.FLASH_BUNDLE_GUI.Properties;
using System.Reflection;

namespace VELRORA.DEVICE_FRAMEWORK.UDFU.FLASH_BUNDLE_GUI
{
    public partial class CMainForm : Form
    {
        private System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer();

        private CSplashScreen m_SplashScreen = new CSplashScreen();
        private CDeviceManager m_DeviceManager = new CDeviceManager();

        /// <summary>
        /// Run is attached to Shown, so the blocking session loop starts on the UI thread only
        /// after the form is displayed. Its modal dialogs keep pumping messages.
        /// </summary>
        public CMainForm()
        {
            m_SplashScreen.ShowInTaskbar = false;
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = true;
            Load += CMainForm_Load;
            Shown += Run;
        }

        void CMainForm_Load(object sender, EventArgs e)
        {
            // A size of zero, together with the missing border, leaves the main form with no
            // visible area.
            Size = new Size(0, 0);
        }

        /// <summary>
        /// Returns at most one device: the first compatible one found. On each pass the splash
        /// screen is shown with the product label and version, and then the device manager's list
        /// is scanned. An empty list means about five seconds passed without a match. With Major 1,
        /// Minor 4 and Sub 2 the version text is "1.4.2".
        /// </summary>
        private List<IFrameworkDevice> WaitForCompatibleDevice(CUDFUFileImageConfig imageConfig)
        {
            List<IFrameworkDevice> l_Device = new List<IFrameworkDevice>();
            CTimeoutMonitor l_Timeout = new CTimeoutMonitor();
            l_Timeout.Start(5000);
            string l_Version = string.Format("{0}.{1}.{2}", imageConfig.Version.Major, imageConfig.Version.Minor, imageConfig.Version.Sub);

            while (l_Device.Count == 0 && l_Timeout.GetTimeLeft() > 0)
            {
                m_SplashScreen.ShowDialog(GetProductFamily(imageConfig) + " - " + l_Version, "Waiting for ThermoMixer devices...");
				if (m_DeviceManager.Devices.Count > 0)
				{
					foreach (IFrameworkDevice l_FrameworkDevice in m_DeviceManager.Devices)
					{
						if (imageConfig.IsCompatible(l_FrameworkDevice))
						{
							l_Device.Add(l_FrameworkDevice);
							return l_Device;
						}
					}
				}
            }
            return l_Device;
        }
        /// <summary>
        /// Returns a fixed family label only when the image name equals the one literal, and the
        /// unknown label for any other name.
        /// </summary>
        private static string GetProductFamily(CUDFUFileImageConfig imageConfig)
        {
            if (imageConfig.Name == "538X Firmware")
            {
                return "ThermoMixer family";
            }

            return "Unknown family";
        }
        /// <summary>
        /// Turns the serializer result into 0 for E_SUCCESS and 1 for anything else. Run aborts on
        /// any value other than 0.
        /// </summary>
        private static int LoadUdfuFile(out CUDFUFileImageConfig p_ImageConfig)
        {
            var l_UDFUFileSerializer = new CUDFUFileSerializer();

            return l_UDFUFileSerializer.ReadFromBinary(Resources.mixer_538x_firmware, out p_ImageConfig) == RESULT.E_SUCCESS ? 0 : 1;
        }

        private void Run(object sender, EventArgs e)
        {
            m_SplashScreen.ShowDialog("Velrora ThermoMixer Autoupdate", Assembly.GetExecutingAssembly().GetName().Version.ToString());
            var l_UsbInterfaceManager = new CUSBInterfaceManagerEx();

            try
            {
                CUDFUFileImageConfig imageConfig;

				// Returning here still runs finally, so the form closes and the application ends.
				if (LoadUdfuFile(out imageConfig) != 0)
					return;

                l_UsbInterfaceManager.Create();
                l_UsbInterfaceManager.InsertUsbId(0x483, 0x5750);

                m_DeviceManager.AddInterfaceManager(l_UsbInterfaceManager);

                while (true)
                {
                    // Each pass waits again, so devices plugged in after the previous prompt can
                    // be found.
                    List<IFrameworkDevice> l_CompatibleDevices = WaitForCompatibleDevice(imageConfig);

                    if (l_CompatibleDevices.Count > 0)
                    {
                        CFormSoftwareUpdate l_FormSoftwareUpdate = new CFormSoftwareUpdate();
                        foreach (IFrameworkDevice l_Device in l_CompatibleDevices)
                        {
                            l_FormSoftwareUpdate.AddSoftwareUpdate(l_Device, imageConfig);
                        }

                        l_FormSoftwareUpdate.Start();
                        // Blocks until the user closes the progress form. Its Close button is
                        // enabled only after every row has left the running state.
                        l_FormSoftwareUpdate.ShowDialog();
                        l_FormSoftwareUpdate.Dispose();
							
                        // Answering No ends the loop, and finally then closes the application.
                        if (MessageBox.Show(this, "Should other devices be updated? If so, please unplug already updated devices and plugin the others.", "Please confirm.", MessageBoxButtons.YesNo) == DialogResult.No)
                            break;
                    }
                    else
                    {
                        if (MessageBox.Show(this, "No device found. Try again?", "Please confirm.", MessageBoxButtons.YesNo) == DialogResult.No)
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from setup or from the loop ends the session after this message.
                MessageBox.Show(this, ex.ToString(), "Unknown error - please restart device and software.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
				l_UsbInterfaceManager.Stop();
				Close();
            }
        }
    }
}
