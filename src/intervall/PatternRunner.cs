/*
 * Generates an integer sequence that climbs from a lower limit to an upper limit and falls back
 * again, one value per nextstep call. The limits come from the range given to setRange and can
 * stay fixed, be drawn at random, or shift by one each cycle, as the public flags choose. setSteps
 * picks whether a turn moves one step or jumps straight to the limit. reset must be called before
 * the first nextstep, since -1 in the limits and lastValue marks them as unset.
 */
namespace WelviTor.intervall
{
    using System;

    class PatternRunner
    {
        private Random autoRand = new Random();
        /// <summary>
        /// Direction of travel; reset starts it upward.
        /// </summary>
        private bool upWards;
        /// <summary>
        /// Current turning points; -1 means the next nextstep call picks them.
        /// </summary>
        public int minLimit;
        public int maxLimit;
        /// <summary>
        /// When a Rand flag is set, it takes precedence over the matching increment flag.
        /// </summary>
        public bool minRand = false;
        public bool maxRand = false;
        public bool minIncr = false;
        public bool maxIncrem = false;
        public int minValue = 0;
        public int maxValue = 0;
        /// <summary>
        /// stepUp climbs one per call instead of jumping to maxLimit. stepDown makes the top turn
        /// decrement by one instead of jumping to minLimit.
        /// </summary>
        private bool stepUp = false;
        private bool stepDown = false;
        private int lastValue;

        public PatternRunner()
            : base()
        {
        }

        public void setRange(int min, int max)
        {
            this.minValue = min;
            this.maxValue = max;
        }

        public void setSteps(bool up, bool down)
        {
            this.stepUp = up;
            this.stepDown = down;
        }

        /// <summary>
        /// Without this call the fields start at 0, so the limits are not recomputed, lastValue is
        /// not -1 and upWards is false.
        /// </summary>
        public void reset()
        {
            this.minLimit = -1;
            this.maxLimit = -1;
            this.lastValue = -1;
            this.upWards = true;
        }

        /// <summary>
        /// With range 2..5, no flags and stepUp only, the calls return 2, 3, 4, 5, then jump to 2,
        /// which turns straight back up to 3, 4, 5 and so on. With stepDown as well, the top turn
        /// continues 4, 3, 2, 3.
        /// </summary>
        public int nextstep()
        {
            if (this.minLimit < 0)
            {
                if (this.minRand)
                {
                    this.minLimit = this.getRand(this.minValue, this.maxValue);
                }
                else if (this.minIncr)
                {
                    // With minIncr, the first lower limit is the range top. Each later top turn
                    // lowers it by one until minValue, then it wraps back to maxValue.
                    this.minLimit = this.maxValue;
                }
                else
                {
                    this.minLimit = this.minValue;
                }
            }
            if (this.maxLimit < 0)
            {
                if (this.maxRand)
                {
                    this.maxLimit = this.getRand(this.minValue, this.maxValue);
                }
                else if (this.maxIncrem)
                {
                    // With maxIncrem, the upper limit starts one above minLimit and grows by one
                    // at each bottom turn up to maxValue, then wraps to minValue + 1.
                    this.maxLimit = this.minLimit + 1;
                }
                else
                {
                    this.maxLimit = this.maxValue;
                }
            }
            if (this.upWards)
            {
                if (this.lastValue == -1)
                {
                    this.lastValue = this.minLimit;
                    return this.minLimit;
                }
                else if (this.lastValue < this.maxLimit)
                {
                    if (this.stepUp)
                    {
                        this.lastValue++;
                        return this.lastValue;
                    }
                    else
                    {
                        this.lastValue = this.maxLimit;
                        return this.maxLimit;
                    }
                }
                else
                {
                    this.upWards = false;

                    if (this.minRand)
                    {
                        this.minLimit = this.getRand(this.minValue, this.maxValue);
                    }
                    else if (this.minIncr)
                    {
                        this.minLimit = (this.minLimit > this.minValue) ? this.minLimit - 1 : this.maxValue;
                    }
                    else
                    {
                        this.minLimit = this.minValue;
                    }

                    if (this.stepDown)
                    {
                        this.lastValue--;
                        return this.lastValue;
                    }
                    else
                    {
                        this.lastValue = this.minLimit;
                        return this.minLimit;
                    }
                }
            }
            else
            {

                // Below the top turn, descent always moves one per call until minLimit, whatever
                // stepDown is.
                if (this.lastValue > this.minLimit)
                {
                    this.lastValue--;
                    return this.lastValue;
                }
                else
                {
                    // Reaching the bottom picks the next upper limit before turning upward.
                    if (this.maxRand)
                    {
                        this.maxLimit = this.getRand(this.minValue, this.maxValue);
                    }
                    else if (this.maxIncrem)
                    {
                        this.maxLimit = (this.maxLimit < this.maxValue) ? this.maxLimit + 1 : this.minValue + 1;
                    }
                    else
                    {
                        this.maxLimit = this.maxValue;
                    }
                    this.upWards = true;
                    if (this.stepUp)
                    {
                        this.lastValue++;

                        return this.lastValue;
                    }
                    else
                    {
                        this.lastValue = this.maxLimit;

                        return this.maxLimit;
                    }
                }
            }
        }

        /// <summary>
        /// Random.Next excludes its upper bound, so results run from minValue to maxValue - 1.
        /// Equal bounds give minValue, and a minValue above maxValue throws.
        /// </summary>
        private int getRand(int minValue, int maxValue)
        {
            return this.autoRand.Next(minValue, maxValue);
        }

    }
}
