/*
 * Models an editable sequence of 29 segments, each with a duration of 1 to 14 and a speed of 0 to
 * 15, stored in pixel units as a Point whose X is the drawn width and Y the drawn height. Mouse
 * handlers resize the selected segment, and paint draws the segments as a stepped line. The
 * sequence round-trips through an INI file as '#'-separated hex bytes. A worker thread either
 * plays it, pushing each speed to MainView.staticRef and sleeping for the segment's time, or sends
 * its bytes through sequenceWriteFlash; the running flag set before the thread starts decides
 * which. getWidth refreshes lastGTZero, which bounds both playing and writing.
 */
namespace WelviTor
{
    using System;
    using System.Drawing;
    using System.Threading;

    class Sequence
    {
        /// <summary>
        /// X holds duration times pixelsPerTimepart and Y holds speed times pixelsPerSpeedUnit;
        /// both are read back by integer division.
        /// </summary>
        private Point[] sequenceValue;
        private Point mDown;
        
        /// <summary>
        /// With durations clamped to 1..14, a segment is 8 to 112 pixels wide.
        /// </summary>
        private int pixelsPerTimepart = 8;
        private int minDuration = 1;
        private int maxDuration = 14;
        /// <summary>
        /// Left at 0, so speeds run 0..15 and, like durations, fit one hex digit.
        /// </summary>
        private int minSpeed;
        private int maxSpeed = 15;

        private int selectedRect;
        /// <summary>
        /// Read by Worker when it starts: true plays the sequence and false writes it. While
        /// playing, setting it false ends the loop.
        /// </summary>
        private bool running;
        private int sequenceNo;
        private SequenceTabContent sequenceView;

        private int height;
        /// <summary>
        /// Computed as height / 15 with integer division, e.g. a height of 160 gives 10.
        /// getSegmentSpeed divides by it, so h must be at least 15.
        /// </summary>
        private int pixelsPerSpeedUnit;
        /// <summary>
        /// Index of the last segment with a speed above 0, as of the last getWidth call; 0 when no
        /// segment has one.
        /// </summary>
        public int lastGTZero;
        /// <summary>
        /// Multiplier applied to every segment's time, stored in the high nibble of the header
        /// byte.
        /// </summary>
        public int sequenceDuration;
        public Thread workerThread;

        public Sequence(int w, int h, object parent)
        {
            // ein rechteck = ein zeitabschnitt
            // ein zeitabschnitt ist 1-14 zeiteinheiten lang,
            // eine zeiteinheit ist 0,1 sekunden lang

            height = h;
            this.sequenceValue = new Point[29];
            // These calls run before pixelsPerSpeedUnit is set, so both Y clamp bounds are 0 and
            // every segment starts at Y 0 (speed 0), while X clamps up to 8 pixels (duration 1).
            for (int i = 0; i < this.sequenceValue.Length; i++)
            {
                this.setSegmentX(i, 1);
                this.setSegmentY(i, 1);
            }
            this.sequenceView = (SequenceTabContent)parent;
            this.pixelsPerSpeedUnit = height / this.maxSpeed;
            this.sequenceDuration = 1;
        }

        /// <summary>
        /// Returns the drawn width plus 3, matching the border that paint draws at width + 2;
        /// getWidth also refreshes lastGTZero. A file without a seq/data entry leaves the segments
        /// unchanged.
        /// </summary>
        public int loadSequence(string fname)
        {
            IniFileImpl ini = IniFileImpl.Open(fname,
                IniFileImpl.MODE.READ);
            string sequence = ini.GetString("seq", "data");
            if (sequence != null)
            {
                this.convert(sequence);
            }
            
            return getWidth() + 3;

        }

        /// <summary>
        /// Decodes hex bytes joined by '#'. The first byte's high nibble goes to sequenceView as
        /// the sequence duration. Each later byte sets segment j-1, with the low nibble as duration
        /// and the high nibble as speed, e.g. "2a" gives speed 2 and duration 10.
        /// </summary>
        private void  convert(string p)
        {

            // Every segment is reset first, so segments the string omits end as duration 1 (0
            // clamps up) and speed 0.
            for (int i = 0; i < this.sequenceValue.Length; i++)
            {
                this.setSegmentDuration(i, 0);
                this.setSegmentSpeed(i, 0);
            }
            
            
            string[] ss = p.Split('#');
            // The header is parsed outside the try, so a malformed first field throws to the
            // caller.
            byte b = Byte.Parse(ss[0], System.Globalization.NumberStyles.HexNumber);
            this.sequenceView.setSequenceDuration((b >> 4) & 0x0f);
            for (int j = 1; j < ss.Length; j++)
            {
                // The empty field after the trailing '#' that saveSequence writes fails to parse
                // and is only logged here, as is any field beyond the 29th segment.
                try
                {
                    b = Byte.Parse(ss[j], System.Globalization.NumberStyles.HexNumber);
                    int t = b & 0x0f;
                    int sp = (b >> 4) & 0x0f;
                    Console.WriteLine("Part : " + t + " " + sp);
                    setSegmentSpeed(j - 1, sp);
                    setSegmentDuration(j - 1, t);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Error reading inde : " + j + ", reason: " + e.Message);
                }

            }
        }

