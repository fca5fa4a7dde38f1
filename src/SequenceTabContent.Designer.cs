namespace WelviTor
{
    partial class SequenceTabContent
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
            this.sequenceDuration = new System.Windows.Forms.TrackBar();
            this.toDevice = new System.Windows.Forms.Button();
            this.saveSequence = new System.Windows.Forms.Button();
            this.openSequence = new System.Windows.Forms.Button();
            this.sequencePanelScroller = new System.Windows.Forms.Panel();
            this.sequenceDrawPanel = new System.Windows.Forms.Panel();
            this.saveSequenceFile = new System.Windows.Forms.SaveFileDialog();
            this.openSequenceFile = new System.Windows.Forms.OpenFileDialog();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toDevice3 = new System.Windows.Forms.Button();
            this.toDevice2 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.sequenceDuration)).BeginInit();
            this.sequencePanelScroller.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sequenceDuration
            // 
            this.sequenceDuration.BackColor = System.Drawing.SystemColors.ControlLight;
            this.sequenceDuration.Location = new System.Drawing.Point(435, 163);
            this.sequenceDuration.Maximum = 15;
            this.sequenceDuration.Minimum = 1;
            this.sequenceDuration.Name = "sequenceDuration";
            this.sequenceDuration.Size = new System.Drawing.Size(147, 42);
            this.sequenceDuration.TabIndex = 10;
            this.toolTip.SetToolTip(this.sequenceDuration, "Stellt die Gesamtdauer der Sequenz ein");
            this.sequenceDuration.Value = 1;
            this.sequenceDuration.ValueChanged += new System.EventHandler(this.sequenceDuration_ValueChanged);
            // 
            // toDevice
            // 
            this.toDevice.BackColor = System.Drawing.SystemColors.ControlLight;
            this.toDevice.Location = new System.Drawing.Point(6, 24);
            this.toDevice.Name = "toDevice";
            this.toDevice.Size = new System.Drawing.Size(25, 23);
            this.toDevice.TabIndex = 9;
            this.toDevice.Text = "1";
            this.toolTip.SetToolTip(this.toDevice, "Schreiben der aktuellen Sequenz in die Control. (Ältere Versionen der Control unt" +
                    "erstützen nur eine Sequenz)");
            this.toDevice.UseVisualStyleBackColor = false;
            this.toDevice.Click += new System.EventHandler(this.toDevice_Click);
            // 
            // saveSequence
            // 
            this.saveSequence.BackColor = System.Drawing.SystemColors.ControlLight;
            this.saveSequence.Location = new System.Drawing.Point(149, 163);
            this.saveSequence.Name = "saveSequence";
            this.saveSequence.Size = new System.Drawing.Size(68, 23);
            this.saveSequence.TabIndex = 8;
            this.saveSequence.Text = "Speichern";
            this.toolTip.SetToolTip(this.saveSequence, "Speichern der aktuellen Sequenzdatei.");
            this.saveSequence.UseVisualStyleBackColor = false;
            this.saveSequence.Click += new System.EventHandler(this.saveSequence_Click);
            // 
            // openSequence
            // 
            this.openSequence.BackColor = System.Drawing.SystemColors.ControlLight;
            this.openSequence.Location = new System.Drawing.Point(44, 163);
            this.openSequence.Name = "openSequence";
            this.openSequence.Size = new System.Drawing.Size(68, 23);
            this.openSequence.TabIndex = 7;
            this.openSequence.Text = "Laden";
            this.toolTip.SetToolTip(this.openSequence, "Laden einer Sequenzdatei.");
            this.openSequence.UseVisualStyleBackColor = false;
            this.openSequence.Click += new System.EventHandler(this.openSequence_Click);
            // 
            // sequencePanelScroller
            // 
            this.sequencePanelScroller.AutoScroll = true;
            this.sequencePanelScroller.BackColor = System.Drawing.SystemColors.ControlLight;
            this.sequencePanelScroller.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.sequencePanelScroller.Controls.Add(this.sequenceDrawPanel);
            this.sequencePanelScroller.Location = new System.Drawing.Point(17, 10);
            this.sequencePanelScroller.Name = "sequencePanelScroller";
            this.sequencePanelScroller.Size = new System.Drawing.Size(582, 142);
            this.sequencePanelScroller.TabIndex = 6;
            this.toolTip.SetToolTip(this.sequencePanelScroller, "Klicken und ziehen um die Stärke (Höhe) und die relative Dauer (Breite) anzupasse" +
                    "n.");
            this.sequencePanelScroller.Paint += new System.Windows.Forms.PaintEventHandler(this.sequencePanelScroller_Paint);
            // 
            // sequenceDrawPanel
            // 
            this.sequenceDrawPanel.Location = new System.Drawing.Point(3, 4);
            this.sequenceDrawPanel.Name = "sequenceDrawPanel";
            this.sequenceDrawPanel.Size = new System.Drawing.Size(567, 116);
            this.sequenceDrawPanel.TabIndex = 0;
            this.toolTip.SetToolTip(this.sequenceDrawPanel, "Klicken und ziehen um die Sequenz zu ändern (Breite = Dauer) (Höhe = Geschwindigk" +
                    "eit)");
            this.sequenceDrawPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.sequenceDrawPanel_Paint);
            this.sequenceDrawPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.sequenceDrawPanel_MouseMove);
            this.sequenceDrawPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sequenceDrawPanel_MouseDown);
            this.sequenceDrawPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sequenceDrawPanel_MouseUp);
            // 
            // saveSequenceFile
            // 
            this.saveSequenceFile.DefaultExt = "sequence";
            this.saveSequenceFile.Filter = "Dalbetor Sequenz|*.seq";
            this.saveSequenceFile.Title = "Sequendatei speichern";
            // 
            // openSequenceFile
            // 
            this.openSequenceFile.DefaultExt = "sequence";
            this.openSequenceFile.Filter = "Dalbetor Sequenz|*.seq";
            // 
            // toDevice3
            // 
            this.toDevice3.BackColor = System.Drawing.SystemColors.ControlLight;
            this.toDevice3.Location = new System.Drawing.Point(66, 24);
            this.toDevice3.Name = "toDevice3";
            this.toDevice3.Size = new System.Drawing.Size(26, 23);
            this.toDevice3.TabIndex = 10;
            this.toDevice3.Text = "3";
            this.toolTip.SetToolTip(this.toDevice3, "Schreiben der aktuellen Sequenz in die Control. (Ältere Versionen der Control unt" +
                    "erstützen nur eine Sequenz)");
            this.toDevice3.UseVisualStyleBackColor = false;
            this.toDevice3.Click += new System.EventHandler(this.toDevice3_Click);
            // 
            // toDevice2
            // 
            this.toDevice2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.toDevice2.Location = new System.Drawing.Point(37, 24);
            this.toDevice2.Name = "toDevice2";
            this.toDevice2.Size = new System.Drawing.Size(23, 23);
            this.toDevice2.TabIndex = 11;
            this.toDevice2.Text = "2";
            this.toolTip.SetToolTip(this.toDevice2, "Schreiben der aktuellen Sequenz in die Control. (Ältere Versionen der Control unt" +
                    "erstützen nur eine Sequenz)");
            this.toDevice2.UseVisualStyleBackColor = false;
            this.toDevice2.Click += new System.EventHandler(this.toDevice2_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.toDevice2);
            this.groupBox1.Controls.Add(this.toDevice3);
            this.groupBox1.Controls.Add(this.toDevice);
            this.groupBox1.Location = new System.Drawing.Point(265, 163);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(100, 68);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "-> Control";
            // 
            // SequenceTabContent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.sequenceDuration);
            this.Controls.Add(this.saveSequence);
            this.Controls.Add(this.openSequence);
            this.Controls.Add(this.sequencePanelScroller);
            this.Name = "SequenceTabContent";
            this.Size = new System.Drawing.Size(616, 261);
            ((System.ComponentModel.ISupportInitialize)(this.sequenceDuration)).EndInit();
            this.sequencePanelScroller.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TrackBar sequenceDuration;
        private System.Windows.Forms.Button toDevice;
        private System.Windows.Forms.Button saveSequence;
        private System.Windows.Forms.Button openSequence;
        private System.Windows.Forms.Panel sequencePanelScroller;
        private System.Windows.Forms.Panel sequenceDrawPanel;
        private System.Windows.Forms.SaveFileDialog saveSequenceFile;
        private System.Windows.Forms.OpenFileDialog openSequenceFile;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button toDevice2;
        private System.Windows.Forms.Button toDevice3;
    }
}
