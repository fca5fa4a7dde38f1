/*
 * Tab page whose sliders, radio buttons and check boxes configure a Pattern and show a preview of
 * it in patternPanel. The constructor builds the controls, then creates the Pattern and seeds it
 * with the min and max slider values. Each control handler pushes the current settings into the
 * Pattern and invalidates the panel, whose Paint handler asks the Pattern to draw itself.
 * changeRunning starts or stops playback through the Pattern.
 */
using System;
using System.Windows.Forms;

namespace WelviTor
{
    public class PatternTabContent : TabContent
    {
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox3;
        private RadioButton radioButton3;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private Label label5;
        private Label label4;
        private Label label2;
        private GroupBox groupBox4;
        private RadioButton maxPattern;
        private RadioButton maxRandom;
        private RadioButton maxValue;
        private GroupBox groupBox5;
        private CheckBox stepsDown;
        private CheckBox stepsUp;
        private GroupBox groupBox6;
        private RadioButton minRandom;
        private RadioButton minValue;
        private TrackBar intervallSlider;
        private TrackBar maxSlider;
        private TrackBar minSlider;
        private Label label1;
        private Label label3;
        private Label label6;
        private Panel patternPanel;
        private ToolTip patternToolTip;


        /// <summary>
        /// Created in the constructor and shared by every handler below.
        /// </summary>
        Pattern pattern;

