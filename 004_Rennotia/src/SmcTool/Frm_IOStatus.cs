using System.Windows.Forms;

namespace SmcTool
{
    public partial class Frm_IOStatus : Form
    {
    }
}
