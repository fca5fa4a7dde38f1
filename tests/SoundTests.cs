using System;
using System.Linq;
using System.Windows.Forms;
using WelviTor;
using Xunit;

namespace Dalbetor.Tests
{
    public class SoundTests
    {
        static void DefaultLimits()
        {
            StoredSettings.SoundUpper = Enumerable.Repeat(70, 18).ToArray();
            StoredSettings.SoundLower = Enumerable.Repeat(50, 18).ToArray();
        }

        [Fact]
        public void A_tone_raises_its_band_and_its_level_sets_the_speed_up_to_the_maximum_vibration()
        {
            DefaultLimits();
            using (new Mic(1000))
            using (var unit = new Unit())
            using (var app = new App())
            {
                var tab = app.Get<SoundTabContent>("soundTabContent");
                app.Run(3, true);
                Assert.Equal(new[] { "speed 15" }, unit.Lines("speed", 1));
                var levels = Repo.Get<int[]>(Repo.Get(tab, "sound"), "meterDataCopy");
                Assert.Equal(11, Array.IndexOf(levels, levels.Max()));

                Repo.Get<TrackBar>(tab, "maxVibration").Value = 9;
                Assert.Equal(new[] { "speed 9" }, unit.Lines("speed", 1));

                // Quiet enough that every band stays under its lower limit.
                Repo.Get<TrackBar>(tab, "sensitivity").Value = 5;
                Assert.Equal("speed 0", unit.Lines("speed", 20, 1500).Last());
                app.Run(3, false);
            }
        }

        [Fact]
        public void Dragged_limit_markers_are_stored_clamped_to_the_meter_and_keep_upper_above_lower()
        {
            DefaultLimits();
            var tab = new SoundTabContent();
            var panel = Repo.Get<Panel>(tab, "soundPanel");
            Action<string, int, int> mouse = (handler, x, y) =>
                Repo.Call(tab, "soundPanel_" + handler, panel, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));

            // Band 2 starts at x 75; its upper marker (70) is at y 135 - 70.
            mouse("MouseDown", 80, 65);
            mouse("MouseMove", 80, 35);
            mouse("MouseUp", 80, 35);
            Assert.Equal(100, StoredSettings.SoundUpper[2]);

            mouse("MouseDown", 80, 35);
            mouse("MouseMove", 80, -20);
            Assert.Equal(123, StoredSettings.SoundUpper[2]);

            // The lower marker of band 3, dragged above its upper one, pushes that up.
            mouse("MouseDown", 110, 85);
            mouse("MouseMove", 110, 10);
            Assert.Equal(123, StoredSettings.SoundLower[3]);
            Assert.Equal(125, StoredSettings.SoundUpper[3]);
        }

        [Fact]
        public void Limits_keep_18_values_and_fall_back_to_the_defaults()
        {
            var upper = Enumerable.Range(60, 18).ToArray();
            StoredSettings.SoundUpper = upper;
            Assert.Equal(upper, StoredSettings.SoundUpper);

            StoredSettings.SoundLower = new[] { 40, 41 };
            Assert.Equal(Enumerable.Repeat(50, 18), StoredSettings.SoundLower);

            WelviTor.Properties.Settings.Default.SoundUpper = "x;" + string.Join(";", Enumerable.Repeat("60", 17));
            Assert.Equal(new[] { 70 }.Concat(Enumerable.Repeat(60, 17)), StoredSettings.SoundUpper);
        }
    }
}
