/*
 * Drives a parallel port through Out32 from inpout32.dll, writing the speed as a data value to a
 * port address picked from the name. available() probes once by writing 0 to address 888 and
 * stores the outcome in the static isAvailable. Every instance's valid() reports that flag, so it
 * stays false until available() has run.
 */
using System;
using System.Runtime.InteropServices;


namespace WelviTor
{
    public class LPT : Connector
    {
        [DllImport("inpout32.dll", EntryPoint = "Out32")]
        public static extern short Out32(short portaddr, short datum);

        private short port;

        private static bool isAvailable;

        public LPT(String name) : base(name)
        {
            // "LPT1" maps to 888, and any other name maps to 632.
            if (name.Equals("LPT1")) port = 888;
            else port=632;
        }

        public override int getConnType()
        {
            return Connector.TYPE_LPT;
        }

        public override bool valid()
        {
            return isAvailable;
        }

        public override bool setSpeed(int speed)
        {
            // The previous speed, held so the catch block can put the stored value back.
            int sent = getSpeed();
            // Nothing is written when the base reports the same speed as before.
            if (base.setSpeed(speed))
            {
                try
                {
                    Out32(port, (short)speed);
                    return true;
                }
                catch (Exception e)
                {
                    System.Console.WriteLine("Could not set speed " + speed + " : " + e.Message);
                    // The port still has the old value, so asking for this speed again retries it.
                    base.setSpeed(sent);
                    return false;
                }

                
            }
            else {
                return false;
            }
        }

        public override void Close()
        {
            // Writes 0 to the port without updating the stored speed.
            Out32(port, 0);
        }

        internal static bool available() {
            try
            {
                // Only a DllNotFoundException counts as unavailable. Any other exception from the
                // probe is logged and the port is still marked available.
                Out32(888, 0);
            }
            catch (DllNotFoundException e) {
                isAvailable = false;
                System.Console.WriteLine("Inpout32 not supported: "+e.Message);
                return false;
            }
            catch (Exception e)
            {
                System.Console.WriteLine("Inpout32 may be supported, got an error: " + e.Message);
            }
            isAvailable = true;
            return true;
        }
    }
}
