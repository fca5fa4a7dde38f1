namespace WelviTor
{
    partial class SoundTabContent
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.soundPanel = new System.Windows.Forms.Panel();
            this.soundDevice = new System.Windows.Forms.ComboBox();
            this.sensitivity = new System.Windows.Forms.TrackBar();
            this.maxVibration = new System.Windows.Forms.TrackBar();
            this.deviceLabel = new System.Windows.Forms.Label();
            this.sensitivityLabel = new System.Windows.Forms.Label();
            this.maxVibrationLabel = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.sensitivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxVibration)).BeginInit();
            this.SuspendLayout();
            // 
            // soundPanel
            // 
            this.soundPanel.Location = new System.Drawing.Point(27, 6);
            this.soundPanel.Name = "soundPanel";
            this.soundPanel.Size = new System.Drawing.Size(560, 150);
            this.soundPanel.TabIndex = 0;
            this.toolTip.SetToolTip(this.soundPanel, "Rote und grüne Marke ziehen, um die obere und untere Grenze jedes Frequenzbands einzustellen");
            this.soundPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.soundPanel_Paint);
            this.soundPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.soundPanel_MouseDown);
            this.soundPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.soundPanel_MouseMove);
            this.soundPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.soundPanel_MouseUp);
            // 
            // deviceLabel
            // 
            this.deviceLabel.AutoSize = true;
            this.deviceLabel.Location = new System.Drawing.Point(27, 166);
            this.deviceLabel.Name = "deviceLabel";
            this.deviceLabel.Size = new System.Drawing.Size(44, 13);
            this.deviceLabel.TabIndex = 1;
            this.deviceLabel.Text = "Eingang";
            // 
            // soundDevice
            // 
            this.soundDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.soundDevice.FormattingEnabled = true;
            this.soundDevice.Location = new System.Drawing.Point(27, 184);
            this.soundDevice.Name = "soundDevice";
            this.soundDevice.Size = new System.Drawing.Size(200, 21);
            this.soundDevice.TabIndex = 2;
            this.toolTip.SetToolTip(this.soundDevice, "Aufnahmegerät (Mikrofon)");
            this.soundDevice.SelectedIndexChanged += new System.EventHandler(this.soundDevice_SelectedIndexChanged);
            // 
            // sensitivityLabel
            // 
            this.sensitivityLabel.AutoSize = true;
            this.sensitivityLabel.Location = new System.Drawing.Point(250, 166);
            this.sensitivityLabel.Name = "sensitivityLabel";
            this.sensitivityLabel.Size = new System.Drawing.Size(79, 13);
            this.sensitivityLabel.TabIndex = 3;
            this.sensitivityLabel.Text = "Empfindlichkeit";
            // 
            // sensitivity
            // 
            this.sensitivity.BackColor = System.Drawing.SystemColors.ControlLight;
            this.sensitivity.Location = new System.Drawing.Point(245, 182);
            this.sensitivity.Maximum = 50;
            this.sensitivity.Minimum = 1;
            this.sensitivity.Name = "sensitivity";
            this.sensitivity.Size = new System.Drawing.Size(160, 42);
            this.sensitivity.TabIndex = 4;
            this.sensitivity.TickFrequency = 5;
            this.toolTip.SetToolTip(this.sensitivity, "Verstärkung der Pegelanzeige");
            this.sensitivity.Value = 20;
            this.sensitivity.ValueChanged += new System.EventHandler(this.sensitivity_ValueChanged);
            // 
            // maxVibrationLabel
            // 
            this.maxVibrationLabel.AutoSize = true;
            this.maxVibrationLabel.Location = new System.Drawing.Point(425, 166);
            this.maxVibrationLabel.Name = "maxVibrationLabel";
            this.maxVibrationLabel.Size = new System.Drawing.Size(73, 13);
            this.maxVibrationLabel.TabIndex = 5;
            this.maxVibrationLabel.Text = "max. Vibration";
            // 
            // maxVibration
            // 
            this.maxVibration.BackColor = System.Drawing.SystemColors.ControlLight;
            this.maxVibration.Location = new System.Drawing.Point(420, 182);
            this.maxVibration.Maximum = 15;
            this.maxVibration.Name = "maxVibration";
            this.maxVibration.Size = new System.Drawing.Size(160, 42);
            this.maxVibration.TabIndex = 6;
            this.toolTip.SetToolTip(this.maxVibration, "Höchste Stufe, die der Klang auslösen kann");
            this.maxVibration.Value = 15;
            this.maxVibration.ValueChanged += new System.EventHandler(this.maxVibration_ValueChanged);
            // 
            // SoundTabContent
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.maxVibration);
            this.Controls.Add(this.maxVibrationLabel);
            this.Controls.Add(this.sensitivity);
            this.Controls.Add(this.sensitivityLabel);
            this.Controls.Add(this.soundDevice);
            this.Controls.Add(this.deviceLabel);
            this.Controls.Add(this.soundPanel);
            this.Name = "SoundTabContent";
            this.Size = new System.Drawing.Size(616, 239);
            ((System.ComponentModel.ISupportInitialize)(this.sensitivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxVibration)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel soundPanel;
        private System.Windows.Forms.ComboBox soundDevice;
        private System.Windows.Forms.TrackBar sensitivity;
        private System.Windows.Forms.TrackBar maxVibration;
        private System.Windows.Forms.Label deviceLabel;
        private System.Windows.Forms.Label sensitivityLabel;
        private System.Windows.Forms.Label maxVibrationLabel;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
