/*
 * Shows help pages in a docked WebBrowser. setHelp navigates it to a URL, and dropping files onto
 * it is turned off.
 */
using System;
using System.Windows.Forms;

namespace WelviTor.win
{
    public partial class HelpScreen : Form
    {
        public HelpScreen()
        {
            InitializeComponent();
            webBrowser.AllowWebBrowserDrop = false;
            
        }

        public void setHelp(String url) {
            webBrowser.Navigate(url);
        }



    }
}
