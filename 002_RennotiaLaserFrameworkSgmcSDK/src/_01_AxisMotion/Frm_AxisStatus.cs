using System.Windows.Forms;

namespace Rennotia.Laser.Framework.SgmcSDK._01_AxisMotion
{
    public partial class Frm_AxisStatus : Form
    {
        public ComboBox cbo_Axis = new ComboBox();
    }
}
