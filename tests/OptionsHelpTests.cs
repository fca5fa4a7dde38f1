/*
 * Drives the settings window against the unit process. A closed serial connector goes to Update,
 * the answer label must show the unit's reply and a typed line must reach the unit; a Dummy and
 * then an unused port each change the label. The help test calls the main view's click handler
 * directly, then checks the window and the page beside the assembly.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WelviTor;
using WelviTor.win;
using Xunit;

namespace Dalbetor.Tests
{
    public class OptionsHelpTests
    {
        [Fact]
        public void Options_show_the_units_answer_and_send_a_typed_line()
        {
            using (var unit = new Unit())
            {
                var options = new Settings();
                options.Show();
                // Opening the port list closes the chosen connector (MainViewSetConnection).
                var connector = new SerialConnector(Unit.Link);
                connector.Close();
                // The assertion below shows that Update gets an answer even from this closed
                // connector.
                options.Update(connector);
                var answer = Repo.Get<Label>(options, "answer");
                Assert.Equal("DalbeTor", answer.Text);

                Repo.Get<TextBox>(options, "line").Text = "test 1";
                Repo.Get<Button>(options, "send").PerformClick();
                Assert.Equal(new[] { "line: test 1" }, unit.Lines("line", 1));
                Assert.Equal("DalbeTor", answer.Text);

                options.Update(new Dummy("Nicht verbunden"));
                Assert.Equal("N/A", answer.Text);

                // Nothing listens on this path, so after a send the label ends up empty rather
                // than N/A.
                options.Update(new SerialConnector("/dev/ttyUSB8"));
                Repo.Get<Button>(options, "send").PerformClick();
                Assert.Equal("", answer.Text);
                options.Close();
            }
        }

        [Fact]
        public void Help_opens_on_the_page_beside_the_executable()
        {
            using (var app = new App())
            {
                Repo.Call(app.View, "help_Click", null, EventArgs.Empty);
                var help = app.Get<HelpScreen>("help");
                Assert.True(help.Visible);
                Assert.Equal("Dalbetor Anleitung", help.Text);
                string beside = Path.GetDirectoryName(new Uri(typeof(MainView).Assembly.CodeBase).LocalPath);
                Assert.True(File.Exists(Path.Combine(beside, "hilfe", "index.html")));
                help.Close();
            }
        }
    }
}
