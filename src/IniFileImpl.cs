/*
 * Reads and writes a simple INI format kept in memory as a list of sections, each a list of
 * name/value entries in file order. Open in READ mode parses the whole file at once. In WRITE mode
 * it starts empty, so a later Save replaces the file with only what Write added. GetString and
 * Write find sections and keys by exact, case-sensitive comparison. Save writes everything back in
 * stored order as "[name]" and "name=content" lines.
 */
namespace WelviTor
{
    using System;
    using System.Collections;
    using System.IO;

    internal class IniFileImpl
    {
        public enum MODE { READ, WRITE };
        /// <summary>
        /// Kept from Open so that Save writes back to the same path.
        /// </summary>
        private string filename;

        public static IniFileImpl Open(string fname, IniFileImpl.MODE mode)
        {
            IniFileImpl result = new IniFileImpl();
            result.filename = fname;
            if (mode == IniFileImpl.MODE.READ)
            {
                result.Read(fname);
            }
            return result;
        }

        private void Read(string fname)
        {
            StreamReader inputFile = new StreamReader(fname);
            try
            {
                string read = inputFile.ReadLine();
                // An empty file gives no first line.
                read = read?.Trim();
                // A null line is the end of the file, so a section header on the file's final
                // line is parsed too.
                while (read != null)
                {
                    // Lines before the first header are skipped. section.read consumes lines up to
                    // the next header and returns that header line, or null at the end, so the
                    // loop does not read another line after a section.
                    if (read.StartsWith("["))
                    {
                        IniFileSection section = new IniFileSection();
                        read = section.read(read, inputFile);
                        this.sections.Add(section);
                    }
                    else
                    {
                        read = inputFile.ReadLine();
                    }
                    if (read != null)
                    {
                        read = read.Trim();
                    }
                }
            }
            finally
            {
                inputFile.Close();
            }
        }

        /// <summary>
        /// IniFileSection objects in file order, followed by any that Write created.
        /// </summary>
        private ArrayList sections = new ArrayList();

        internal string GetString(string section, string key)
        {
            int sectionSize = this.sections.Count;

            for (int i = 0; i < sectionSize; i++)
            {
                IniFileSection nextSection = (IniFileSection)this.sections[i];
                // Only the first section with a matching name is searched, so a key missing there
                // gives null even if a later section of the same name holds it.
                if (nextSection.sectionName.Equals(section))
                {
                    return nextSection.GetString(key);
                }
            }
            return null;
        }

        internal void Save()
        {
            // Constructing a StreamWriter from a path replaces any existing file content.
            StreamWriter outputStream = new StreamWriter(this.filename);

            int sectionSize = this.sections.Count;

            for (int i = 0; i < sectionSize; i++)
            {
                IniFileSection nextSection = (IniFileSection)this.sections[i];
                nextSection.Save(outputStream);
            }
            outputStream.Close();
        }

        internal void Write(string section, string key, string value)
        {
            bool written = false;

            int sectionSize = this.sections.Count;

            for (int i = 0; i < sectionSize; i++)
            {
                IniFileSection nextSection = (IniFileSection)this.sections[i];
                // Every section with this name gets the value, not just the first.
                if (nextSection.sectionName.Equals(section))
                {
                    nextSection.Write(key, value);
                    written = true;
                }
            }

            // With no matching section, a new one is appended and is saved last.
            if (!written)
            {
                IniFileSection newSection = new IniFileSection();
                newSection.sectionName = section;
                this.sections.Add(newSection);
                newSection.Write(key, value);
            }
        }
    }

    class IniFileSection
    {
        private ArrayList data = new ArrayList();
        /// <summary>
        /// Trimmed from both ends of the header line, so "[ seq ]" yields "seq".
        /// </summary>
        public static char[] trimSection = new char[] { '[', ']', ' ', '\t' };
        public string sectionName;

        /// <summary>
        /// Fills this section from the lines after its header. Returns the trimmed next header
        /// line, or null once the stream ends, so the caller can start the next section with it.
        /// </summary>
        public string read(String nameLine, StreamReader reader)
        {
            this.sectionName = nameLine.Trim(IniFileSection.trimSection);
            while (!reader.EndOfStream)
            {
                String data = reader.ReadLine();
                if (data != null)
                {
                    data = data.Trim();
                    // A line that starts with '[' after trimming ends the section.
                    if (data.StartsWith("["))
                    {
                        return data;
                    }
                    // Every other line, including comment-like ones, becomes an entry, and Save
                    // writes each back as name=content.
                    IniFileData parsedData = IniFileData.read(data);
                    if (parsedData != null)
                    {
                        this.data.Add(parsedData);
                    }
                }
                else
                {
                    return null;
                }
            }
            return null;
        }

        internal string GetString(string key)
        {
            int size = this.data.Count;
            for (int i = 0; i < size; i++)
            {
                IniFileData d = (IniFileData)this.data[i];
                // The first matching key wins; null when the key is absent.
                if (d.dataName.Equals(key))
                {
                    return d.content;
                }
            }
            return null;
        }

        internal void Write(string key, string value)
        {
            bool written = false;

            int size = this.data.Count;
            for (int i = 0; i < size; i++)
            {
                IniFileData d = (IniFileData)this.data[i];
                // All entries with this key are overwritten.
                if (d.dataName.Equals(key))
                {
                    d.content = value;
                    written = true;
                }
            }

            // New keys go to the end of the section.
            if (!written)
            {
                IniFileData d = new IniFileData();
                d.dataName = key;
                d.content = value;
                this.data.Add(d);
            }

        }

        internal void Save(StreamWriter wr)
        {
            wr.WriteLine("[" + sectionName + "]");
            int size = this.data.Count;
            for (int i = 0; i < size; i++)
            {
                IniFileData d = (IniFileData)this.data[i];
                wr.WriteLine(d.dataName + "=" + d.content);
            }
        }
    }
    class IniFileData
    {
        public string dataName;
        public string content;

        public static IniFileData read(String line)
        {
            // The name ends at the first '='; the value is the rest of the line and may contain '='.
            // Blank lines become entries with an empty name.
            string[] splitLine = line.Split(new char[] { '=' }, 2);
            if (splitLine != null && splitLine.Length > 0)
            {
                IniFileData dataLine = new IniFileData();
                // The line was trimmed only at its ends, so spaces around '=' stay: "key = v"
                // gives name "key " and content " v", which GetString("key") will not match.
                dataLine.dataName = splitLine[0];
                if (splitLine.Length > 1)
                {
                    dataLine.content = splitLine[1];
                }
                else
                {
                    // A line without '=' keeps its whole text as the name, e.g. "flag" gives name
                    // "flag" and empty content.
                    dataLine.content = "";
                }
                return dataLine;
            }
            return null;
        }
    }
}
