/*
 * Hosts the sound tab: a drawing panel, a device list and two sliders, whose events all go to the
 * one Sound object made in the constructor. Sound in turn draws on the panel and reads the slider
 * limits through the internal getters, so the tab and Sound each hold a reference to the other.
 * When changeRunning switches running on or off, the base class handles the change first, and then
 * the Sound is started or stopped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WelviTor
{
    public partial class SoundTabContent : TabContent
    {
        private MainView parent;
        private Sound sound;

        public SoundTabContent()
        {
            InitializeComponent();
            // Sound reads both sliders in its constructor, so it is created after them.
            sound = new Sound(this);
            try
            {
                sound.initSounds();
            }
            catch (Exception e)
            {
                // The program still starts when the sound devices cannot be read; the tab stays silent.
                Console.WriteLine("No sound input: " + e.Message);
            }
        }

        public void setMainView(MainView parent)
        {
            this.parent = parent;
        }

        public override void changeRunning(bool run)
        {
            base.changeRunning(run);
            if (run)
            {
                try
                {
                    sound.Start();
                }
                catch (Exception e)
                {
                    // Sound.Start has stopped again; the user hears why nothing runs.
                    MessageBox.Show("Das Eingabegerät konnte nicht geöffnet werden: " + e.Message, "Soundfehler",
                        MessageBoxButtons.OK);
                }
            }
            else
                sound.stop();
        }

        internal void setSoundFormatsSupported(List<PAMapper> devices, int selected)
        {
            soundDevice.Items.Clear();
            soundDevice.Items.AddRange(devices.ToArray());
            // Assigning the index raises SelectedIndexChanged when it differs from the current
            // one, which hands the chosen device to Sound.SetWaveFormat at once. An index outside
            // -1 to Count-1 throws.
            soundDevice.SelectedIndex = selected;
        }

        internal Graphics soundGetDC()
        {
            // Each call creates a new Graphics object for the panel.
            return soundPanel.CreateGraphics();
        }

        internal int soundGetSensitivity()
        {
            // Ranges from 1 to 50 and starts at 20, as set in the designer.
            return sensitivity.Value;
        }

        internal int soundGetMaxVib()
        {
            // Ranges from 0 to 15 and starts at 15.
            return maxVibration.Value;
        }

        private void soundPanel_Paint(object sender, PaintEventArgs e)
        {
            // Painting uses the Graphics of the paint event, not one from soundGetDC.
            sound.Refresh(e.Graphics);
        }

        private void soundPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // Dragging the red and green marks is handled entirely in Sound, through these three
            // mouse handlers.
            sound.MouseDown(sender, e);
        }

        private void soundPanel_MouseMove(object sender, MouseEventArgs e)
        {
            sound.MouseMove(sender, e);
        }

        private void soundPanel_MouseUp(object sender, MouseEventArgs e)
        {
            sound.MouseUp(sender, e);
        }

        private void soundDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            sound.SetWaveFormat((PAMapper)soundDevice.SelectedItem);
        }

        private void sensitivity_ValueChanged(object sender, EventArgs e)
        {
            sound.SetSensitivity(sensitivity.Value);
        }

        private void maxVibration_ValueChanged(object sender, EventArgs e)
        {
            sound.SetMaxVibration(maxVibration.Value);
        }
    }
}
