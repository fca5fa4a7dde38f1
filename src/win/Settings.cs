using System;
using System.Windows.Forms;

namespace WelviTor.win
{
    /// <summary>
    /// Options of the connected unit: shows the connector and the unit's answer to 'A', and sends
    /// a typed line to it.
    /// </summary>
    public partial class Settings : Form
    {
        private Connector connector;

        public Settings()
        {
            InitializeComponent();
        }

        public void Update(Connector connector)
        {
            this.connector = connector;
            connectorName.Text = connector.ToString();
            answer.Text = connector.Read('A');
        }

        private void send_Click(object sender, EventArgs e)
        {
            connector.Write(line.Text);
            answer.Text = connector.Read('A');
        }

        private void close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
