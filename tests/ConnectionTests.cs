/*
 * Tests that drive the main window through App and a unit through Unit, which exists for the
 * length of its using block and is reached at Unit.Link. The assertions check the speed lines the
 * unit receives, which Lines returns by prefix and count. They also check the port kept in
 * StoredSettings and the parallel-port writes captured by NativeStdout. Repo calls and reads
 * private members by name, so renaming a handler or control breaks these tests.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WelviTor;
using Xunit;

namespace Dalbetor.Tests
{
    public class ConnectionTests
    {
        [Fact]
        public void The_stored_port_is_chosen_again_and_a_unit_found_by_a_new_scan_wins()
        {
            // A port saved before the window opens must be the selected entry once the list is
            // built.
            StoredSettings.Port = "LPT2";
            using (var app = new App())
            {
                var list = app.Get<ComboBox>("comSelector");
                var names = list.Items.Cast<object>().Select(i => i.ToString()).ToList();
                Assert.Contains("LPT1", names);
                Assert.Contains("Nicht verbunden", names);
                Assert.Equal("LPT2", list.SelectedItem.ToString());

                // With a unit present, opening the drop-down scans again, and the detected link
                // replaces the stored port both in the list and in StoredSettings.
                using (new Unit())
                {
                    Repo.Call(app.View, "comSelector_DropDown", list, EventArgs.Empty);
                    Assert.Equal(Unit.Link, list.SelectedItem.ToString());
                    Assert.Equal(Unit.Link, StoredSettings.Port);
                    Assert.Equal("WelviTor 2.0 automatisch erkannt!",
                        app.Get<ToolTip>("speedLabelToolTip").GetToolTip(app.Get<Panel>("vibrationPanel")));
                }
            }
        }

        [Fact]
        public void Manual_slider_sets_the_speed_while_running_the_graph_follows_and_stop_sends_zero()
        {
            using (var unit = new Unit())
            using (var app = new App())
            {
                var slider = Repo.Get<TrackBar>(app.Get<ManualTabContent>("manualTabContent"), "manualTrack");
                // The slider is set before running starts, so the first speed sent is 4.
                slider.Value = 4;
                app.Run(0, true);
                slider.Value = 9;
                Assert.Equal(new[] { "speed 4", "speed 9" }, unit.Lines("speed", 2));
                // The graph is drawn on the window's thread, between its messages.
                int Newest() => app.Get<byte[]>("speedTicks")?.Last() ?? 0;
                Thread.Sleep(300);
                // A sleep alone pumps no messages, so the graph still lacks the new value; only
                // Pump lets the newest tick become 9.
                Assert.NotEqual(9, Newest());
                app.Pump(300);
                Assert.Equal(9, Newest());

                // Stopping must send exactly one speed 0.
                app.Run(0, false);
                Assert.Equal(new[] { "speed 0" }, unit.Lines("speed", 1));
            }
        }

        [Fact]
        public void Pattern_with_steps_up_runs_from_min_to_max_on_the_unit()
        {
            using (var unit = new Unit())
            using (var app = new App())
            {
                var pattern = app.Get<PatternTabContent>("patternTabContent");
                Repo.Get<TrackBar>(pattern, "maxSlider").Value = 9;
                Repo.Get<TrackBar>(pattern, "minSlider").Value = 3;
                Repo.Get<CheckBox>(pattern, "stepsUp").Checked = true;
                app.Run(1, true);
                // Eight speeds are collected while running: 3 through 9 in steps of one, then 3
                // again.
                var speeds = unit.Lines("speed", 8);
                app.Run(1, false);
                Assert.Equal(new[] { 3, 4, 5, 6, 7, 8, 9, 3 }.Select(s => "speed " + s), speeds);

                // A repaint of only a part of the preview, 130 px wide.
                using (var bitmap = new Bitmap(130, 116))
                using (var graphics = Graphics.FromImage(bitmap))
                    Repo.Call(pattern, "patternPanel_Paint", null, new PaintEventArgs(graphics, new Rectangle(0, 0, 130, 116)));
            }
        }

        [Fact]
        public void Closing_stops_the_running_mode_sends_zero_and_saves_the_settings()
        {
            StoredSettings.Port = "LPT1";
            StoredSettings.Save();
            using (var unit = new Unit())
            {
                // This is not a using block, so Dispose runs at a chosen point and its effects can
                // be checked right after.
                var app = new App();
                app.Run(1, true);
                Assert.Single(unit.Lines("speed", 1));
                app.Dispose();
                // After closing, the last speed received is 0 and no further speed follows.
                Assert.Equal("speed 0", unit.Lines("speed", 100, 600).Last());
                Assert.Empty(unit.Lines("speed", 1, 600));

                // Reload reads the saved settings back from storage, so this shows that closing
                // wrote the detected link over the stored LPT1.
                WelviTor.Properties.Settings.Default.Reload();
                Assert.Equal(Unit.Link, StoredSettings.Port);
            }
        }

        [Fact]
        public void Serial_connector_detects_the_unit_and_sends_changed_speeds_with_0_as_112()
        {
            using (var unit = new Unit())
            {
                var connector = new SerialConnector(Unit.Link);
                Assert.True(connector.IsDetected());
                Assert.True(connector.setSpeed(5));
                // An unchanged speed returns false and sends nothing, so 5 is received only once.
                Assert.False(connector.setSpeed(5));
                Assert.True(connector.setSpeed(15));
                Assert.True(connector.setSpeed(0));
                Assert.Equal(new[] { "speed 5", "speed 15", "speed 0" }, unit.Lines("speed", 3));
                connector.Close();
            }
        }

        [Fact]
        public void Serial_connector_on_a_port_that_cannot_open_stays_disabled()
        {
            // This path does not exist, so each query and setSpeed return false instead of
            // throwing.
            var connector = new SerialConnector("/dev/ttyUSB-none");
            Assert.False(connector.valid());
            Assert.False(connector.ident());
            Assert.False(connector.IsDetected());
            Assert.False(connector.setSpeed(3));
        }

        [Fact]
        public void Parallel_ports_LPT1_and_LPT2_are_written_at_888_and_632()
        {
            // Capture collects what the port writes print, which shows the address used for each
            // name: 888 for LPT1 and 632 for LPT2.
            Assert.True(LPT.available());
            string written = NativeStdout.Capture(() =>
            {
                new LPT("LPT1").setSpeed(7);
                new LPT("LPT2").setSpeed(7);
            });
            Assert.Contains("Out32 port 888 value 7", written);
            Assert.Contains("Out32 port 632 value 7", written);
        }
    }
}