        public void saveSequence(string fname)
        {
            string toWrite = "";
            // Shifts sequenceDuration into the high nibble, e.g. 3 gives "30"; convert reads it
            // back with >> 4.
            toWrite += ((this.sequenceDuration << 4).ToString("x2")) + "#";
            // All 29 segments are written, not only those up to lastGTZero, each as two hex digits
            // plus '#'.
            for (int i = 0; i < this.sequenceValue.Length; i++)
            {
                toWrite += this.getSegmentByte(i).ToString("x2") + "#";
            }

            // WRITE mode starts empty, so any other sections in an existing file are lost.
            IniFileImpl ini = IniFileImpl.Open(fname,
                IniFileImpl.MODE.WRITE);
            ini.Write("Header", "Info", "DalbetorSeq-Sequenzdatei");
            ini.Write("Header", "erstellt am", DateTime.Now.ToLongDateString());
            ini.Write("seq", "data", toWrite);
            ini.Save();
        }

        public void paint(Graphics graphic, Rectangle clipRect)
        {
            int sequenceLength = this.sequenceValue.Length;

            bool light = false;
            int curX = 0;
            // The baseline sits 2 pixels above the bottom, and each segment's Y is its height
            // above that baseline.
            int corrH = clipRect.Height - 2;
            for (int i = 0; i < sequenceLength; i++)
            {
                int y = this.getSegmentY(i);
                int x = this.getSegmentX(i);

                // Gray divider at each segment's left edge.
                graphic.DrawLine(Pens.DarkGray, curX, 1, curX, corrH);

                Pen toUse;
                if (light)
                {
                    toUse = Pens.Red;
                }
                else
                {
                    toUse = Pens.Black;
                }
                // The segment is a horizontal line at its height, spanning its width, in colors
                // that alternate from one segment to the next.
                graphic.DrawLine(toUse, curX, corrH - y, curX + x, corrH - y);
                light = !light;
                curX += x;

            }

            // Calling getWidth here also recomputes lastGTZero.
            graphic.DrawRectangle(Pens.Black, 0, 0, this.getWidth() + 2, clipRect.Height - 1);
        }

        /// <summary>
        /// Starts a worker in write mode. running is set false before the thread starts so Worker
        /// takes the flash branch, and any previous worker is aborted and joined first so the old
        /// thread has ended before the new one starts.
        /// </summary>
        internal void WriteEEProm(int sequenceNo)
        {
            this.running = false;
            this.sequenceNo = sequenceNo;

            if (this.workerThread != null)
            {
                this.workerThread.Abort();
                this.workerThread.Join();
            }
            this.workerThread = new Thread(new ThreadStart(this.Worker));
            this.workerThread.Start();
            // lastGTZero + 3 counts the bytes sent before the closing 0: the slot byte, the header
            // byte and segments 0 through lastGTZero.
            MainView.staticRef.sequenceWritingFlashProgress(lastGTZero+3);
           
            
        }

