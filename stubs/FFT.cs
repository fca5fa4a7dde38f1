// Stand-in for the outside FFT library (WindowsMedia.DSP) that Sound.cs calls and the project does
// not hold. Only the two members Sound uses; the transform itself is MathNet.Numerics' Fourier.
using MathNet.Numerics.IntegralTransforms;

namespace WindowsMedia.DSP
{
    public static class FFT
    {
        /// <summary>
        /// Transforms the first n values, without scaling. A null imagIn counts as all zero.
        /// </summary>
        public static void Compute(uint n, double[] realIn, double[] imagIn, double[] realOut, double[] imagOut, bool inverse)
        {
            var re = new double[n];
            var im = new double[n];
            for (int i = 0; i < n; i++)
            {
                re[i] = realIn[i];
                im[i] = imagIn == null ? 0 : imagIn[i];
            }
            if (inverse)
                Fourier.Inverse(re, im, FourierOptions.NoScaling);
            else
                Fourier.Forward(re, im, FourierOptions.NoScaling);
            System.Array.Copy(re, realOut, n);
            System.Array.Copy(im, imagOut, n);
        }

        /// <summary>
        /// The power of each of the first n bins: re² + im².
        /// </summary>
        public static void Norm(uint n, double[] re, double[] im, double[] ampl)
        {
            for (int i = 0; i < n; i++)
                ampl[i] = re[i] * re[i] + im[i] * im[i];
        }
    }
}
