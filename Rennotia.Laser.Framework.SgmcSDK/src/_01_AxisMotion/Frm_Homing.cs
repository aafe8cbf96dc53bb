/*
 * A single centred label; CenterParent places the dialog over its owner when it is shown.
 */
using System.Windows.Forms;

namespace Rennotia.Laser.Framework.SgmcSDK._01_AxisMotion
{
    /// <summary>
    /// 回零等待对话框：调用者设置标题，回零结束后由调用者关闭；没有关闭按钮，回零结束前不能关闭
    /// </summary>
    public partial class Frm_Homing : Form
    {
        public Frm_Homing()
        {
            InitializeComponent();
        }
    }
}
