using System.Windows.Forms;

namespace WelviTor
{
    public partial class WaitProgress : Form
    {
        public WaitProgress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts over with the given number of steps.
        /// </summary>
        public void init(int amount)
        {
            progressBar.Maximum = amount;
            progressBar.Value = 0;
        }

        public void increment()
        {
            progressBar.PerformStep();
        }
    }
}
