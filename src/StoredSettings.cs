/*
 * Stores the serial port name and two per-frequency sound limit arrays in the application's user
 * settings. Each limit array is kept as one string of semicolon-separated numbers and parsed back
 * on every read, with defaults filling in for data that is missing or broken. Setters change only
 * the in-memory settings; Save writes them to disk.
 */
namespace WelviTor
{
    /// <summary>
    /// Stored Settings - this is not really the same as Pattern or Sequence Items
    /// but rather some kind of "permanent storage" for stuff like ports or volume limits.
    /// </summary>
    public class StoredSettings
    {
        /// <summary>
        /// Writes each value followed by a semicolon, so {3, 7} is stored as "3;7;".
        /// </summary>
        private static void setLimits(bool upper, int[] values)
        {
            string s = "";
            for (int i = 0; i < values.Length; ++i)
            {
                s = s + (values[i] + ";");
            }
            if (upper)
            {
                WelviTor.Properties.Settings.Default.SoundUpper = s;
            }
            else
            {
                WelviTor.Properties.Settings.Default.SoundLower = s;
            }
        }

        /// <summary>
        /// Empty entries are dropped, so the trailing semicolon does not count. If the entry count
        /// differs from Sound.NUM_FREQUENCY, the whole array falls back to the default. Otherwise
        /// only entries that fail to parse get the default, so "3;x;" with two frequencies reads as
        /// {3, default}.
        /// </summary>
        private static int[] getLimits(bool upper)
        {
            int limit = upper ? Sound.SOUND_UPPER_DEFAULT : Sound.SOUND_LOWER_DEFAULT;
            string sound = upper ? WelviTor.Properties.Settings.Default.SoundUpper : WelviTor.Properties.Settings.Default.SoundLower;
            string[] sp = sound.Split(new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);
            if (sp.Length != Sound.NUM_FREQUENCY)
            {
                //default values
                int[] res = new int[Sound.NUM_FREQUENCY];
                for (int i = 0; i < res.Length; ++i)
                {
                    res[i] = limit;
                }
                return res;
            }
            else
            {
                int[] res = new int[sp.Length];
                for (int i = 0; i < sp.Length; ++i)
                {
                    int read;
                    if (int.TryParse(sp[i], out read))
                    {
                        res[i] = read;
                    }
                    else
                    {
                        res[i] = limit;
                    }
                }
                return res;
            }
        }

        /// <summary>
        /// Each get parses the stored string again and returns a new array, so changing its
        /// elements has no effect until the array is assigned back.
        /// </summary>
        public static int[] SoundUpper
        {
            get
            {
                return getLimits(true);
            }
            set
            {
                setLimits(true, value);
            }
        }

        public static int[] SoundLower
        {
            get
            {
                return getLimits(false);
            }
            set
            {
                setLimits(false, value);
            }
        }

        public static string Port
        {
            get
            {
                return WelviTor.Properties.Settings.Default.Port;
            }
            set
            {
                WelviTor.Properties.Settings.Default.Port = value;
            }
        }

        /// <summary>
        /// Any exception while writing is swallowed, so a failed save goes unnoticed and the values
        /// are lost when the application exits.
        /// </summary>
        public static void Save()
        {
            try
            {
                WelviTor.Properties.Settings.Default.Save();
            }
            catch (System.Exception )
            {
                //probably because files are not expected to be in debug folder
            }
        }
    }
}
