/*
 * A fixed-size modal dialog that shows text in a read-only multiline box. Log reads or replaces
 * the box's whole content.
 */
using System.Windows.Forms;

namespace VELRORA.DEVICE_FRAMEWORK.UDFU.FLASH_BUNDLE_GUI
{
    public partial class CFormLogview : Form
    {
        public string Log
        {
            get { return m_TextBoxLog.Text; }
            set { m_TextBoxLog.Text = value; }
        }

        public CFormLogview()
        {
            InitializeComponent();
        }
    }
}
