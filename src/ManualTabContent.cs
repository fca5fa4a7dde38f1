/*
 * Tab page with a track bar whose value (0 to 15) is sent to the MainView as a speed whenever it
 * changes while the tab is running, and once more when running is switched on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelviTor
{
    public class ManualTabContent : TabContent
    {
        private System.ComponentModel.IContainer components = null;
        private TrackBar manualSpeed;
        private TrackBar manualTrack;
        /// <summary>
        /// Must be set through setMainView before changeRunning(true) or any slider change while
        /// running, because both paths call through it.
        /// </summary>
        private MainView parent;

        public ManualTabContent()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.manualSpeed = new System.Windows.Forms.TrackBar();
            this.manualTrack = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.manualSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.manualTrack)).BeginInit();
            this.SuspendLayout();
            // 
            // manualSpeed
            // 
            this.manualSpeed.BackColor = System.Drawing.SystemColors.ControlLight;
            this.manualSpeed.Location = new System.Drawing.Point(87, 75);
            this.manualSpeed.Maximum = 15;
            this.manualSpeed.Name = "manualSpeed";
            this.manualSpeed.Size = new System.Drawing.Size(336, 42);
            this.manualSpeed.TabIndex = 1;
            this.manualSpeed.TickStyle = System.Windows.Forms.TickStyle.Both;
            // 
            // manualTrack
            // 
            this.manualTrack.BackColor = System.Drawing.SystemColors.ControlLight;
            this.manualTrack.Location = new System.Drawing.Point(125, 95);
            this.manualTrack.Maximum = 15;
            this.manualTrack.Name = "manualTrack";
            this.manualTrack.Size = new System.Drawing.Size(336, 42);
            this.manualTrack.TabIndex = 2;
            this.manualTrack.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.manualTrack.ValueChanged += new System.EventHandler(this.manualTrack_ValueChanged);
            // 
            // ManualTabContent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.manualTrack);
            this.Name = "ManualTab";
            this.Size = new System.Drawing.Size(616, 239);
            ((System.ComponentModel.ISupportInitialize)(this.manualSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.manualTrack)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public void setMainView(MainView parent)
        {
            this.parent = parent;
        }

        private void manualTrack_ValueChanged(object sender, EventArgs e)
        {
            if (running)
            {
                parent.MainViewSetSpeed(manualTrack.Value);
            }
        }

        /// <summary>
        /// The flag is stored first so later ValueChanged events see it, and the immediate call
        /// sends the current slider position without waiting for the user to move it.
        /// </summary>
        public override void changeRunning(bool running)
        {
            this.running = running;
            if (running)
            {
                parent.MainViewSetSpeed(manualTrack.Value);
            }
        }

    }
}
