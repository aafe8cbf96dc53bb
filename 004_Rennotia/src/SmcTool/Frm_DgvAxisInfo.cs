using System.Windows.Forms;

namespace SmcTool
{
    public partial class Frm_DgvAxisInfo : Form
    {
        public void Start()
        {
        }
    }
}
