/*
 * Checks the values that PatternRunner's nextstep yields after reset and setRange: alternation
 * between the limits, single steps up and down, a rising upper limit and random limits. Each case
 * compares a fixed number of steps as a whole array.
 */
using System.Linq;
using WelviTor.intervall;
using Xunit;

namespace Dalbetor.Tests
{
    public class PatternRunnerTests
    {
        static int[] Steps(PatternRunner runner, int count) =>
            Enumerable.Range(0, count).Select(i => runner.nextstep()).ToArray();

        static PatternRunner Runner(int min, int max)
        {
            var runner = new PatternRunner();
            runner.reset();
            runner.setRange(min, max);
            return runner;
        }

        [Fact]
        public void Without_steps_the_value_jumps_between_min_and_max()
        {
            Assert.Equal(new[] { 3, 9, 3, 9, 3 }, Steps(Runner(3, 9), 5));
        }

        [Fact]
        public void Steps_go_up_and_down_one_at_a_time()
        {
            var runner = Runner(3, 6);
            runner.setSteps(true, true);
            Assert.Equal(new[] { 3, 4, 5, 6, 5, 4, 3, 4 }, Steps(runner, 8));
        }

        [Fact]
        public void Increasing_max_grows_by_one_each_cycle_and_wraps_to_min_plus_one()
        {
            var runner = Runner(2, 5);
            runner.maxIncrem = true;
            // With 2 and 5, the upper value on alternate steps goes 3, 4, 5 and then back to 3.
            Assert.Equal(new[] { 2, 3, 2, 4, 2, 5, 2, 3 }, Steps(runner, 8));
        }

        [Fact]
        public void Random_limits_stay_within_min_and_max()
        {
            var runner = Runner(2, 8);
            runner.minRand = true;
            runner.maxRand = true;
            var values = Steps(runner, 300);
            Assert.All(values, v => Assert.InRange(v, 2, 8));
            // More than two distinct values shows that the limits vary instead of alternating
            // between 2 and 8.
            Assert.True(values.Distinct().Count() > 2);
        }
    }
}
