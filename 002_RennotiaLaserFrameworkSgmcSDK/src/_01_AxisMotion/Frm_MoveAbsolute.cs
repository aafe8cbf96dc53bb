using System.Windows.Forms;

namespace Rennotia.Laser.Framework.SgmcSDK._01_AxisMotion
{
    public partial class Frm_MoveAbsolute : Form
    {
    }
}
