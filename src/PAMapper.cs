/*
 * Pairs an audio device index with its display name; ToString returns the name, so list controls
 * show it, and GetID returns the index.
 */
using System.Windows.Forms;

namespace WelviTor
{
    public class PAMapper
    {
        private int paID;
        private string name;

        public PAMapper()
        {
        }

        public PAMapper(string name, int device)
        {
            this.name = name;
            this.paID = device;
        }

        public int GetID()
        {
            return paID;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
