using System;
using System.Windows.Forms;

namespace VELRORA.DEVICE_FRAMEWORK.UDFU.FLASH_BUNDLE_GUI
{
    public partial class CSplashScreen : Form
    {
        public CSplashScreen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the title and the text modally; the timer closes the splash after about a second.
        /// </summary>
        public DialogResult ShowDialog(string p_Title, string p_Text)
        {
            m_LabelTitle.Text = p_Title;
            m_LabelText.Text = p_Text;
            m_Timer.Start();
            return ShowDialog();
        }

        private void m_Timer_Tick(object sender, EventArgs e)
        {
            m_Timer.Stop();
            Close();
        }
    }
}