        /// <summary>
        /// Thread body whose mode is fixed by running at the moment the thread starts.
        /// </summary>
        public void Worker()
        {
            if (this.running)
            {
                Console.WriteLine("Playing sequence");
                int curPart = 0;
                while (running)
                {

                    if (this.sequenceView != null)
                    {
                        // update speed
                        MainView.staticRef.MainViewSetSpeed(this.getSegmentSpeed(curPart));
                    }

                    // get current part from sequence
                    int seqDur = this.sequenceDuration;

                    // Each segment lasts duration × sequenceDuration × 100 ms, e.g. duration 5
                    // with sequenceDuration 2 sleeps 1000 ms. sequenceDuration is reread for each
                    // segment, so a change applies from the next one.
                    Console.WriteLine("SEQ: " + this.getSegmentSpeed(curPart) + "Dur: " + this.getSegmentDuration(curPart) * seqDur * 100 + " " + curPart);
                    // delay
                    Thread.Sleep(this.getSegmentDuration(curPart) * seqDur * 100);

                    // select next part of sequence
                    if (curPart < this.sequenceValue.Length - 1 && curPart < this.lastGTZero)
                    {
                        curPart++;
                    }
                    else
                    {
                        // After segment lastGTZero, or the last array slot, playback wraps to 0,
                        // so trailing zero-speed segments are not played.
                        curPart = 0;
                    }
                }
            }
            else
            {
                // write it to eeprom
                bool worked = false;
                // The first byte selects the target slot for sequences 1 to 3; any other number
                // fails without sending anything.
                switch (this.sequenceNo)
                {
                    case 1:
                        worked = MainView.staticRef.sequenceWriteFlash(170);
                        break;

                    case 2:
                        worked = MainView.staticRef.sequenceWriteFlash(171);
                        break;

                    case 3:
                        worked = MainView.staticRef.sequenceWriteFlash(172);
                        break;
                    default:
                        worked = false;
                        break;
                }

                // Every send is followed by a 40 ms pause, and any failure closes the wait display
                // and ends the thread.
                Thread.Sleep(40);
                if (!worked)
                {
                    MainView.staticRef.sequenceCloseWritingFlashWait();
                    return;
                }

                // Header byte with sequenceDuration's low nibble on top and 1 below, e.g. 3 gives
                // 0x31.
                byte timePart = (byte)((this.sequenceDuration & 0x0f) << 4 | 1);
                worked = MainView.staticRef.sequenceWriteFlash(timePart);

                Thread.Sleep(40);
                if (!worked)
                {
                    MainView.staticRef.sequenceCloseWritingFlashWait();
                    return;
                }

                // Only segments 0 through lastGTZero are sent, each as the byte getSegmentByte
                // builds.
                for (int i = 0; i < this.sequenceValue.Length; i++)
                {
                    if (i > this.lastGTZero)
                        break;
                    MainView.staticRef.incrementProgress();
                    worked = MainView.staticRef.sequenceWriteFlash(this.getSegmentByte(i));
                    Thread.Sleep(40);
                    if (!worked)
                    {
                        MainView.staticRef.sequenceCloseWritingFlashWait();
                        return;
                    }
               }
                // A 0 byte ends the transfer, and then the wait display closes.
                worked = MainView.staticRef.sequenceWriteFlash(0);
                MainView.staticRef.sequenceCloseWritingFlashWait();
            }
        }
        /// <summary>
        /// Maps a horizontal pixel to the segment covering it by summing widths. With widths 8, 16,
        /// 8 and x 20, 8 is not above 20 but 24 is, so the result is index 1. An x at or past the
        /// total width gives -1, and a negative x gives 0.
        /// </summary>
        private int getIndexAt(int x)
        {
            int sequenceLength = this.sequenceValue.Length;
            int len = 0;
            for (int i = 0; i < sequenceLength; i++)
            {
                int segmentWidth = this.getSegmentX(i);
                if (len + segmentWidth > x)
                {
                    return i;
                }
                len += segmentWidth;
            }
            return -1;

        }

        private int getSegmentY(int index)
        {
            return this.sequenceValue[index].Y;
        }

        /// <summary>
        /// Clamps a pixel height to minSpeed..maxSpeed units. Heights between speed steps are kept,
        /// and getSegmentSpeed rounds them down.
        /// </summary>
        private void setSegmentY(int index, int y)
        {

            Point toChange = this.sequenceValue[index];

            if (y < this.minSpeed * this.pixelsPerSpeedUnit)
            {
                y = this.minSpeed * this.pixelsPerSpeedUnit;
            }
            if (y > this.maxSpeed * this.pixelsPerSpeedUnit)
            {
                y = this.maxSpeed * this.pixelsPerSpeedUnit;
            }
            toChange.Y = y;
            this.sequenceValue[index] = toChange;
        }

        private int getSegmentSpeed(int index)
        {
            // Integer division rounds down, e.g. 47 pixels at 10 per unit is speed 4.
            return this.sequenceValue[index].Y / this.pixelsPerSpeedUnit;
        }

        private void setSegmentSpeed(int index, int speed)
        {
            if (speed < this.minSpeed)
            {
                speed = this.minSpeed;
            }
            if (speed > this.maxSpeed)
            {
                speed = this.maxSpeed;
            }
            Point toChange = this.sequenceValue[index];
            toChange.Y = speed * this.pixelsPerSpeedUnit;
            this.sequenceValue[index] = toChange;
        }

