/*
 * Info dialog that shows the product version below its fixed title.
 */
using System.Windows.Forms;

namespace WelviTor
{
    public partial class AboutDalbetor : Form
    {
        public AboutDalbetor()
        {
            InitializeComponent();
            version.Text = "Version " + Application.ProductVersion;
        }
    }
}
