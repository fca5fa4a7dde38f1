/*
 * Base UserControl for tab pages. It keeps a running flag, which subclasses override changeRunning
 * to act on.
 */
using System.Windows.Forms;

namespace WelviTor
{
    public class TabContent : UserControl
    {
        private ToolTip toolTip1;
        private System.ComponentModel.IContainer components;
        protected bool running;

        public virtual void changeRunning(bool run)
        {
            this.running = run;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // TabContent
            // 
            this.Name = "TabContent";
            this.ResumeLayout(false);

        }
    }
}
