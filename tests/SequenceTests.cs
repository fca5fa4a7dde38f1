/*
 * Covers the sequence tab. Drags on the drawing panel are saved through the private saveSequence
 * and reloaded with loadSequence. The Saved file is played to the unit process and written to its
 * slot 2, and IniFileImpl is checked for per-section lookups and for writes that overwrite. Temp
 * files hold the data, and private handlers are called through Repo instead of real input.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WelviTor;
using Xunit;

namespace Dalbetor.Tests
{
    public class SequenceTests
    {
        // Duration factor 1; segments speed 11 for 3 units, speed 5 for 2, then speed 0 for 1.
        const string Saved = "[Header]\nInfo=DalbetorSeq-Sequenzdatei\n[seq]\ndata=10#b3#52#01#\n";

        static string TempFile(string content = null)
        {
            string path = Path.GetTempFileName();
            if (content != null) File.WriteAllText(path, content);
            return path;
        }

        /// <summary>
        /// Single fails unless exactly one data= line exists.
        /// </summary>
        static string DataLine(string path) => File.ReadAllLines(path).Single(l => l.StartsWith("data="));

        /// <summary>
        /// Goes through the tab's private sequence object, so no file dialog opens.
        /// </summary>
        static void Load(SequenceTabContent tab, string path) =>
            Repo.Call(Repo.Get(tab, "sequence"), "loadSequence", path);

        [Fact]
        public void A_sequence_edited_with_the_mouse_is_saved_and_loads_back_after_more_editing()
        {
            var form = new Form();
            var tab = new SequenceTabContent();
            form.Controls.Add(tab);
            form.Show();
            var panel = Repo.Get<Panel>(tab, "sequenceDrawPanel");
            var duration = Repo.Get<TrackBar>(tab, "sequenceDuration");
            Action<int, int, int, int> drag = (x, y, toX, toY) =>
            {
                // The handlers are then called directly, with the panel as sender, in the order a
                // real drag raises them.
                panel.Capture = true;
                Repo.Call(tab, "sequenceDrawPanel_MouseDown", panel, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
                Repo.Call(tab, "sequenceDrawPanel_MouseMove", panel, new MouseEventArgs(MouseButtons.Left, 0, toX, toY, 0));
                Repo.Call(tab, "sequenceDrawPanel_MouseUp", panel, new MouseEventArgs(MouseButtons.Left, 0, toX, toY, 0));
            };

            // Segment 0, 8 px (one time unit) wide, dragged 16 px wider and up to the top speed.
            drag(4, 100, 20, -200);
            duration.Value = 3;
            string first = TempFile();
            Repo.Call(Repo.Get(tab, "sequence"), "saveSequence", first);
            Assert.Contains("[seq]", File.ReadAllLines(first));
            Assert.StartsWith("data=30#f3#01#01#", DataLine(first));

            // A second drag and duration 7 change the sequence, so the reload must replace both.
            drag(4, 10, 60, 100);
            duration.Value = 7;
            // Laden opens its dialog in the data folder beside the executable (cancelled here);
            // the file chosen there is then loaded.
            var dialog = Repo.Get<OpenFileDialog>(tab, "openSequenceFile");
            // Run through Dialogs.Closed so the modal dialog does not block the test.
            Dialogs.Closed(() => Repo.Call(tab, "openSequence_Click", null, EventArgs.Empty));
            Assert.Equal(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "data"), dialog.InitialDirectory);
            Load(tab, first);
            // The trackbar follows the file: 3, not the 7 set above.
            Assert.Equal(3, duration.Value);
            string second = TempFile();
            Repo.Call(Repo.Get(tab, "sequence"), "saveSequence", second);
            // Identical data lines after save, edit, load and save show that loading restores all
            // that is saved.
            Assert.Equal(DataLine(first), DataLine(second));
            form.Close();
        }

        [Fact]
        public void Playback_sends_the_segment_speeds_in_order()
        {
            using (var unit = new Unit())
            using (var app = new App())
            {
                Load(app.Get<SequenceTabContent>("sequenceTabContent"), TempFile(Saved));
                app.Run(2, true);
                // Four speed lines show that playback loops: 11 and 5 repeat, and the final speed
                // 0 segment adds no speed line.
                var speeds = unit.Lines("speed", 4);
                app.Run(2, false);
                Assert.Equal(new[] { "speed 11", "speed 5", "speed 11", "speed 5" }, speeds);
            }
        }

        [Fact]
        public void Button_2_writes_the_sequence_into_slot_2_of_a_serial_unit_only()
        {
            using (var unit = new Unit())
            using (var app = new App())
            {
                var tab = app.Get<SequenceTabContent>("sequenceTabContent");
                app.Get<TabControl>("activeViewTab").SelectedIndex = 2;
                Load(tab, TempFile(Saved));
                var button = Repo.Get<Button>(tab, "toDevice2");
                button.PerformClick();
                // Only the non-zero segments are listed, 11 for 3 and 5 for 2, with duration 1
                // from Saved.
                Assert.Equal(new[] { "slot 2: duration 1, segments 11/3 5/2" }, unit.Lines("slot", 1));

                var list = app.Get<ComboBox>("comSelector");
                // Choosing the Dummy entry moves the connection off the serial unit; Single needs
                // exactly one Dummy in the list.
                list.SelectedItem = list.Items.Cast<Connector>().Single(c => c is Dummy);
                button.PerformClick();
                // One second without a slot line gives the empty list.
                Assert.Empty(unit.Lines("slot", 1, 1000));
            }
        }

        [Fact]
        public void Ini_file_finds_keys_by_section_and_returns_null_for_missing_ones()
        {
            // k sits in two sections, so the lookups show that keys resolve per section.
            string path = TempFile("[a]\nk=1\n[seq]\ndata=10#b3#\nk=2\n");
            var ini = IniFileImpl.Open(path, IniFileImpl.MODE.READ);
            Assert.Equal("1", ini.GetString("a", "k"));
            Assert.Equal("2", ini.GetString("seq", "k"));
            Assert.Equal("10#b3#", ini.GetString("seq", "data"));
            Assert.Null(ini.GetString("seq", "none"));
            Assert.Null(ini.GetString("none", "k"));
            Assert.Null(IniFileImpl.Open(TempFile(""), IniFileImpl.MODE.READ).GetString("seq", "data"));

            ini = IniFileImpl.Open(path, IniFileImpl.MODE.WRITE);
            ini.Write("seq", "data", "old");
            ini.Write("seq", "data", "new");
            ini.Save();
            // The second Write replaced the first, and the saved file holds only this WRITE
            // session's keys: [a] and k=2 are gone.
            Assert.Equal(new[] { "[seq]", "data=new" }, File.ReadAllLines(path));
        }
    }
}
