/*
 * Shows the application's assembly version and the SDK DLL version read from SmcEntity. If the
 * read leaves the string empty, the SDK line shows only its label.
 */
using Rennotia.Laser.Framework.SgmcSDK;
using System.Windows.Forms;

namespace SmcTool
{
    public partial class Frm_About : Form
    {
        public Frm_About()
        {
            InitializeComponent();
            var sdkVersion = "";
            SmcEntity.Instance.Smc_GetDllVersion(ref sdkVersion);
            lbl_Version.Text = "版本：" + typeof(Frm_About).Assembly.GetName().Version;
            lbl_SdkVersion.Text = "SDK版本：" + sdkVersion;
        }
    }
}