        /// <summary>
        /// The components container owns patternToolTip, so disposing it releases the tooltip.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.maxPattern = new System.Windows.Forms.RadioButton();
            this.maxRandom = new System.Windows.Forms.RadioButton();
            this.maxValue = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.stepsDown = new System.Windows.Forms.CheckBox();
            this.stepsUp = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.minRandom = new System.Windows.Forms.RadioButton();
            this.minValue = new System.Windows.Forms.RadioButton();
            this.intervallSlider = new System.Windows.Forms.TrackBar();
            this.maxSlider = new System.Windows.Forms.TrackBar();
            this.minSlider = new System.Windows.Forms.TrackBar();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.patternPanel = new System.Windows.Forms.Panel();
            this.patternToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intervallSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minSlider)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(200, 100);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Checked = true;
            this.radioButton3.Location = new System.Drawing.Point(20, 19);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(48, 17);
            this.radioButton3.TabIndex = 0;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "Wert";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 100);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 100);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label5.Location = new System.Drawing.Point(67, 151);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "max.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label4.Location = new System.Drawing.Point(126, 151);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "intervall";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label2.Location = new System.Drawing.Point(27, 150);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "min.";
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox4.Controls.Add(this.maxPattern);
            this.groupBox4.Controls.Add(this.maxRandom);
            this.groupBox4.Controls.Add(this.maxValue);
            this.groupBox4.Location = new System.Drawing.Point(419, 146);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(124, 82);
            this.groupBox4.TabIndex = 23;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "max.";
            // 
            // maxPattern
            // 
            this.maxPattern.AutoSize = true;
            this.maxPattern.Location = new System.Drawing.Point(20, 59);
            this.maxPattern.Name = "maxPattern";
            this.maxPattern.Size = new System.Drawing.Size(57, 17);
            this.maxPattern.TabIndex = 2;
            this.maxPattern.Text = "Muster";
            this.patternToolTip.SetToolTip(this.maxPattern, "Erhöht die max. Geschwindigkeit bei jedem Wechsel. (Von min bis max)");
            this.maxPattern.UseVisualStyleBackColor = true;
            this.maxPattern.CheckedChanged += new System.EventHandler(this.maxPattern_CheckedChanged);
            // 
            // maxRandom
            // 
            this.maxRandom.AutoSize = true;
            this.maxRandom.Location = new System.Drawing.Point(20, 39);
            this.maxRandom.Name = "maxRandom";
            this.maxRandom.Size = new System.Drawing.Size(51, 17);
            this.maxRandom.TabIndex = 1;
            this.maxRandom.Text = "Zufall";
            this.patternToolTip.SetToolTip(this.maxRandom, "Benutzt einen Wert zwischen min und max als schnellste Geschwindigkeit");
            this.maxRandom.UseVisualStyleBackColor = true;
            this.maxRandom.CheckedChanged += new System.EventHandler(this.maxRandom_CheckedChanged);
            // 
            // maxValue
            // 
            this.maxValue.AutoSize = true;
            this.maxValue.Checked = true;
            this.maxValue.Location = new System.Drawing.Point(20, 19);
            this.maxValue.Name = "maxValue";
            this.maxValue.Size = new System.Drawing.Size(48, 17);
            this.maxValue.TabIndex = 0;
            this.maxValue.TabStop = true;
            this.maxValue.Text = "Wert";
            this.patternToolTip.SetToolTip(this.maxValue, "Benutzt den eingestellten Wert als schnellste Geschwindigkeit");
            this.maxValue.UseVisualStyleBackColor = true;
            this.maxValue.CheckedChanged += new System.EventHandler(this.maxValue_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox5.Controls.Add(this.stepsDown);
            this.groupBox5.Controls.Add(this.stepsUp);
            this.groupBox5.Location = new System.Drawing.Point(300, 160);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(98, 66);
            this.groupBox5.TabIndex = 22;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Stufen";
            // 
            // stepsDown
            // 
            this.stepsDown.AutoSize = true;
            this.stepsDown.Location = new System.Drawing.Point(7, 36);
            this.stepsDown.Name = "stepsDown";
            this.stepsDown.Size = new System.Drawing.Size(87, 17);
            this.stepsDown.TabIndex = 1;
            this.stepsDown.Text = "Stufen runter";
            this.patternToolTip.SetToolTip(this.stepsDown, "Verringert die Geschwindigkeit schrittweise");
            this.stepsDown.UseVisualStyleBackColor = true;
            this.stepsDown.CheckedChanged += new System.EventHandler(this.stepsDown_CheckedChanged);
            // 
            // stepsUp
            // 
            this.stepsUp.AutoSize = true;
            this.stepsUp.Location = new System.Drawing.Point(7, 19);
            this.stepsUp.Name = "stepsUp";
            this.stepsUp.Size = new System.Drawing.Size(84, 17);
            this.stepsUp.TabIndex = 0;
            this.stepsUp.Text = "Stufen hoch";
            this.patternToolTip.SetToolTip(this.stepsUp, "Erhöht die Geschwindigkeit schrittweise");
            this.stepsUp.UseVisualStyleBackColor = true;
            this.stepsUp.CheckedChanged += new System.EventHandler(this.stepsUp_CheckedChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox6.Controls.Add(this.minRandom);
            this.groupBox6.Controls.Add(this.minValue);
            this.groupBox6.Location = new System.Drawing.Point(197, 157);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(76, 69);
            this.groupBox6.TabIndex = 21;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "min. ";
            // 
            // minRandom
            // 
            this.minRandom.AutoSize = true;
            this.minRandom.Location = new System.Drawing.Point(6, 39);
            this.minRandom.Name = "minRandom";
            this.minRandom.Size = new System.Drawing.Size(51, 17);
            this.minRandom.TabIndex = 1;
            this.minRandom.Text = "Zufall";
            this.patternToolTip.SetToolTip(this.minRandom, "Benutzt einen Wert zwischen min und max als langsamste Geschwindigkeit");
            this.minRandom.UseVisualStyleBackColor = true;
            this.minRandom.CheckedChanged += new System.EventHandler(this.minRandom_CheckedChanged);
            // 
            // minValue
            // 
            this.minValue.AutoSize = true;
            this.minValue.Checked = true;
            this.minValue.Location = new System.Drawing.Point(6, 19);
            this.minValue.Name = "minValue";
            this.minValue.Size = new System.Drawing.Size(48, 17);
            this.minValue.TabIndex = 0;
            this.minValue.TabStop = true;
            this.minValue.Text = "Wert";
            this.patternToolTip.SetToolTip(this.minValue, "Benutzt den eingestellten Wert als langsamste Geschwindigkeit");
            this.minValue.UseVisualStyleBackColor = true;
            this.minValue.CheckedChanged += new System.EventHandler(this.minValue_CheckedChanged);
            // 
            // intervallSlider
            // 
            this.intervallSlider.BackColor = System.Drawing.SystemColors.ControlLight;
            this.intervallSlider.LargeChange = 1;
            this.intervallSlider.Location = new System.Drawing.Point(127, 160);
            this.intervallSlider.Maximum = 1000;
            this.intervallSlider.Minimum = 10;
            this.intervallSlider.Name = "intervallSlider";
            this.intervallSlider.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.intervallSlider.Size = new System.Drawing.Size(42, 66);
            this.intervallSlider.SmallChange = 10;
            this.intervallSlider.TabIndex = 20;
            this.intervallSlider.TickFrequency = 100;
            this.intervallSlider.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.patternToolTip.SetToolTip(this.intervallSlider, "Zeit bis zum Geschwindigkeitswechsel");
            this.intervallSlider.Value = 10;
            this.intervallSlider.ValueChanged += new System.EventHandler(this.intervallSlider_ValueChanged);
            this.intervallSlider.Scroll += new System.EventHandler(this.intervallSlider_Scroll);
            // 
            // maxSlider
            // 
            this.maxSlider.BackColor = System.Drawing.SystemColors.ControlLight;
            this.maxSlider.Location = new System.Drawing.Point(65, 160);
            this.maxSlider.Maximum = 15;
            this.maxSlider.Minimum = 1;
            this.maxSlider.Name = "maxSlider";
            this.maxSlider.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.maxSlider.Size = new System.Drawing.Size(42, 66);
            this.maxSlider.TabIndex = 19;
            this.patternToolTip.SetToolTip(this.maxSlider, "Schnellste Geschwindigkeit");
            this.maxSlider.Value = 1;
            this.maxSlider.ValueChanged += new System.EventHandler(this.maxSlider_ValueChanged);
            // 
            // minSlider
            // 
            this.minSlider.BackColor = System.Drawing.SystemColors.ControlLight;
            this.minSlider.Location = new System.Drawing.Point(23, 160);
            this.minSlider.Maximum = 14;
            this.minSlider.Name = "minSlider";
            this.minSlider.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.minSlider.Size = new System.Drawing.Size(42, 66);
            this.minSlider.TabIndex = 18;
            this.minSlider.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.patternToolTip.SetToolTip(this.minSlider, "Langsamste Geschwindigkeit");
            this.minSlider.ValueChanged += new System.EventHandler(this.minSlider_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label1.Location = new System.Drawing.Point(68, 147);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "max.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label3.Location = new System.Drawing.Point(127, 147);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "intervall";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label6.Location = new System.Drawing.Point(28, 146);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(26, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "min.";
            // 
            // patternPanel
            // 
            this.patternPanel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.patternPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.patternPanel.Location = new System.Drawing.Point(14, 18);
            this.patternPanel.Name = "patternPanel";
            this.patternPanel.Size = new System.Drawing.Size(583, 123);
            this.patternPanel.TabIndex = 14;
            this.patternToolTip.SetToolTip(this.patternPanel, "So kann das muster aussehen (Zufällige Werte werden immer neu ermittelt.)");
            this.patternPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.patternPanel_Paint);
            // 
            // PatternTabContent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.intervallSlider);
            this.Controls.Add(this.maxSlider);
            this.Controls.Add(this.minSlider);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.patternPanel);
            this.Name = "PatternTabContent";
            this.Size = new System.Drawing.Size(614, 245);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intervallSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minSlider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public PatternTabContent()
        {
             
            InitializeComponent();
            // This must follow InitializeComponent because it reads patternPanel's size.
            pattern = new Pattern(patternPanel.Width, patternPanel.Height);
            pattern.SetMinMax(minSlider.Value, maxSlider.Value);
        }

        public override void changeRunning(bool run)
        {
            // The base records the running flag before playback starts or stops.
            base.changeRunning(run);
            if (run)
                pattern.playIntervall(MainView.staticRef);
            else
                pattern.stop();

        }

        private void minSlider_ValueChanged(object sender, EventArgs e)
        {
            // Keeps max strictly above min. For example, moving min to 5 while max is 5 sets max
            // to 6. That raises maxSlider_ValueChanged, whose check is then false, so the two
            // handlers do not loop. min stops at 14 and max at 15, so min + 1 always stays in
            // range.
            if (maxSlider.Value <= minSlider.Value)
                maxSlider.Value = minSlider.Value + 1;

            pattern.SetMinMax(minSlider.Value, maxSlider.Value);
            patternPanel.Invalidate();
        }

        private void patternPanel_Paint(object sender, PaintEventArgs e)
        {
            // Guards against a paint arriving before the constructor has created pattern.
            if (pattern != null)
                pattern.paint(e.Graphics, e.ClipRectangle);
        }

        private void maxSlider_ValueChanged(object sender, EventArgs e)
        {
            // Mirror of the min rule. For example, max at 1 pushes min down to 0, the lowest value
            // minSlider allows.
            if (minSlider.Value >= maxSlider.Value)
                minSlider.Value = maxSlider.Value - 1;

            pattern.SetMinMax(minSlider.Value, maxSlider.Value);
            patternPanel.Invalidate();
        }

        private void intervallSlider_ValueChanged(object sender, EventArgs e)
        {
            // The slider limits this to 10 through 1000.
            pattern.intervallValue = intervallSlider.Value;
            patternPanel.Invalidate();
        }

        private void stepsDown_CheckedChanged(object sender, EventArgs e)
        {
            // Both step boxes share this logic and always send the state of both boxes.
            pattern.StepChanged(stepsUp.Checked, stepsDown.Checked);
            patternPanel.Invalidate();
        }

        private void maxPattern_CheckedChanged(object sender, EventArgs e)
        {
            // Fires both for checking and for unchecking, and sends both flags, so the Pattern
            // gets the group's current state.
            pattern.MaxPatternChanged(maxRandom.Checked, maxPattern.Checked);
            patternPanel.Invalidate();
        }

        private void maxRandom_CheckedChanged(object sender, EventArgs e)
        {
            pattern.MaxPatternChanged(maxRandom.Checked, maxPattern.Checked);
            patternPanel.Invalidate();
        }

        private void maxValue_CheckedChanged(object sender, EventArgs e)
        {
            // Sends false, false whether maxValue is being checked or unchecked.
            pattern.MaxPatternChanged(false, false);
            patternPanel.Invalidate();
        }

        private void stepsUp_CheckedChanged(object sender, EventArgs e)
        {
            pattern.StepChanged(stepsUp.Checked, stepsDown.Checked);
            patternPanel.Invalidate();
        }

        private void minValue_CheckedChanged(object sender, EventArgs e)
        {
            // The second argument is always false, and only minRandom's state is passed.
            pattern.MinPatternChanged(minRandom.Checked, false);
            patternPanel.Invalidate();
        }

        private void minRandom_CheckedChanged(object sender, EventArgs e)
        {
            pattern.MinPatternChanged(minRandom.Checked, false);
            patternPanel.Invalidate();
        }

        private void intervallSlider_Scroll(object sender, EventArgs e)
        {

        }

    }
}
