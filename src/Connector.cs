/*
 * Base class for a device connection whose defaults report no capability: ident, valid,
 * IsDetected, writeFlash and supportsFlashing return false, Read returns "N/A", and Write and
 * Close do nothing. Subclasses override these and report their kind through getConnType. The class
 * only stores the speed, and subclasses call the base setSpeed to learn whether the value changed
 * before they send it.
 */
using System;
using System.IO.Ports;
namespace WelviTor
{
    public class Connector
    {
        /// <summary>
        /// Kind codes returned by getConnType: LPT returns TYPE_LPT, SerialConnector returns
        /// TYPE_SERIAL, and the base returns TYPE_UNKNOWN.
        /// </summary>
        public static int TYPE_UNKNOWN = 0;
        public static int TYPE_SERIAL = 1;
        public static int TYPE_LPT = 2;
        public static int TYPE_DUMMY = 3;
        public static int START_FLASH = -10;
        public static int STOP_FLASH = -20;

        private String name;
        /// <summary>
        /// Last speed accepted by setSpeed, starting at 0.
        /// </summary>
        private int speed = 0;
        public virtual int getSpeed()
        {
            return speed;
        }
        public Connector()
        {

        }
        public Connector(String name)
        {
            this.name = name;
        }
        public virtual bool writeFlash(byte value)
        {
            return false;
        }

        /// <summary>
        /// Returns true only on a change. For example, with 5 stored, setSpeed(5) returns false and
        /// stores nothing, and setSpeed(7) stores 7 and returns true.
        /// </summary>
        public virtual bool setSpeed(int speed)
        {
            if (this.speed != speed)
            {

                this.speed = speed;
                return true;
               
            }
            else
            {
                return false;
            }
        }



        public bool stop()
        {
           return true;
        }

        public virtual int getConnType() 
        {
            return Connector.TYPE_UNKNOWN;
        }

        public virtual void Close()
        {

        }

        public virtual bool supportsFlashing()
        {
            return false;
        }

        public virtual bool ident() {
            return false;
        }

        public virtual bool valid() {
            return false;
        }

        public override string ToString() {
            // Null when the parameterless constructor was used.
            return name;
        }

        public virtual bool IsDetected()
        {
            return false;
        }

        internal string ToShortString()
        {
            return name;
        }

        public virtual string Read(char p)
        {
            return "N/A";
        }

        public virtual void Write(string p)
        {
            
        }


    }
}
