namespace WelviTor
{
    partial class MainView
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label portLab;

        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.CheckBox runner;

        private System.Windows.Forms.TabPage manualTab;

        private System.Windows.Forms.TabControl activeViewTab;

        private System.Windows.Forms.ToolTip toolTip;

        private System.Windows.Forms.ComboBox comSelector;

        private System.Windows.Forms.Button helpButton;

        private System.Windows.Forms.Button aboutButton;

        private System.Windows.Forms.ToolTip speedLabelToolTip;

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;

        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;

        private ManualTabContent manualTabContent;

        private System.Windows.Forms.TabPage patternTab;

        private PatternTabContent patternTabContent;

        private System.Windows.Forms.TabPage sequenceTab;

        private SequenceTabContent sequenceTabContent;

        private System.Windows.Forms.TabPage soundTab;

        private SoundTabContent soundTabContent;

        private System.Windows.Forms.Panel vibrationPanel;

        private System.Windows.Forms.Button options;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainView));
            this.portLab = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.runner = new System.Windows.Forms.CheckBox();
            this.manualTab = new System.Windows.Forms.TabPage();
            this.manualTabContent = new ManualTabContent();
            this.activeViewTab = new System.Windows.Forms.TabControl();
            this.patternTab = new System.Windows.Forms.TabPage();
            this.patternTabContent = new PatternTabContent();
            this.sequenceTab = new System.Windows.Forms.TabPage();
            this.sequenceTabContent = new SequenceTabContent();
            this.soundTab = new System.Windows.Forms.TabPage();
            this.soundTabContent = new SoundTabContent();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.comSelector = new System.Windows.Forms.ComboBox();
            this.helpButton = new System.Windows.Forms.Button();
            this.aboutButton = new System.Windows.Forms.Button();
            this.options = new System.Windows.Forms.Button();
            this.speedLabelToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.vibrationPanel = new System.Windows.Forms.Panel();
            this.manualTab.SuspendLayout();
            this.activeViewTab.SuspendLayout();
            this.patternTab.SuspendLayout();
            this.sequenceTab.SuspendLayout();
            this.soundTab.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // portLab
            // 
            this.portLab.Location = new System.Drawing.Point(340, 41);
            this.portLab.Name = "portLab";
            this.portLab.Size = new System.Drawing.Size(67, 13);
            this.portLab.TabIndex = 2;
            this.portLab.Text = "Anschluss";
            this.portLab.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.portLab.Click += new System.EventHandler(this.portLab_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(181, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Stufe";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // runner
            // 
            this.runner.Appearance = System.Windows.Forms.Appearance.Button;
            this.runner.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.runner.Checked = true;
            this.runner.CheckState = System.Windows.Forms.CheckState.Checked;
            this.runner.Location = new System.Drawing.Point(29, 36);
            this.runner.Name = "runner";
            this.runner.Size = new System.Drawing.Size(136, 23);
            this.runner.TabIndex = 14;
            this.runner.Text = "checkBox1";
            this.runner.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.runner, "Hier klicken zum Starten / Stoppen");
            this.runner.UseVisualStyleBackColor = true;
            this.runner.CheckedChanged += new System.EventHandler(this.MainViewStartStop_CheckedChanged);
            // 
            // manualTab
            // 
            this.manualTab.BackColor = System.Drawing.SystemColors.ControlLight;
            this.manualTab.Controls.Add(this.manualTabContent);
            this.manualTab.Location = new System.Drawing.Point(4, 22);
            this.manualTab.Name = "manualTab";
            this.manualTab.Padding = new System.Windows.Forms.Padding(3);
            this.manualTab.Size = new System.Drawing.Size(616, 239);
            this.manualTab.TabIndex = 0;
            this.manualTab.Text = "Manuell";
            this.manualTab.UseVisualStyleBackColor = true;
            // 
            // manualTabContent
            // 
            this.manualTabContent.Location = new System.Drawing.Point(0, 0);
            this.manualTabContent.Name = "manualTabContent";
            this.manualTabContent.Size = new System.Drawing.Size(616, 239);
            this.manualTabContent.TabIndex = 2;
            // 
            // activeViewTab
            // 
            this.activeViewTab.Controls.Add(this.manualTab);
            this.activeViewTab.Controls.Add(this.patternTab);
            this.activeViewTab.Controls.Add(this.sequenceTab);
            this.activeViewTab.Controls.Add(this.soundTab);
            this.activeViewTab.Location = new System.Drawing.Point(12, 92);
            this.activeViewTab.Name = "activeViewTab";
            this.activeViewTab.SelectedIndex = 0;
            this.activeViewTab.Size = new System.Drawing.Size(624, 265);
            this.activeViewTab.TabIndex = 1;
            this.toolTip.SetToolTip(this.activeViewTab, "Die verschiedenen Betriebsmodi");
            this.activeViewTab.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.activeViewTab_Selecting);
            this.activeViewTab.Deselected += new System.Windows.Forms.TabControlEventHandler(this.activeViewTab_Deselected);
            this.activeViewTab.SelectedIndexChanged += new System.EventHandler(this.MainViewTab_SelectedIndexChanged);
            // 
            // patternTab
            // 
            this.patternTab.Controls.Add(this.patternTabContent);
            this.patternTab.Location = new System.Drawing.Point(4, 22);
            this.patternTab.Name = "patternTab";
            this.patternTab.Padding = new System.Windows.Forms.Padding(3);
            this.patternTab.Size = new System.Drawing.Size(616, 239);
            this.patternTab.TabIndex = 6;
            this.patternTab.Text = "Muster";
            this.patternTab.UseVisualStyleBackColor = true;
            // 
            // patternTabContent
            // 
            this.patternTabContent.Location = new System.Drawing.Point(3, 3);
            this.patternTabContent.Name = "patternTabContent";
            this.patternTabContent.Size = new System.Drawing.Size(605, 231);
            this.patternTabContent.TabIndex = 0;
            // 
            // sequenceTab
            // 
            this.sequenceTab.Controls.Add(this.sequenceTabContent);
            this.sequenceTab.Location = new System.Drawing.Point(4, 22);
            this.sequenceTab.Name = "sequenceTab";
            this.sequenceTab.Padding = new System.Windows.Forms.Padding(3);
            this.sequenceTab.Size = new System.Drawing.Size(616, 239);
            this.sequenceTab.TabIndex = 7;
            this.sequenceTab.Text = "Sequenz";
            this.sequenceTab.UseVisualStyleBackColor = true;
            // 
            // sequenceTabContent
            // 
            this.sequenceTabContent.Location = new System.Drawing.Point(-1, 0);
            this.sequenceTabContent.Name = "sequenceTabContent";
            this.sequenceTabContent.Size = new System.Drawing.Size(616, 239);
            this.sequenceTabContent.TabIndex = 0;
            // 
            // soundTab
            // 
            this.soundTab.Controls.Add(this.soundTabContent);
            this.soundTab.Location = new System.Drawing.Point(4, 22);
            this.soundTab.Name = "soundTab";
            this.soundTab.Padding = new System.Windows.Forms.Padding(3);
            this.soundTab.Size = new System.Drawing.Size(616, 239);
            this.soundTab.TabIndex = 8;
            this.soundTab.Text = "Sound";
            this.soundTab.UseVisualStyleBackColor = true;
            // 
            // soundTabContent
            // 
            this.soundTabContent.Location = new System.Drawing.Point(0, 1);
            this.soundTabContent.Name = "soundTabContent";
            this.soundTabContent.Size = new System.Drawing.Size(616, 239);
            this.soundTabContent.TabIndex = 0;
            // 
            // comSelector
            // 
            this.comSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comSelector.FormattingEnabled = true;
            this.comSelector.Location = new System.Drawing.Point(413, 38);
            this.comSelector.Name = "comSelector";
            this.comSelector.Size = new System.Drawing.Size(105, 21);
            this.comSelector.Sorted = true;
            this.comSelector.TabIndex = 15;
            this.toolTip.SetToolTip(this.comSelector, "Verfuegbare  Schnittstellen zum verbinden mit der Controleinheit.");
            this.comSelector.SelectedIndexChanged += new System.EventHandler(this.comSelector_SelectedIndexChanged);
            this.comSelector.DropDown += new System.EventHandler(this.comSelector_DropDown);
            // 
            // helpButton
            // 
            this.helpButton.Location = new System.Drawing.Point(546, 49);
            this.helpButton.Name = "helpButton";
            this.helpButton.Size = new System.Drawing.Size(68, 24);
            this.helpButton.TabIndex = 16;
            this.helpButton.Text = "Hilfe";
            this.toolTip.SetToolTip(this.helpButton, "Ausführliche Hilfe ( separates Fenster)");
            this.helpButton.UseVisualStyleBackColor = true;
            this.helpButton.Click += new System.EventHandler(this.help_Click);
            // 
            // aboutButton
            // 
            this.aboutButton.Location = new System.Drawing.Point(546, 17);
            this.aboutButton.Name = "aboutButton";
            this.aboutButton.Size = new System.Drawing.Size(68, 24);
            this.aboutButton.TabIndex = 17;
            this.aboutButton.Text = "Info";
            this.toolTip.SetToolTip(this.aboutButton, "Info zur Dalbetor - Control");
            this.aboutButton.UseVisualStyleBackColor = true;
            this.aboutButton.Click += new System.EventHandler(this.about_Click);
            // 
            // options
            // 
            this.options.Location = new System.Drawing.Point(546, 81);
            this.options.Name = "options";
            this.options.Size = new System.Drawing.Size(68, 24);
            this.options.TabIndex = 19;
            this.options.Text = "Optionen";
            this.toolTip.SetToolTip(this.options, "Ausführliche Hilfe ( separates Fenster)");
            this.options.UseVisualStyleBackColor = true;
            this.options.Click += new System.EventHandler(this.options_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(180, 26);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(179, 22);
            this.toolStripMenuItem1.Text = "toolStripMenuItem1";
            // 
            // vibrationPanel
            // 
            this.vibrationPanel.Location = new System.Drawing.Point(285, 33);
            this.vibrationPanel.Name = "vibrationPanel";
            this.vibrationPanel.Size = new System.Drawing.Size(50, 30);
            this.vibrationPanel.TabIndex = 18;
            // 
            // MainView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(654, 370);
            this.Controls.Add(this.options);
            this.Controls.Add(this.vibrationPanel);
            this.Controls.Add(this.aboutButton);
            this.Controls.Add(this.helpButton);
            this.Controls.Add(this.activeViewTab);
            this.Controls.Add(this.runner);
            this.Controls.Add(this.comSelector);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.portLab);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainView";
            this.Text = "WelviTor";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainView_FormClosed);
            this.manualTab.ResumeLayout(false);
            this.activeViewTab.ResumeLayout(false);
            this.patternTab.ResumeLayout(false);
            this.sequenceTab.ResumeLayout(false);
            this.soundTab.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
