/*
 * A tab that edits and plays a speed sequence held in a Sequence object built around
 * sequenceDrawPanel. Mouse presses, drags and releases on the panel go to the sequence, and the
 * width it returns resizes the panel so the scroller can show the whole sequence. The panel is
 * painted by sequence.paint. The three "-> Control" buttons write to EEPROM slots 1, 2 and 3 only
 * when the parent's connector supports flashing, so setMainView must come before them.
 * changeRunning starts or stops playback.
 */
using System;
using System.Windows.Forms;
namespace WelviTor
{
    public partial class SequenceTabContent : TabContent
    {
        private MainView parent;
        private Sequence sequence;



        public SequenceTabContent()
        {
            InitializeComponent();
            // Created after InitializeComponent because it needs the panel's size, and it is given
            // this tab.
            sequence = new Sequence(sequenceDrawPanel.Width, sequenceDrawPanel.Height, this);
        }

        /// <summary>
        /// Stops any playback running in the sequence.
        /// </summary>
        public void cleanUp() {
            sequence.stop();
        }

        public void setMainView(MainView parent) {
            this.parent = parent;
        }

        private void manualTrack_ValueChanged(object sender, EventArgs e)
        {
            if (running)
            {
                

            }
        }


        /// <summary>
        /// Stores the flag, then starts sequence playback when true and stops it when false.
        /// </summary>
        public override void changeRunning(bool running)
        {
            this.running = running;
            if (running)
            {
                sequence.playIntervall();
            } else
            {
                sequence.stop();
            }
        }
        

        private void openSequence_Click(object sender, EventArgs e)
        {
            // The dialog opens in the data folder next to the executable, using the path up to its
            // last directory separator. For example, C:\App\Dalbetor.exe gives C:\App\data, and
            // /opt/app/Dalbetor.exe gives /opt/app/data.
            string path = Application.ExecutablePath;
            int p = path.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            path = path.Substring(0, p);
            openSequenceFile.InitialDirectory = path + System.IO.Path.DirectorySeparatorChar + "data";

            DialogResult result = openSequenceFile.ShowDialog();
            if (result == DialogResult.OK)
            {
                // The value returned by loadSequence becomes the panel width, so the scroller
                // spans the loaded sequence.
                sequenceDrawPanel.Width = sequence.loadSequence(openSequenceFile.FileName);
                sequenceDrawPanel.Invalidate();
            }
        }

        private void toDevice_Click(object sender, EventArgs e)
        {
            // parent is set only by setMainView.
            if(parent.connectorSupportsFlashing())
                sequence.WriteEEProm(1);
        }

        private void saveSequence_Click(object sender, EventArgs e)
        {
            string path = Application.ExecutablePath;
            Console.WriteLine("AppPath: "+path);
            // Backslash is tried first, and slash only when there is no backslash. If no
            // separator is found, p is -1 and the whole path is kept.
            char s = '\\';
            int p = path.LastIndexOf(s);
            if (p < 0) {
                s = '/';
                p = path.LastIndexOf(s);
            }
            if (p > 0)
            {
                path = path.Substring(0, p);
            }
            // A separator at index 0 also leaves the path whole, because p > 0 is required. The
            // chosen separator s is reused to join "data".
            saveSequenceFile.InitialDirectory = path + s+ "data";
            DialogResult result = saveSequenceFile.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                sequence.saveSequence(saveSequenceFile.FileName);
            }
        }


        private void sequencePanelScroller_Paint(object sender, PaintEventArgs e)
        {
            // Invalidating the inner panel whenever the scroller repaints keeps its drawing in
            // step with scrolling.
            sequenceDrawPanel.Invalidate();
        }

        private void sequenceDrawPanel_MouseMove(object sender, MouseEventArgs e)
        {
            // Only drags with the left button while the panel holds the mouse capture edit the
            // sequence.
            if (sequenceDrawPanel.Capture && e.Button == MouseButtons.Left)
            {
                int newWidth = sequence.mouseMove(e.X, e.Y);

                sequenceDrawPanel.Width = newWidth;
                sequenceDrawPanel.Invalidate();
            }
        }

        private void sequenceDrawPanel_MouseUp(object sender, MouseEventArgs e)
        {
            sequence.mouseUp();
        }

        private void sequenceDrawPanel_Paint(object sender, PaintEventArgs e)
        {
            sequence.paint(e.Graphics, e.ClipRectangle);
        }

        private void sequenceDrawPanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (sequence != null && sequenceDrawPanel.Capture && e.Button == MouseButtons.Left)
            {
                sequence.mouseDown(e.X, e.Y);
                sequenceDrawPanel.Invalidate();
            }
        }

        private void sequenceDuration_ValueChanged(object sender, EventArgs e)
        {
            // Copies the track bar value, which ranges from 1 to 15, into the sequence.
            sequence.sequenceDuration = sequenceDuration.Value;
        }

        internal void setSequenceDuration(int p)
        {
            // Values below 1 are raised to the track bar minimum. Values above its maximum of 15
            // are passed through, and TrackBar rejects them with an ArgumentOutOfRangeException.
            if (p < 1) p = 1;
            sequenceDuration.Value = p;
        }

        private void toDevice2_Click(object sender, EventArgs e)
        {
            if (parent.connectorSupportsFlashing())
                sequence.WriteEEProm(2);
        }

        private void toDevice3_Click(object sender, EventArgs e)
        {
            if (parent.connectorSupportsFlashing())
                sequence.WriteEEProm(3);
        }
    }
}
