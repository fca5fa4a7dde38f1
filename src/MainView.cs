/*
 * Runs the main window of the device controller. At startup it lists the available serial,
 * parallel and dummy connections, picks one, and opens it through the shared static connector.
 * Four tab pages drive the device through MainViewSetSpeed and are started or stopped by the
 * runner toggle, which passes on its state to whichever tab is selected. A 50 ms window timer
 * draws a scrolling speed graph from the connector. Helper methods show a modal progress dialog
 * while a sequence is written to flash, and they let other threads update or close it through
 * BeginInvoke.
 */
using WelviTor.win;
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

#pragma warning disable CA1416

namespace WelviTor
{
    /// <summary>
    /// Description of MainView.
    /// </summary>
    public partial class MainView : Form
    {
        /// <summary>
        /// Caption of the runner toggle while stopped; a click starts the selected tab.
        /// </summary>
        const string start = "Start";

        /// <summary>
        /// Caption of the runner toggle while running.
        /// </summary>
        const string stop = "Stop";

        /// <summary>
        /// Static, so every MainView shares one open connection; it is replaced and the old one is
        /// closed whenever the port selection changes.
        /// </summary>
        static Connector connector;

        /// <summary>
        /// Holds the last message passed to MainViewSetError, or null when the connection is fine.
        /// </summary>
        private string errorMessage;

        /// <summary>
        /// Progress dialog for flash writes; each call to sequenceWritingFlashProgress replaces it.
        /// </summary>
        private WaitProgress flashWait;

        /// <summary>
        /// Created on the first Help click and reused after that.
        /// </summary>
        private win.HelpScreen help;

        /// <summary>
        /// Created on the first Options click and reused after that.
        /// </summary>
        private win.Settings sett;

        /// <summary>
        /// Assigned only at the end of the constructor, so MainViewStartStop_CheckedChanged can use
        /// it to tell construction apart from a real user toggle.
        /// </summary>
        public static MainView staticRef;

        private System.Windows.Forms.Timer animationTimer;

        /// <summary>
        /// Speed history with one byte per pixel column of vibrationPanel; the oldest value sits at
        /// index 0 and the newest at the end.
        /// </summary>
        private byte[] speedTicks;

        public MainView()
        {
            InitializeComponent();
            // The selector is still empty here, so this first call reports the stored port as not
            // openable; updateComPorts below then sets a selection, which runs
            // MainViewSetConnection again through comSelector_SelectedIndexChanged.
            MainViewSetConnection();
            manualTabContent.setMainView(this);
            sequenceTabContent.setMainView(this);
            soundTabContent.setMainView(this);
            runner.Text = start;
            // The designer leaves the toggle checked, so this change raises CheckedChanged before
            // staticRef is assigned, and the handler returns at once.
            runner.Checked = false;
            updateComPorts();
            staticRef = this;
            // Created stopped and started only after the fields above are set up; 50 ms gives 20
            // redraws per second, on the window's own thread.
            animationTimer = new System.Windows.Forms.Timer();
            animationTimer.Tick += (s, e) => TimerCallback(this);
            animationTimer.Interval = 50;
            animationTimer.Start();
        }

        /// <summary>
        /// Redraws the speed graph on every tick. It shifts speedTicks one slot to the left,
        /// appends the connector's current speed (0 without a valid connector) and fills a stepped
        /// outline where a value of 15 fills the panel's height. For example, with the 30 pixel
        /// panel a speed of 5 rises 5*30/15 = 10 pixels.
        /// </summary>
        protected void TimerCallback(Object thisObject)
        {
            Graphics vibrationGraphik = vibrationPanel.CreateGraphics();
            int height = vibrationPanel.Height;
            int steps = height / 15;
            vibrationGraphik.FillRectangle(Brushes.BlanchedAlmond, 0, 0, vibrationPanel.Width, height);
            // Reallocated when the panel width changes, which clears the history; with the 50
            // pixel panel, 50 samples at 50 ms cover 2.5 seconds.
            if (speedTicks == null || speedTicks.Length != vibrationPanel.Width)
            {
                speedTicks = new byte[vibrationPanel.Width];
            }
            var path = new System.Drawing.Drawing2D.GraphicsPath();
            int x = 0, y = height;
            int amount = speedTicks[0] * height / 15;
            // The outline starts on the bottom edge; each column then adds a vertical step from
            // the previous height to the new one.
            path.AddLine(x, y, x, height - amount);
            ++x;
            for (int i = 1; i <= speedTicks.Length - 1; i++)
            {
                speedTicks[i - 1] = speedTicks[i];
                amount = speedTicks[i] * height / 15;
                path.AddLine(x, y, x, height - amount);
                ++x;
                y = (height - amount);
            }
            byte val = 0;
            if (connector != null && connector.valid())
            {
                val = (byte)connector.getSpeed();
            }
            speedTicks[speedTicks.Length - 1] = val;
            amount = speedTicks[speedTicks.Length - 1] * height / 15;
            path.AddLine(x, y, x, height - amount);
            ++x;
            // Drops back to the bottom edge so the filled path closes along the baseline.
            path.AddLine(x, y, x, height);
            vibrationGraphik.FillPath(Brushes.Chartreuse, path);
            path.Dispose();
            vibrationGraphik.Dispose();
        }

