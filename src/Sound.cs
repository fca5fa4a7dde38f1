/*
 * Captures sound from an input device through PortAudio, runs an FFT over each block of 1024
 * frames, turns 18 chosen frequencies into bar levels, and converts how high those bars reach
 * between per-band low and high limits into a vibration speed from 0 to 15 for MainView. The
 * PortAudio callback copies each raw block into samples; a threading Timer then calls
 * TimerCallback every 10 ms, which runs ReadData (decode, FFT, peak-hold levels), lets the levels
 * fall off, computes the speed and redraws through Refresh into an off-screen bitmap. Mouse
 * handlers drag the red and green markers, editing selectorLimitHigh and selectorLimitLow and
 * writing them to StoredSettings. initSounds or SetWaveFormat must run before Start, which depends
 * on paDevice and deviceNo.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace WelviTor
{
    class Sound
    {
        /// <summary>
        /// Frames per PortAudio buffer and FFT length; callback blocks of any other size are
        /// ignored, and the bin index scales with this value.
        /// </summary>
        static int SAMPLES = 1024;
        /// <summary>
        /// Must match the length of METER_FREQUENCY and of both limit arrays, since all are indexed
        /// by the same band number.
        /// </summary>
        public const int NUM_FREQUENCY = 18;
        /// <summary>
        /// Pixel margins used both for drawing and for mouse hit testing in MouseDown and
        /// MouseMove, so these must stay in step.
        /// </summary>
        const int DRAW_X_OFF = 15;
        const int DRAW_Y_OFF = 7;
        public const int SOUND_UPPER_DEFAULT = 70;
        public const int SOUND_LOWER_DEFAULT = 50;

        #region Init
        private SoundTabContent parent;
        private Rectangle dest = new Rectangle();

        private int barHeight;
        private int barWidth;
        private int drawWidth;

        /// <summary>
        /// Frequencies in Hz, one per band; each one reads a single FFT bin, e.g. 1000 Hz at a
        /// 44100 Hz rate gives bin 1000*1024/44100 = 23.
        /// </summary>
        private int[] METER_FREQUENCY = { 30, 60, 80, 90, 100, 150, 200, 330, 480, 660, 880, 1000, 1500, 2000, 3000, 5000, 8000, 12000 };

        /// <summary>
        /// Loads the bitmaps, sizes the off-screen buffer to the background, allocates the FFT
        /// arrays, reads sensitivity and the vibration cap from the parent, and initializes
        /// PortAudio.
        /// </summary>
        public Sound(SoundTabContent parent)
        {
            this.parent = parent;

           backgroundBmp = global::WelviTor.Properties.Resources.BG;
           bar = global::WelviTor.Properties.Resources.Balken;
           trackRed = global::WelviTor.Properties.Resources.Schieber_rot;
           trackGreen = global::WelviTor.Properties.Resources.Schieber_gruen;

            offScreenBmp = new Bitmap(backgroundBmp.Width, backgroundBmp.Height);
            // The width shared out among the 18 bands in Refresh and in the mouse hit test.
            drawWidth = backgroundBmp.Width - 20;
            offScreenDC = Graphics.FromImage(offScreenBmp);
            
            barHeight = bar.Height;
            barWidth = bar.Width;

            realIn = new double[SAMPLES];
            realOut = new double[SAMPLES];
            imagOut = new double[SAMPLES];
            amplOut = new double[SAMPLES];
            meter = new int[NUM_FREQUENCY];

            sensitivity = parent.soundGetSensitivity();
            maxVib = parent.soundGetMaxVib();

            // Paired with Pa_Terminate in the finalizer.
            Console.WriteLine("PAINIT:" + PaWrapper.Pa_Initialize());
        }

        /// <summary>
        /// Runs on the finalizer thread whenever the object is collected.
        /// </summary>
        ~Sound()
        {
            PaWrapper.Pa_Terminate();
        }

        /// <summary>
        /// Lists only devices with input channels and preselects the default input by its position
        /// in that filtered list. Example: devices 0 (output only), 1, 2 (default) and 3 give
        /// PAList [1, 2, 3]; realDevice counts device 1 only and ends at 1, which selects device 2.
        /// </summary>
        public void initSounds()
        {

            int count = PaWrapper.Pa_GetDeviceCount();

            List<PAMapper> PAList = new List<PAMapper>();


            int realDevice = 0;

            int paDefaultDevice = PaWrapper.Pa_GetDefaultInputDevice();
            bool foundDefault = false;

            for (int i = 0; i < count; i++)
            {
                
                PaWrapper.PaDeviceInfo pdi = PaWrapper.Pa_GetDeviceInfo(i);
                Console.WriteLine("Device: " + pdi.name);

                if(pdi.maxInputChannels > 0)
                {
                    PAList.Add(new PAMapper(pdi.name, i));
                    if(i == paDefaultDevice)
                    {
                        foundDefault = true;
                    }
                    // Counts only inputs listed before the default is met, so this ends as the
                    // default's index in PAList.
                    if(!foundDefault)
                    {
                        realDevice++;
                    }
                }
            }

            // With no input devices nothing is offered to the parent and no device is selected.
            if (PAList.Count == 0)
                return;
            // If the default input was not among the listed devices, the first entry is used.
            if (!foundDefault)
                realDevice = 0;

            parent.setSoundFormatsSupported(PAList, realDevice);

            SetWaveFormat(PAList[realDevice]);
        }

        /// <summary>
        /// Switching devices while capturing stops, reconfigures and restarts; wasActive is read
        /// before stop because stop clears the timer that IsActive checks.
        /// </summary>
        public void SetWaveFormat(PAMapper map)
        {
            bool wasActive = IsActive;
            if (wasActive)
            {
                stop();
            }

            deviceNo = map.GetID();
            paDevice = PaWrapper.Pa_GetDeviceInfo(deviceNo);

            sampleBits = 16; //init 16
            // Bytes per frame across all channels, e.g. stereo 16-bit gives 4, so samples holds
            // 1024*4 = 4096 bytes, exactly one callback block.
            nBlockAlign = paDevice.maxInputChannels * (sampleBits / 8);
            samples = new byte[SAMPLES * nBlockAlign];


            if (wasActive)
            {
                Start();
            }

        }


        #endregion

        #region Methods
        /// <summary>
        /// Calls stop first so a repeated Start closes the previous stream; the stream opened here
        /// is input-only (outParamPtr stays zero), 16-bit, at the device's default rate and low
        /// input latency, with SAMPLES frames per buffer.
        /// </summary>
        public void Start()
        {
            stop();

            try
            {
                stream = new IntPtr();
                IntPtr userdata = new IntPtr(0);


                PaWrapper.PaStreamParameters inPara = new PaWrapper.PaStreamParameters();
                inPara.channelCount = paDevice.maxInputChannels;
                inPara.device = deviceNo;
                inPara.sampleFormat =  PaWrapper.PaSampleFormat.paInt16;
                inPara.suggestedLatency = paDevice.defaultLowInputLatency;

                Console.WriteLine("input " + inPara.ToString());

                // Unmanaged copy of the parameters, owned until stop frees it.
                inParamPtr = Marshal.AllocHGlobal(Marshal.SizeOf(inPara));
                Marshal.StructureToPtr(inPara, inParamPtr, false);

                // Kept in a field so the garbage collector keeps the delegate alive while native
                // code holds the callback pointer; stop clears it only after the stream is closed.
                streamCallBackDelegate = new PaWrapper.PaStreamCallbackDelegate(myPaStreamCallback);

                int error = PaWrapper.Pa_OpenStream(out stream, inParamPtr, outParamPtr,
                    paDevice.defaultSampleRate, (uint)SAMPLES, PaWrapper.PaStreamFlags.paNoFlag, streamCallBackDelegate, userdata);

                Console.WriteLine("Err " + PaWrapper.Pa_GetErrorText(error));
                if (error != 0)
                    throw new InvalidOperationException(PaWrapper.Pa_GetErrorText(error));

                PaWrapper.Pa_StartStream(stream);

                delay = 10;
                StartAnimation();
            }
            catch
            {
                // Releases whatever was opened before the failure, then passes the exception on to
                // the caller.
                stop();
                throw;
            }
        }

        /// <summary>
        /// Can be called repeatedly, since each resource is checked and reset to null or zero.
        /// Exceptions are logged rather than thrown, so Start's catch path still reaches its
        /// rethrow.
        /// </summary>
        public void stop()
        {
            
            try
            {
                if (animationTimer != null)
                {
                    animationTimer.Dispose();
                    animationTimer = null;
                }

                if (stream != IntPtr.Zero)
                {

                    int error = PaWrapper.Pa_StopStream(stream);
                    Console.WriteLine("Stop: " + PaWrapper.Pa_GetErrorText(error));

                    // The first call plus at most nine retries, 20 ms apart; the stream is closed
                    // afterwards whether or not stopping succeeded.
                    for (int tries = 1; error != 0 && tries < 10; tries++)
                    {
                        System.Threading.Thread.Sleep(20);
                        error = PaWrapper.Pa_StopStream(stream);
                        Console.WriteLine("Stop: " + PaWrapper.Pa_GetErrorText(error));
                    }

                    PaWrapper.Pa_CloseStream(stream);
                }

                stream = IntPtr.Zero;

                if (inParamPtr != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(inParamPtr);
                }
                inParamPtr = IntPtr.Zero;
            }
            catch (Exception e)
            {
                Console.WriteLine("Can't stop " + e.ToString());
            }
        
            streamCallBackDelegate = null;


        }

        #endregion

        #region Draw

        /// <summary>
        /// Both the timer thread and MouseMove can call this; the refreshing flag, checked again
        /// under the lock on offScreenBmp, makes an overlapping call return without drawing. Each
        /// band gets gray guide lines, the bar image, a black line at the level, a red marker at
        /// the high limit and a green one at the low limit, and the finished bitmap is copied to
        /// drawDest.
        /// </summary>
        public void Refresh(Graphics drawDest)
        {
            if (refreshing)
            {
                Console.WriteLine("DRAWING DOUP");
                return;
            }

            if (drawDest == null)
            {
                return;
            }

            lock (offScreenBmp)
            {
                if (refreshing)
                {
                    Console.WriteLine("DRAWING DOUP");
                    return;
                }
                refreshing = true;
            }

            try
            {
                // For example, drawWidth 360 gives 20 px per band, so band 3 starts at x = 3*20 +
                // 15 = 75.
                int METER_DRAW_WIDTH = drawWidth / NUM_FREQUENCY;

                offScreenDC.DrawImage(
                 backgroundBmp, 0, 0);

                // The marker is raised by half its height so that its centre, not its top, sits on
                // the limit value.
                int vibHeight = barHeight + DRAW_Y_OFF - (trackRed.Height / 2); // y of the 0vib line - so

                for (int i = 0; i < NUM_FREQUENCY; i++)
                {
                    int barLength = meterDataCopy[i];  
                 
                    int paintPosX = i * METER_DRAW_WIDTH + DRAW_X_OFF;

                    int baseline = barHeight + DRAW_Y_OFF;
                    int top = baseline - barLength;

                    dest.Location = new Point(paintPosX, top);
                    dest.Height = barLength;
                    dest.Width = barWidth;

                    if (dest.Height >= 0 && dest.Width >= 0)
                    {
                        offScreenDC.DrawLine(Pens.Gray, paintPosX, baseline-DRAW_Y_OFF, paintPosX, 10);
                        offScreenDC.DrawLine(Pens.Gray, paintPosX + trackRed.Width -1 , baseline - DRAW_Y_OFF, paintPosX + trackRed.Width -1, 10);

                        // Takes the bottom barLength rows of the bar image, so the bar grows up
                        // from the baseline; with barHeight 100 and level 30, rows 70 to 99 are
                        // drawn.
                        offScreenDC.
                            DrawImage(bar, dest, 0, (barHeight - barLength), bar.Width, barLength, GraphicsUnit.Pixel, null);

                        //limits
                        offScreenDC.DrawLine(Pens.Black, paintPosX, top, paintPosX + trackRed.Width, top);
                        offScreenDC.DrawImage(trackRed, paintPosX, vibHeight - selectorLimitHigh[i]);//arrow
                        offScreenDC.DrawImage(trackGreen, paintPosX, vibHeight - selectorLimitLow[i]);
                    }
                    else
                    {
                        Console.WriteLine("broken dest rect");
                    }
                }


                drawDest.DrawImage(offScreenBmp, 0, 0);
            }
            catch (Exception e) { Console.Write(e.StackTrace); }
            // Cleared after drawing, even when drawing threw.
            refreshing = false;
        }


        #endregion

        #region Sounds

        /// <summary>
        /// One limit per band, in the same pixel units as the meter levels, loaded from
        /// StoredSettings when the object is created and written back by MouseMove.
        /// </summary>
        int[] selectorLimitHigh = StoredSettings.SoundUpper;
        int[] selectorLimitLow = StoredSettings.SoundLower;

        /// <summary>
        /// Runs on a thread-pool thread every delay ms. Levels from ReadData fall by 4 on each
        /// tick, then every band between its limits adds to the vibration.
        /// </summary>
        protected void TimerCallback(object thisObject)
        {
            try
            {

                ReadData();
                double sp;
                int vibration = 0;
                int barTop, barBottom;


                for (int i = 0; i < meterDataCopy.Length; i++)
                {
                    int actualSeg = meterDataCopy[i];
                    if (actualSeg > 0)//perform a small falloff
                    {
                        // e.g. a level of 10 goes 6, 2, then 0 on successive ticks.
                        actualSeg -= 4; 

                        if (actualSeg < 0)
                        {
                            actualSeg = 0;
                        }
                    }
                    meterDataCopy[i] = actualSeg;

                    barTop = selectorLimitHigh[i];
                    barBottom = selectorLimitLow[i];

                    // Example: low 20, high 60, level 50 gives (30/40)*15 = 11.25, truncated to
                    // 11; a level at or above high gives 15, and one at or below low adds nothing.
                    // The largest value across the bands wins.
                    if (actualSeg > barBottom)
                    {
                        if (actualSeg < barTop)
                        {
                            sp = actualSeg - barBottom;
                            double barsize = barTop - barBottom;
                            int sp2 = (int)(((sp / barsize)) * 15.0d);
                            vibration = Math.Max(vibration, sp2);
                        }
                        else
                        {
                           
                            vibration = 15;
                        }
                    }
                }

                if (maxVib < vibration)
                {
                    vibration = maxVib;
                }


                // Goes through MainView.staticRef, not through the parent tab.
                MainView.staticRef.MainViewSetSpeed(vibration);

                // A new Graphics from the parent on each tick, disposed after the redraw.
                using (Graphics dc = parent.soundGetDC())
                {
                    this.Refresh(dc);
                }
            }
            catch (Exception e) { Console.Write(e.StackTrace); }

        } // end TimerCallback


        /// <summary>
        /// Runs on PortAudio's audio thread and only copies a block of exactly SAMPLES frames;
        /// otherwise samples keeps the previous block. Always returns paContinue, so the stream
        /// keeps running.
        /// </summary>
        public PaWrapper.PaStreamCallbackResult myPaStreamCallback(IntPtr input, IntPtr output,
           uint frameCount, ref PaWrapper.PaStreamCallbackTimeInfo timeInfo,
           PaWrapper.PaStreamCallbackFlags statusFlags, IntPtr userData)
        {
            try
            {
                if (frameCount != SAMPLES)
                {
                    Console.WriteLine("WRON|G FRAMES");
                }
                else
                    if (input != IntPtr.Zero)
                    {
                        Marshal.Copy(input, samples, 0, SAMPLES * nBlockAlign);
                    }
            }
            catch (Exception e)
            {
                Console.WriteLine( e.ToString());
            }
            return PaWrapper.PaStreamCallbackResult.paContinue;
        }

        /// <summary>
        /// Decodes only the first channel of each interleaved frame into realIn, takes the FFT, and
        /// raises each band's level to its new value if that is higher; levels drop only through
        /// the falloff in TimerCallback.
        /// </summary>
        public void ReadData()
        {
            try
            {
                int dataPtr = 0;
                for (uint j = 0; j < SAMPLES; j++)
                {
                    int lNewValue = samples[dataPtr];
                    dataPtr++;
                    if (sampleBits > 8)
                    {
                        // Little-endian 16-bit: bytes 0x34, 0x12 give 4660, and the cast to short
                        // restores the sign, so 0xFE, 0xFF gives -2.
                        lNewValue = (short)(lNewValue | (samples[dataPtr] << 8));
                        dataPtr++;
                    }

                    if (paDevice.maxInputChannels > 1)
                    {
                        // Skips the bytes of the other channels; for stereo 16-bit that is 2 more
                        // bytes, so each frame advances nBlockAlign bytes.
                        dataPtr += (paDevice.maxInputChannels - 1) * (sampleBits / 8);
                    }

                    realIn[j] = lNewValue;

                } // end for
                WindowsMedia.DSP.FFT.Compute((uint)SAMPLES, realIn, null, this.realOut, this.imagOut, false);
                // amplOut is filled only for the lower SAMPLES/2 bins, which are the only bins the
                // meter reads.
                WindowsMedia.DSP.FFT.Norm((uint)SAMPLES / 2, this.realOut, this.imagOut, this.amplOut);

                //Sensi
                double Max = Math.Pow(128, 2);
                // The scale is full scale squared, chosen by sample width; level = sensitivity *
                // log10(amplOut[bin] / Max), e.g. sensitivity 30 with amplOut[bin] = 100*Max gives
                // 60.
                if (sampleBits > 8)
                {
                    Max = Math.Pow(32767, 2);
                }

                // Despite its name, this is half the sample rate; band frequencies at or above it
                // keep level 0.
                int halfNyquist = (int)(paDevice.defaultSampleRate / 2d);

                #region Meter
                {
                    for (int i = 0; i < NUM_FREQUENCY; i++)
                    {
                        int level = 0;
                        int actualFrequ = METER_FREQUENCY[i];
                        int bin;
                        if (actualFrequ < halfNyquist)
                        {
                            //should be in the fft
                            bin = (int)(actualFrequ * SAMPLES / paDevice.defaultSampleRate);

                            level = (int)(sensitivity * Math.Log10(amplOut[bin] / Max));
                        }
                        if (meterDataCopy[i] < level)
                        {
                            meterDataCopy[i] = level;
                        }
                    }
                }
                #endregion
            }
            catch { }
        }


        //works for ascii :(
        private void WriteChars(System.IO.BinaryWriter wrtr, string text)
        {
            for (int i = 0; i < text.Length; i++)
            {
                Char tmp = text[i];
                wrtr.Write(tmp);
            }
        }

        #endregion

        #region GUI
        /// <summary>
        /// start animation
        /// </summary>
        protected Boolean StartAnimation()
        {

            if (!IsActive)
            {
                // The constructor of a Timer object associates the timer with the specified TimerCallback 
                // delegate and specifies an Object containing information to be used by the callback method. 
                // The constructor also specifies the initial delay and the time interval between callback 
                // method invocations. 

                TimerCallback timerDelegate = new TimerCallback(TimerCallback);
                animationTimer = new System.Threading.Timer(timerDelegate, this,
                    Timeout.Infinite, Timeout.Infinite);
            }

            // Due time and period are both set to delay, so after Start the first tick comes 10 ms
            // later and repeats every 10 ms.
            return animationTimer.Change(delay, delay);
        }

        /// <summary>
        /// Gets a value indicating the state of the counter.
        /// </summary>
        public Boolean IsActive
        {
            // True from StartAnimation until stop; SetWaveFormat and MouseMove depend on it.
            get { return animationTimer != null; }
        }

        // Sensi

        public bool refreshing = false;
        /// <summary>
        /// Also used as the lock object for the refreshing check in Refresh.
        /// </summary>
        Bitmap offScreenBmp;
        Bitmap backgroundBmp;

        Bitmap bar;
        Bitmap trackRed;
        Bitmap trackGreen;

        Graphics offScreenDC;

        /// <summary>
        /// Multiplier on the log level in ReadData; changed by SetSensitivity.
        /// </summary>
        int sensitivity;
        /// <summary>
        /// Upper cap applied to the computed vibration before it is sent.
        /// </summary>
        int maxVib;
        #endregion


    #region Filter
        
        System.Threading.Timer animationTimer;
        int delay;

        IntPtr stream = IntPtr.Zero;
        IntPtr outParamPtr = IntPtr.Zero;

        double[] realIn;
        double[] realOut;
        double[] imagOut;
        double[] amplOut;

        /// <summary>
        /// Per-band level in pixels above the baseline, raised by ReadData, decayed by
        /// TimerCallback and drawn by Refresh.
        /// </summary>
        private int[] meterDataCopy = new int[NUM_FREQUENCY];

        int[] meter;

        /// <summary>
        /// Raw bytes of the last full block, written on the audio thread and read by ReadData on
        /// the timer thread.
        /// </summary>
        byte[] samples;

        #endregion


    #region Audio Device

        /// <summary>
        /// Its channel count and default sample rate drive the buffer layout, the stream parameters
        /// and the bin calculation.
        /// </summary>
        PaWrapper.PaDeviceInfo paDevice;
        int nBlockAlign;
        int sampleBits;

        int deviceNo;
        /// <summary>
        /// Unmanaged stream parameters, allocated in Start and freed in stop.
        /// </summary>
        IntPtr inParamPtr;


        PaWrapper.PaStreamCallbackDelegate streamCallBackDelegate;

        #endregion

        #region Mouse Manipulator

        /// <summary>
        /// Band being dragged; -1 means none, and MouseMove then ignores moves.
        /// </summary>
        int selectedSlot;
        bool selectionUp;

        /// <summary>
        /// Converts the click to a value above the baseline and to a band, then drags whichever
        /// marker is nearer, judged against the midpoint of the two limits. Example: low 20 and
        /// high 60 give a midpoint of 40, so a click at 50 moves the high marker. MouseMove is
        /// called at once so the marker jumps to the click.
        /// </summary>
        internal void MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int daY = barHeight + DRAW_Y_OFF - e.Y;
                int METER_DRAW_WIDTH = drawWidth / NUM_FREQUENCY;
                selectedSlot = (e.X - DRAW_X_OFF) / METER_DRAW_WIDTH;
                
                if (selectedSlot < NUM_FREQUENCY)
                {
                    int mittig = (selectorLimitHigh[selectedSlot] - selectorLimitLow[selectedSlot]) / 2 + selectorLimitLow[selectedSlot];

                    selectionUp = daY > mittig;
                    MouseMove(sender, e);
                }
                else
                {
                    selectedSlot = -1;
                }
            }

            return;
        }

        internal void MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && selectedSlot >= 0)
            {
                // Gives the same value as in MouseDown: barHeight + DRAW_Y_OFF - e.Y.
                int daY = barHeight - (e.Y - DRAW_Y_OFF);
                int last;

                if (selectionUp)
                {
                    last = selectorLimitHigh[selectedSlot];
                }
                else
                {
                    last = selectorLimitLow[selectedSlot];
                }

                //min, max

                if (daY < 8)
                {
                    // Clamped to 8 at the bottom and barHeight - 5 at the top, e.g. 8 to 95 for
                    // barHeight 100.
                    daY = 8;
                }

                if (daY > barHeight - 5)
                {
                    daY = barHeight - 5;
                }

                //its valid and changed?
                if (daY != last)
                {

                    if (selectionUp)
                    {
                        // Keeps the low limit below the high one by pushing it to 2 under the new
                        // value, e.g. high dragged to 30 while low is 35 moves low to 28; the else
                        // branch does the reverse.
                        if (selectorLimitLow[selectedSlot] >= daY)
                        {
                            selectorLimitLow[selectedSlot] = daY - 2;
                        }

                        selectorLimitHigh[selectedSlot] = daY;
                    }
                    else
                    {
                        if (selectorLimitHigh[selectedSlot] <= daY)
                        {
                            selectorLimitHigh[selectedSlot] = daY + 2;
                        }

                        selectorLimitLow[selectedSlot] = daY;
                    }

                    //storage backup
                    StoredSettings.SoundUpper = selectorLimitHigh;
                    StoredSettings.SoundLower = selectorLimitLow;

                    // Without the timer nothing else redraws, so a marker change is shown here.
                    if (!IsActive)
                    {
                        using (Graphics dc = parent.soundGetDC())
                        {
                            Refresh(dc);
                        }
                    }

                }

            }
        }

        /// <summary>
        /// Ends the drag; moves are ignored until the next MouseDown selects a band.
        /// </summary>
        internal void MouseUp(object sender, MouseEventArgs e)
        {
            selectedSlot = -1;
            return;
        }

        #endregion


        /// <summary>
        /// Takes effect from the next ReadData on the timer thread.
        /// </summary>
        internal void SetSensitivity(int value)
        {
            sensitivity = value;
        }

        /// <summary>
        /// Applied on the next TimerCallback tick.
        /// </summary>
        internal void SetMaxVibration(int value)
        {
            maxVib = value;
        }
    }
}
