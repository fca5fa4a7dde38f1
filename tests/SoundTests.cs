/*
 * Exercises the sound tab. A tone from the FIFO feeder must raise band 11 and set the speed sent
 * to the unit process; maxVibration caps that speed and low sensitivity drops it to 0. Other tests
 * write the private level array and call TimerCallback or ReadData directly, make the microphone
 * fail to open, stop an already ended stream, drag limit markers and check how StoredSettings
 * validates its 18-value lists. DefaultLimits resets those static limits first, since every test
 * shares them.
 */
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
            // Upper 70 and lower 50 for each of the 18 bands; the expected speeds depend on them.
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

                // Moving the trackbar alone makes the next speed 9.
                Repo.Get<TrackBar>(tab, "maxVibration").Value = 9;
                Assert.Equal(new[] { "speed 9" }, unit.Lines("speed", 1));

                // Quiet enough that every band stays under its lower limit.
                Repo.Get<TrackBar>(tab, "sensitivity").Value = 5;
                // Up to 20 lines are read, waiting 1.5 s each, and only the last is checked, so
                // speeds sent while the level falls do not matter.
                Assert.Equal("speed 0", unit.Lines("speed", 20, 1500).Last());
                app.Run(3, false);
            }
        }

        [Fact]
        public void Of_several_bands_between_their_limits_the_highest_sets_the_speed()
        {
            DefaultLimits();
            using (var unit = new Unit())
            using (var app = new App())
            {
                var sound = Repo.Get(app.Get<SoundTabContent>("soundTabContent"), "sound");
                // Less the falloff of 4, 57 and 64 lie between 50 and 70: speeds 5 and 10.
                var levels = Repo.Get<int[]>(sound, "meterDataCopy");
                levels[0] = 61;
                levels[1] = 68;
                // One direct call with sound as its state, in place of waiting for the timer; band
                // 1's 64 outranks band 0's 57.
                Repo.Call(sound, "TimerCallback", sound);
                Assert.Equal(new[] { "speed 10" }, unit.Lines("speed", 1));
            }
        }

        [Fact]
        public void A_device_with_four_channels_is_read_from_its_first_channel()
        {
            var sound = Repo.Get(new SoundTabContent(), "sound");
            var device = Repo.Get(sound, "paDevice");
            device.GetType().GetField("maxInputChannels").SetValue(device, 4);
            Repo.Set(sound, "paDevice", device);
            // 1000 Hz on the first of four 16-bit channels, the others silent.
            var samples = new byte[1024 * 8];
            for (int i = 0; i < 1024; i++)
            {
                short value = (short)(16000 * Math.Sin(2 * Math.PI * 1000 * i / 44100.0));
                samples[i * 8] = (byte)value;
                samples[i * 8 + 1] = (byte)(value >> 8);
            }
            Repo.Set(sound, "samples", samples);
            Repo.Call(sound, "ReadData");
            var levels = Repo.Get<int[]>(sound, "meterDataCopy");
            Assert.Equal(11, Array.IndexOf(levels, levels.Max()));
        }

        [Fact]
        public void A_microphone_that_cannot_be_opened_stops_the_tab_again_and_says_so()
        {
            using (var app = new App())
            {
                // Gone after the device list was read.
                Environment.SetEnvironmentVariable("MIC_FIFO", "/nonexistent/mic");
                // Dialogs.Closed closes the error box and returns its title.
                var titles = Dialogs.Closed(() => app.Run(3, true));
                Environment.SetEnvironmentVariable("MIC_FIFO", null);
                Assert.Equal(new[] { "Soundfehler" }, titles);
                Assert.False(((Sound)Repo.Get(app.Get<SoundTabContent>("soundTabContent"), "sound")).IsActive);
                app.Run(3, false);
            }
        }

        [Fact]
        public void Stop_returns_when_the_stream_has_already_ended()
        {
            using (new Mic(1000))
            {
                // Outside a using block, so Dispose is skipped if the Join assertion fails.
                var app = new App();
                var sound = (Sound)Repo.Get(app.Get<SoundTabContent>("soundTabContent"), "sound");
                sound.Start();
                // The stream ends on its own, as when the device goes away.
                PaWrapper.Pa_StopStream(Repo.Get<IntPtr>(sound, "stream"));
                // A background thread, so a hung stop costs the test 5 s and does not keep the
                // test process alive.
                var stopping = new System.Threading.Thread(sound.stop) { IsBackground = true };
                stopping.Start();
                // The window stays open if stop hangs, as closing it would stop the sound again.
                Assert.True(stopping.Join(5000));
                app.Dispose();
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
            // From y 65 to 35 the marker rises 30, from 70 to 100.
            mouse("MouseMove", 80, 35);
            mouse("MouseUp", 80, 35);
            Assert.Equal(100, StoredSettings.SoundUpper[2]);

            // At 100 the marker sits at y 35, so this press picks it up again; 55 px higher would
            // be 155, which is stored as 123.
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

            // A two-value array is rejected, and each band reads back the default 50.
            StoredSettings.SoundLower = new[] { 40, 41 };
            Assert.Equal(Enumerable.Repeat(50, 18), StoredSettings.SoundLower);

            // The setting is a semicolon-separated string; the unparsable first entry reads back
            // as the default 70, while the other 17 keep 60.
            WelviTor.Properties.Settings.Default.SoundUpper = "x;" + string.Join(";", Enumerable.Repeat("60", 17));
            Assert.Equal(new[] { 70 }.Concat(Enumerable.Repeat(60, 17)), StoredSettings.SoundUpper);
        }
    }
}