        private int getSegmentX(int index)
        {
            return this.sequenceValue[index].X;
        }

        /// <summary>
        /// Clamps the width to 8..112 pixels. Widths between steps are kept, and getSegmentDuration
        /// rounds them down, e.g. 45 pixels is duration 5.
        /// </summary>
        private void setSegmentX(int index, int x)
        {

            if (x < this.minDuration * this.pixelsPerTimepart)
            {
                x = this.minDuration * this.pixelsPerTimepart;
            }
            if (x > this.maxDuration * this.pixelsPerTimepart)
            {
                x = this.maxDuration * this.pixelsPerTimepart;
            }
            Point toChange = this.sequenceValue[index];
            toChange.X = x;
            this.sequenceValue[index] = toChange;

        }

        private byte getSegmentByte(int i)
        {
            int speed = this.getSegmentSpeed(i);
            int dur = this.getSegmentDuration(i);

            Console.WriteLine("Got a byte at " + i + " with speed " + speed + " and duration " + dur);
            // Speed goes in the high nibble and duration in the low, e.g. speed 12 and duration 3
            // give 0xC3; convert decodes the same layout.
            return (byte)((dur & 0x0f) | ((speed & 0x0f) << 4));

        }

        private int getSegmentDuration(int index)
        {
            return this.sequenceValue[index].X / this.pixelsPerTimepart;
        }

        private void setSegmentDuration(int index, int duration)
        {
            if (duration < this.minDuration)
            {
                duration = this.minDuration;
            }
            if (duration > this.maxDuration)
            {
                duration = this.maxDuration;
            }
            Point toChange = this.sequenceValue[index];
            toChange.X = duration * this.pixelsPerTimepart;
            this.sequenceValue[index] = toChange;
        }

        /// <summary>
        /// A press outside every segment keeps the previous selection.
        /// </summary>
        internal void mouseDown(int xm, int y)
        {
            int index = this.getIndexAt(xm);
            if (index >= 0 && index < sequenceValue.Length) 
            {
                this.selectedRect = index;
                this.mDown = new Point(xm, y);
            }
            Console.WriteLine("mdown: " + xm + "sel: " + selectedRect);
        }

        internal void mouseUp()
        {
            this.selectedRect = -1;
        }
        
        /// <summary>
        /// Each drag step widens the selected segment on rightward movement and raises it on upward
        /// movement, since paint draws at baseline minus Y. For example, moving from (100,50) to
        /// (110,45) adds 10 to X and 5 to Y before clamping. mDown is then moved so the next call
        /// applies only the new delta.
        /// </summary>
        internal int mouseMove(int x, int y)
        {
            if (selectedRect >= 0 && selectedRect < sequenceValue.Length)
            {
                int diffX = this.mDown.X - x;
                int diffY = this.mDown.Y - y;

                int xs = getSegmentX(selectedRect);
                xs -= diffX;
                setSegmentX(selectedRect, xs);

                int ys = getSegmentY(selectedRect);
                ys += diffY;
                setSegmentY(selectedRect, ys);

                this.mDown = new System.Drawing.Point(x, y);
            }
            // Returns the new drawn width plus 3, as loadSequence does.
            return getWidth() + 3;
        }

        /// <summary>
        /// Sums segment widths in pixels. As a side effect, it records the last segment with a
        /// speed above 0 in lastGTZero, which the worker uses to bound playing and writing.
        /// </summary>
        public int getWidth()
        {
            int sequenceLength = this.sequenceValue.Length;
            int width = 0;
            this.lastGTZero = 0;
            for (int i = 0; i < sequenceLength; i++)
            {
                int segmentWidth = this.getSegmentX(i);
                width += segmentWidth;

                int speedOfPart = this.getSegmentSpeed(i);
                if (speedOfPart > 0)
                {
                    this.lastGTZero = i;
                }
            }
            return width;
        }

        /// <summary>
        /// running is cleared while the old worker is aborted and joined, then set true so the new
        /// thread takes the play branch.
        /// </summary>
        public virtual void playIntervall()
        {
            this.running = false;

            if (this.workerThread != null)
            {
                this.workerThread.Abort();
                this.workerThread.Join();
            }
            this.running = true;

            this.workerThread = new Thread(new ThreadStart(this.Worker));
            this.workerThread.Start();
        }

        /// <summary>
        /// Ends playing or writing; a new worker starts only through playIntervall or WriteEEProm.
        /// </summary>
        public void stop()
        {
            this.running = false;
            if (this.workerThread != null)
            {
                this.workerThread.Abort();
                this.workerThread.Join();
            }

        }
    }

}