        /// <summary>
        /// Disposing the timer stops any more redraws on a closing form; the running tabs are
        /// stopped and the device is set to speed 0 so it does not go on vibrating after the window
        /// is gone.
        /// </summary>
        private void MainView_FormClosed(object sender, FormClosedEventArgs e)
        {
            animationTimer.Dispose();
            patternTabContent.changeRunning(false);
            sequenceTabContent.changeRunning(false);
            soundTabContent.changeRunning(false);

            //stop the device
            if (connector != null)
            {
                connector.setSpeed(0);
            }
            //force user settings to be stored in file on disk for
            //next time the application is used
            StoredSettings.Save();
        }

        /// <summary>
        /// Swaps the shared connector for the current selection after closing the previous one,
        /// then puts a status text into the graph's tooltip: an error when nothing is selected or
        /// the connection is invalid, a detection notice, or the plain OK text.
        /// </summary>
        private void MainViewSetConnection()
        {
            if (connector != null)
            {
                //close old stream
                connector.Close();
            }

            //now read the selected port in
            connector = (Connector)comSelector.SelectedItem;
            if (connector == null)
            {
                MainViewSetError("Konnte " + StoredSettings.Port + " nicht öffnen", true);
            }
            else
            {
                if (connector.valid())
                {
                    if (connector.IsDetected())
                    {
                        MainViewSetError(@"WelviTor 2.0 automatisch erkannt!", false);
                    }
                    else
                    {
                        MainViewSetError(null, false);
                    }
                }
                else
                {
                    MainViewSetError("Möglicherweise ist die Schnittstelle " + StoredSettings.Port + " nicht verfügbar!", true);
                }
            }
            System.Console.WriteLine("Got port" + StoredSettings.Port);
        }

        /// <summary>
        /// A null error resets the tooltip to the OK text; otherwise the message is stored and
        /// shown as the tooltip of the speed graph.
        /// </summary>
        public void MainViewSetError(string error, bool showRed)
        {
            if (error == null)
            {
                errorMessage = null;
                speedLabelToolTip.SetToolTip(vibrationPanel, "Verbindung OK");
            }
            else
            {
                errorMessage = error;
                speedLabelToolTip.SetToolTip(vibrationPanel, error);
            }
        }

        /// <summary>
        /// Does nothing when there is no connector or it is not valid, so tabs may call it at any
        /// time.
        /// </summary>
        public void MainViewSetSpeed(int speed)
        {
            if (connector != null && connector.valid())
            {
                connector.setSpeed(speed);
            }
        }

        /// <summary>
        /// Keeps the caption in step with the toggle, sends speed 0 to the device when stopping,
        /// and passes the new state to the selected tab; indices 0 to 3 follow the order the pages
        /// were added to activeViewTab.
        /// </summary>
        private void MainViewStartStop_CheckedChanged(object sender, System.EventArgs e)
        {
            if (staticRef == null) return;
            bool running = runner.Checked;
            //change the speed sliders - if needed
            if (running)
            {
                runner.Text = stop;
            }
            else
            {
                MainViewSetSpeed(0);
                runner.Text = start;
            }

            //tell the running tab on whats going on now
            switch (activeViewTab.SelectedIndex)
            {
                case 0:
                    manualTabContent.changeRunning(running);
                    break;
                case 1:
                    patternTabContent.changeRunning(running);
                    break;
                case 2:
                    sequenceTabContent.changeRunning(running);
                    break;
                case 3:
                    soundTabContent.changeRunning(running);
                    break;
            }
        }

