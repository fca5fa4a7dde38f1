/*
 * Talks to the device over a serial port at 9600 baud, 8N1, with 250 ms timeouts. The constructor
 * opens the port, waits 500 ms and runs ident. Any failure there sets disabled, after which valid,
 * ident, IsDetected, setSpeed, Read and Write refuse to act. Commands are single bytes: a speed is
 * sent as speed+96 (0 as 112), 'A' asks for identification, and flash bytes go out unchanged.
 * Write sends text one character at a time followed by a newline. Most calls reopen a closed port
 * first, and Close sends speed 0 before closing.
 */
using System;
using System.IO.Ports;
using System.Threading;

namespace WelviTor
{
    public class SerialConnector : Connector
    {
        /// <summary>
        /// Null when the parameterless constructor was used, which is why Close checks it.
        /// </summary>
        private SerialPort sPort;
        private bool disabled;
        private bool detected;

        public SerialConnector()
        {
          
        }

        public SerialConnector(String name) : base(name)
        {
            System.Console.WriteLine("creating serial " + name);
            sPort = new SerialPort(name, 9600, Parity.None, 8, StopBits.One);

            sPort.ReadTimeout = 250;
            sPort.WriteTimeout = 250;
            sPort.ReadBufferSize = 10;
            sPort.WriteBufferSize = 10;

            try
            {
                sPort.Open();
                // A 500 ms pause follows each open before the first exchange. ident, writeFlash
                // and reopen do the same, but setSpeed opens without it.
                Thread.Sleep(500);
                ident();
            
            }            
            catch (Exception)
            {
                // disabled is never cleared afterwards.
                disabled = true;
                Close();
            }

        }

        /// <summary>
        /// The finalizer also sends speed 0 if the port is still open.
        /// </summary>
        ~SerialConnector()
        {
            Close();
        }

        public override bool valid()
        {
            return !disabled;
        }

        public override bool writeFlash(byte value) {
            try
            {
                // The return value is true whenever no exception occurs, even if the port stayed
                // closed and nothing was written. This method does not check disabled.
                if (!sPort.IsOpen)
                {
                    sPort.Open();
                    Thread.Sleep(500);
                }

                if (sPort.IsOpen)
                {
                    System.Console.WriteLine("writing flash: " + value);
                    sPort.Write(new byte[] { value }, 0, 1);
                }
                return true;
            }
            catch (Exception e)
            {
                System.Console.WriteLine("Error writing flash: " + e.Message);
                return false;
            }
        }

        public override void Write(string value) {
            if (!reopen()) return;
            char[] c = value.ToCharArray();
            // Each character is written on its own with a 50 ms gap. For example, "abc" takes
            // about 150 ms before the newline.
            for (int i = 0; i < c.Length; i++) {
                sPort.Write(c,i,1);
                Thread.Sleep(50);
            }
            sPort.Write("\n");
        }

        /// <summary>
        /// Sends the key as one byte (its low 8 bits), waits 250 ms, then drains whatever has
        /// arrived, pausing 125 ms per byte so late bytes are still collected. A closed port is
        /// reopened first. The result is empty if the port cannot be opened or no reply came.
        /// </summary>
        public override string Read(char key)
        {
            string result = "";
            if (reopen())
            {
                Thread.Sleep(60);
                sPort.Write(new byte[] { (byte)key }, 0, 1);
                Thread.Sleep(250);
                byte[] buffer = new byte[1];
                
                // A timeout on one byte is ignored, and the loop keeps going while bytes remain.
                while (sPort.BytesToRead>0)
                {
                    try
                    {
                        sPort.Read(buffer, 0, 1);
                        result += (char)buffer[0];
                    }
                    catch (TimeoutException) {

                    }
                    Thread.Sleep(125);
                }
                Thread.Sleep(60);
                

            }
            return result;
        }



        /// <summary>
        /// Opens a closed port as ident, setSpeed and writeFlash do. False if the connector is
        /// disabled or the port cannot be opened.
        /// </summary>
        private bool reopen()
        {
            if (disabled) return false;
            try
            {
                if (!sPort.IsOpen)
                {
                    sPort.Open();
                    Thread.Sleep(500);
                }
            }
            catch (Exception e)
            {
                System.Console.WriteLine("Could not open port " + e.Message);
            }
            return sPort.IsOpen;
        }

        public override bool ident()
        {
            if (disabled) return false;
            // Detection is cached. Once the device answers "DalbeTor" to 'A', later calls return true
            // without using the port.
            if (detected) return true;
            try {
                if (!sPort.IsOpen)
                {
                    sPort.Open();
                    Thread.Sleep(500);
                }

                if (sPort.IsOpen)
                {
                  string val =  this.Read('A');
                  // The comparison is exact, so any extra character, such as a trailing newline,
                  // leaves detected false.
                  if (val.Equals("DalbeTor"))
                  {
                     detected=true;
                  }
                }

                return detected;
               
            } catch(Exception e){
                // The port is closed, after speed 0 is sent, but disabled is not set, so a later
                // call can try again.
                Close();
                System.Console.WriteLine("Could not get ident "+e.Message);
                return false;
            }
        }

        public override bool IsDetected()
        {
            if (disabled) return false;
            return detected;
        }

        public override bool setSpeed(int speed)
        {
            // The base stores the new speed before the disabled check, so a disabled connector
            // still records it. Repeating the current speed sends nothing.
            if (base.setSpeed(speed)) {
               if (disabled) return false;
                try
                {
                    if (!sPort.IsOpen)
                    {
                         sPort.Open();

                    }

                    if (sPort.IsOpen)
                    {
                        // For example, speed 5 becomes byte 101 and speed 0 becomes 112 instead of
                        // 96. The byte cast keeps the low 8 bits, so speed 200 gives 296 and then
                        // 40.
                        byte newSpeed = (byte)(speed+96);
                        if (speed == 0) newSpeed = 112;
                        sPort.Write(new byte[] { newSpeed }, 0, 1);
                    }

                    return true;
                }
                catch (Exception e)
                {
                    System.Console.WriteLine("Could not set speed " + speed + " : " + e.Message);
                    return false;
                }
                }
            else {
                return false;
            }

            
        }

        public override void Close()
        {
         if (sPort != null) {
             System.Console.WriteLine("CLosing "+this.ToString());
                if (sPort.IsOpen) {
                    // Sends 112 only if the stored speed was not already 0, because the base check
                    // filters out an unchanged value.
                    setSpeed(0);
                    try
                    {
                        sPort.Close();
                    } catch { 
                    
                    }
                }
            }
        }

        public override int getConnType()
        {
            return Connector.TYPE_SERIAL;
        }

        public override bool supportsFlashing()
        {
            // Returns true whether or not the device was detected.
            return true;
        }




    }
}
