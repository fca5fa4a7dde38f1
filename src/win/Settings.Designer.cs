namespace WelviTor.win
{
    partial class Settings
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.connectorLabel = new System.Windows.Forms.Label();
            this.connectorName = new System.Windows.Forms.Label();
            this.answerLabel = new System.Windows.Forms.Label();
            this.answer = new System.Windows.Forms.Label();
            this.line = new System.Windows.Forms.TextBox();
            this.send = new System.Windows.Forms.Button();
            this.close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // connectorLabel
            // 
            this.connectorLabel.Location = new System.Drawing.Point(12, 15);
            this.connectorLabel.Name = "connectorLabel";
            this.connectorLabel.Size = new System.Drawing.Size(70, 16);
            this.connectorLabel.TabIndex = 0;
            this.connectorLabel.Text = "Anschluss:";
            // 
            // connectorName
            // 
            this.connectorName.Location = new System.Drawing.Point(88, 15);
            this.connectorName.Name = "connectorName";
            this.connectorName.Size = new System.Drawing.Size(200, 16);
            this.connectorName.TabIndex = 1;
            // 
            // answerLabel
            // 
            this.answerLabel.Location = new System.Drawing.Point(12, 40);
            this.answerLabel.Name = "answerLabel";
            this.answerLabel.Size = new System.Drawing.Size(70, 16);
            this.answerLabel.TabIndex = 2;
            this.answerLabel.Text = "Antwort:";
            // 
            // answer
            // 
            this.answer.Location = new System.Drawing.Point(88, 40);
            this.answer.Name = "answer";
            this.answer.Size = new System.Drawing.Size(200, 16);
            this.answer.TabIndex = 3;
            // 
            // line
            // 
            this.line.Location = new System.Drawing.Point(12, 68);
            this.line.Name = "line";
            this.line.Size = new System.Drawing.Size(195, 20);
            this.line.TabIndex = 4;
            // 
            // send
            // 
            this.send.Location = new System.Drawing.Point(213, 66);
            this.send.Name = "send";
            this.send.Size = new System.Drawing.Size(75, 23);
            this.send.TabIndex = 5;
            this.send.Text = "Senden";
            this.send.UseVisualStyleBackColor = true;
            this.send.Click += new System.EventHandler(this.send_Click);
            // 
            // close
            // 
            this.close.Location = new System.Drawing.Point(213, 100);
            this.close.Name = "close";
            this.close.Size = new System.Drawing.Size(75, 23);
            this.close.TabIndex = 6;
            this.close.Text = "Schließen";
            this.close.UseVisualStyleBackColor = true;
            this.close.Click += new System.EventHandler(this.close_Click);
            // 
            // Settings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(300, 135);
            this.Controls.Add(this.close);
            this.Controls.Add(this.send);
            this.Controls.Add(this.line);
            this.Controls.Add(this.answer);
            this.Controls.Add(this.answerLabel);
            this.Controls.Add(this.connectorName);
            this.Controls.Add(this.connectorLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Settings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Optionen";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label connectorLabel;
        private System.Windows.Forms.Label connectorName;
        private System.Windows.Forms.Label answerLabel;
        private System.Windows.Forms.Label answer;
        private System.Windows.Forms.TextBox line;
        private System.Windows.Forms.Button send;
        private System.Windows.Forms.Button close;
    }
}