        /// <summary>
        /// Switching tabs always leaves the device stopped: speed goes to 0 and unchecking the
        /// runner (when it was checked) raises CheckedChanged, which also passes false to the newly
        /// selected tab. Any exception in these steps is caught and ignored.
        /// </summary>
        private void MainViewTab_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                activeViewTab.SelectedTab.Focus();
                Invalidate(true);
                Refresh();
                int activeTab = activeViewTab.SelectedIndex;
                //making sure its off.
                MainViewSetSpeed(0);
                runner.Checked = false;
                activeViewTab.Invalidate();
            }
            catch (System.Exception)
            {
                //mostly because its not initialized at the beginning.
            }
            activeViewTab.Invalidate();
        }

        /// <summary>
        /// Returns true without writing when there is no connector; returns false only after a
        /// failed write, once the user has closed the error box.
        /// </summary>
        internal bool sequenceWriteFlash(byte p)
        {
            if (connector != null)
            {
                if (!connector.writeFlash(p))
                {
                    MessageBox.Show("Schreiben des Wertes fehlgeschlagen.", "Screibfehler",
                         MessageBoxButtons.OK);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// ShowDialog does not return until the dialog is closed, so progress updates and closing
        /// must go through the BeginInvoke wrappers below.
        /// </summary>
        internal void sequenceWritingFlashProgress(int amount)
        {
            flashWait = new WaitProgress();
            flashWait.init(amount);
            flashWait.ShowDialog(this);
        }

        public void sequenceCloseFlashWait()
        {
            flashWait.Close();
        }

        /// <summary>
        /// BeginInvoke queues the close on the dialog's UI thread, so this may be called from
        /// another thread.
        /// </summary>
        internal void sequenceCloseWritingFlashWait()
        {
            flashWait.BeginInvoke(new SequenceCloseFlashWaitCallback(sequenceCloseFlashWait));
        }

        public void incrementProgressExecute()
        {
            flashWait.increment();
        }

        /// <summary>
        /// Updates that come in while the dialog is not visible are dropped; the rest are queued
        /// onto the dialog's thread.
        /// </summary>
        internal void incrementProgress()
        {
            if (flashWait.Visible)
            {
                flashWait.BeginInvoke(new incrementProgressCallback(incrementProgressExecute));
            }
        }

        private void beendenToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Rebuilds the connection list and keeps existing serial connector objects whose ports
        /// still exist. For example, with COM3 already listed and GetPortNames returning COM3 and
        /// COM5, the old COM3 entry is added again and only COM5 gets a new SerialConnector. The
        /// selection then goes, in this order, to a detected device, to the saved port name, or to
        /// the last entry of the sorted list. Changing the selection raises SelectedIndexChanged,
        /// which saves the port and reconnects.
        /// </summary>
        private void updateComPorts()
        {
            string[] seriale = SerialPort.GetPortNames();
            if (seriale != null && seriale.Length > 0)
            {
                var comSelectorArray = new Connector[comSelector.Items.Count];
                comSelector.Items.CopyTo(comSelectorArray, 0);
                // After this only serial entries are added back from the copy; parallel and dummy
                // entries are dropped here and recreated further down.
                comSelector.Items.Clear();
                //den Vorhandenen COM ports
                foreach (Connector s in comSelectorArray)
                {
                    if (s.getConnType() == Connector.TYPE_SERIAL)
                    {
                        for (int x = 0; x < seriale.Length; ++x)
                        {
                            if (seriale[x] != null && seriale[x].Equals(s.ToString()))
                            {
                                // Marks the name as used so the loop below does not create a
                                // second connector for the same port.
                                seriale[x] = null;
                                comSelector.Items.Add(s);
                            }
                        }
                    }
                }
                //übrige aus seriallist an liste anhängen.
                comSelectorArray = null;
                foreach (string s in seriale)
                {
                    if (s != null)
                    {
                        var seri = new SerialConnector(s);

                        comSelector.Items.Add(seri);
                    }
                }
            }
            else
            {
                // With no serial ports present, only the serial entries are removed and all others
                // stay.
                for (int i = comSelector.Items.Count - 1; i >= 0; --i)
                {
                    if (((Connector)comSelector.Items[i]).getConnType() == Connector.TYPE_SERIAL)
                    {
                        comSelector.Items.RemoveAt(i);
                    }
                }
            }
            //Liste für LPTs

            if (LPT.available())
            {
                bool found = false;
                // LPT1 and LPT2 are each added only when no entry with that name exists yet.
                foreach (Connector i in comSelector.Items)
                {
                    if (i.ToString().Equals("LPT1"))
                    {
                        found = true;
                    }
                }
                if (!found)
                {
                    comSelector.Items.Add(new LPT("LPT1"));
                }
                found = false;
                foreach (Connector i in comSelector.Items)
                {
                    if (i.ToString().Equals("LPT2"))
                    {
                        found = true;
                    }
                }
                if (!found)
                {
                    comSelector.Items.Add(new LPT("LPT2"));
                }
            }
            else
            {
                //if this is the last changed option, keep it, otherwise
                //only show if present
                for (int i = comSelector.Items.Count - 1; i >= 0; --i)
                {
                    if (((Connector)comSelector.Items[i]).getConnType() == Connector.TYPE_LPT)
                    {
                        comSelector.Items.RemoveAt(i);
                    }
                }
            }
            {
                //also put a dummy connection to do nothing.
                bool found = false;
                foreach (Connector i in comSelector.Items)
                {
                    if (i.getConnType() == Connector.TYPE_DUMMY)
                    {
                        found = true;
                    }
                }
                if (!found)
                {
                    comSelector.Items.Add(new Dummy("Nicht verbunden"));
                }

                found = false;
                //try to find own device
                foreach (Connector i in comSelector.Items)
                {
                    // The loop does not stop at a match, so when several entries report detection
                    // the last one is selected and saved.
                    if (i.IsDetected())
                    {
                        found = true;
                        comSelector.SelectedItem = i;
                        //und COM-Port richtig setzen.
                        StoredSettings.Port = i.ToString();
                    }
                }
                //try to find previous device
                if (!found)
                {
                    for (int i = 0; i < comSelector.Items.Count; ++i)
                    {
                        if (StoredSettings.Port.Equals(comSelector.Items[i].ToString()))
                        {
                            comSelector.SelectedIndex = i;
                            found = true;
                        }
                    }
                }
                //finally, just any will do.
                if (!found)
                {
                    // The list is never empty at this point because the dummy entry was ensured
                    // above.
                    comSelector.SelectedIndex = comSelector.Items.Count - 1;
                }
            }
        }

        private void comSelector_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The name is stored first because MainViewSetConnection uses StoredSettings.Port in
            // its messages.
            StoredSettings.Port = comSelector.SelectedItem.ToString();
            MainViewSetConnection();
        }

        private void about_Click(object sender, System.EventArgs e)
        {
            {
                var a = new AboutDalbetor();
                a.ShowDialog(this);
            }
        }

        /// <summary>
        /// The help window opens a page at hilfe/index.html next to the executable; the part after
        /// the last directory separator (the file name) is cut off the executable path to get its
        /// folder.
        /// </summary>
        private void help_Click(object sender, System.EventArgs e)
        {
            {

                if (help == null)
                {
                    help = new win.HelpScreen();
                    //setze die URL - relativ zur ausführbaren Datei
                    string loc = System.Windows.Forms.Application.ExecutablePath;
                    int idx = loc.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                    loc = loc.Substring(0, idx);
                    help.setHelp(System.IO.Path.Combine(loc, "hilfe", "index.html"));
                }
                help.Show();
            }
        }

        private void comSelector_DropDown(object sender, System.EventArgs e)
        {
            updateComPorts();
        }

        /// <summary>
        /// Only writes diagnostic output about the current tab's container to the console;
        /// selection is never cancelled.
        /// </summary>
        private void activeViewTab_Selecting(object sender, TabControlCancelEventArgs e)
        {
            var c = (System.ComponentModel.Container)activeViewTab.SelectedTab.Container;
            if (c != null)
            {
                System.Console.WriteLine("conti ");
                var cs = c.Components;
                if (cs != null)
                {
                    System.Console.WriteLine("comps " + cs.Count);
                }
            }
        }

        internal bool connectorSupportsFlashing()
        {
            if (connector != null)
            {
                if (connector.supportsFlashing())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Stops the page at the current SelectedIndex; index 4 and any other value do nothing. The
        /// handler ignores its arguments, so options_Click can call it with null.
        /// </summary>
        private void activeViewTab_Deselected(object sender, TabControlEventArgs e)
        {
            switch (activeViewTab.SelectedIndex)
            {
                case 0:
                    manualTabContent.changeRunning(false);
                    break;
                case 1:
                    patternTabContent.changeRunning(false);
                    break;
                case 2:
                    sequenceTabContent.changeRunning(false);
                    break;
                case 3:
                    soundTabContent.changeRunning(false);
                    break;

                case 4: break;
            }
            Invalidate(true);
        }

        private void portLab_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Stops the device and the running tab before showing the modal settings dialog, which
        /// gets the current connector through Update every time it is shown.
        /// </summary>
        private void options_Click(object sender, System.EventArgs e)
        {
            this.activeViewTab_Deselected(null, null);
            this.MainViewSetSpeed(0);
            runner.Text = start;
            runner.Checked = false;
            if (sett == null)
            {
                sett = new win.Settings();
            }
            sett.Update(connector);
            sett.ShowDialog(this);
        }

        public delegate void MainViewSetSpeedLabelCallback(string label);

        /// <summary>
        /// Used with BeginInvoke to close the flash progress dialog on its own thread.
        /// </summary>
        public delegate void SequenceCloseFlashWaitCallback();

        /// <summary>
        /// Used with BeginInvoke to advance the flash progress dialog on its own thread.
        /// </summary>
        public delegate void incrementProgressCallback();
    }
}
