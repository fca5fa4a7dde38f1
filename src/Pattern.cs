/*
 * Produces a speed pattern from two PatternRunner objects that get identical settings. runView is
 * replayed from the start to draw the curve in paint, and runDevice feeds the device. Every
 * settings change resets both runners, so the preview and the playback restart together.
 * playIntervall starts a background thread that takes the next runDevice step at each interval and
 * hands it to MainView.MainViewSetSpeed. The running flag and workerThread are shared between the
 * UI thread and that worker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelviTor.intervall;
using System.Drawing;
using System.Threading;
namespace WelviTor
{
    public class Pattern {

        
        public bool running = false;
        /// <summary>
        /// Sets both the step width in paint and the delay in Worker. For example, 10 gives 2 px
        /// per step and a 50 ms sleep.
        /// </summary>
        public int intervallValue = 10;


        private int minValue = 0;
        private int maxValue = 0;
        /// <summary>
        /// Separate runners keep repainting from advancing the sequence the device is playing.
        /// </summary>
        PatternRunner runView;
        PatternRunner runDevice;
 

    
        public Thread workerThread;
        public MainView main;



        public Pattern(int width, int height)
        {
            runView = new PatternRunner();
            runDevice = new PatternRunner();

            runView.reset();
            runDevice.reset();
        }

        public void SetMinMax(int min, int max) {
            runView.reset();
            runDevice.reset();
            minValue = min;
            maxValue = max;
            runView.setRange(minValue, maxValue);
            runDevice.setRange(minValue, maxValue);
        }


        public void MinPatternChanged(bool minRnd, bool minIncr) {
            runView.reset();
            runDevice.reset();
            runView.minRand = minRnd;
            runView.minIncr = minIncr;

            runDevice.minRand = minRnd;
            runDevice.minIncr = minIncr;                    
             
        }

        public virtual  void paint(Graphics g, Rectangle clip)
        {
            // The height is split into 15 levels. For example, a clip 124 high gives height 120
            // and stepHeight 8, so a step value of 3 is drawn at y = 124 - 24 - 2 = 98.
            int height = clip.Height - 4;
            int stepHeight = height / 15;
            int xpos = 2;
            runView.reset();
            int temp = runView.nextstep();
            Queue<Point> points = new Queue<Point>();
            // Integer division: 10 gives 2 px, 25 gives 3 px, and 0 to 9 give 1 px.
            int intervall = intervallValue / 10+1;
            
            // Each step gets two points at the same y, one at its start x and one at its end x.
            // DrawLines therefore draws flat steps joined by vertical edges.
            points.Enqueue(new Point(xpos, clip.Height - (temp * stepHeight) - 2));//first step
            xpos += intervall;
            points.Enqueue(new Point(xpos, clip.Height - (temp * stepHeight) - 2));//2nd step
            // Steps are added until x reaches clip.Width - 2.
            while (xpos < clip.Width - 2)
            {
                temp = runView.nextstep();
                points.Enqueue(new Point(xpos, clip.Height - (temp * stepHeight) - 2));
                xpos += intervall;
                points.Enqueue(new Point(xpos, clip.Height - (temp * stepHeight) - 2));
            }

            Point[] pointArray = points.ToArray();
            g.DrawLines(Pens.Black, pointArray);
        
        }




        public override String ToString() 
        {
            return "BaseImpl";
        }



        public virtual void playIntervall(MainView mainView)
        {
            main = mainView;
            running = false;
            // Any earlier worker is aborted and joined before a new one starts, so only one thread
            // sends speeds at a time.
            if (workerThread != null)
            {
                workerThread.Abort();
                workerThread.Join();
            }
            running = true;
            workerThread = new Thread(Worker);
            workerThread.Start();
        
        }

        public void stop()
        {
            running = false;
           
            if (workerThread != null)
            {
                workerThread.Abort();
                workerThread.Join();
            }
                
        }

        public virtual void Worker()
        {
            running = true;

            runDevice.reset();


            while (running)
            {
                int newSpeed = runDevice.nextstep();

                // main is set only by playIntervall. Without it, steps are computed but not sent.
                if (main != null)
                    main.MainViewSetSpeed(newSpeed);

                // The 40 ms is always added, so intervallValue 0 still waits 40 ms per step.
                Thread.Sleep(intervallValue+40);
            }
        }

        internal void StepChanged(bool up, bool down)
        {
            runView.reset();
            runDevice.reset();
            runView.setSteps(up, down);
            runDevice.setSteps(up, down);
        }

        internal void MaxPatternChanged(bool maxRnd, bool maxIncr)
        {
            runView.reset();
            runDevice.reset();
            runView.maxRand = maxRnd;
            runView.maxIncrem = maxIncr;
            runDevice.maxRand = maxRnd;
            runDevice.maxIncrem = maxIncr;
        }
    }
}
