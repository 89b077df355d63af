// A small working stand-in for the analysis library behind 006_VScope's processing displays, written
// from its callers (GraphInterface.ApplyFunction.cs, GraphInterface.FileFunction.cs): transforms and time-domain windows.
// The FFT is MathNet.Numerics' (any length, unscaled forward); the windows are written here because
// neither served package has these cosine sums in their periodic (DFT-even) form.
using System.Numerics;
using MathNet.Numerics;
using MathNet.Numerics.IntegralTransforms;

namespace NationalInstruments.Analysis.Dsp
{
    /// <summary>Transforms of a real record of any length N, each through one FFT.</summary>
    public static class Transforms
    {
        /// <summary>Two-sided DFT, all N bins, unscaled: X[k] = sum x[n] e^(-j2pi kn/N).</summary>
        public static ComplexDouble[] RealFft(double[] x)
        {
            Complex[] c = Fft(x);
            ComplexDouble[] r = new ComplexDouble[c.Length];
            for (int k = 0; k < c.Length; k++)
                r[k] = new ComplexDouble(c[k].Real, c[k].Imaginary);
            return r;
        }

        /// <summary>Discrete Hartley transform in place: H[k] = Re X[k] - Im X[k].</summary>
        public static void FastHartley(double[] x)
        {
            Complex[] c = Fft(x);
            for (int k = 0; k < c.Length; k++)
                x[k] = c[k].Real - c[k].Imaginary;
        }

        /// <summary>Hilbert transform in place (cos becomes sin): -j sgn(k) on the spectrum, then back.</summary>
        public static void FastHilbert(double[] x)
        {
            Complex[] c = Fft(x);
            int n = c.Length;
            if (n == 0)
                return;
            for (int k = 0; k < n; k++)
                c[k] = k == 0 || 2 * k == n ? Complex.Zero : 2 * k < n ? -Complex.ImaginaryOne * c[k] : Complex.ImaginaryOne * c[k];
            Fourier.Inverse(c, FourierOptions.Matlab);
            for (int i = 0; i < n; i++)
                x[i] = c[i].Real;
        }

        /// <summary>Two-sided power spectrum in place: |X[k]|^2 / N^2.</summary>
        public static void PowerSpectrum(double[] x)
        {
            Complex[] c = Fft(x);
            double n2 = (double)c.Length * c.Length;
            for (int k = 0; k < c.Length; k++)
                x[k] = (c[k].Real * c[k].Real + c[k].Imaginary * c[k].Imaginary) / n2;
        }

        internal static Complex[] Fft(double[] x)
        {
            Complex[] c = new Complex[x.Length];
            for (int i = 0; i < c.Length; i++)
                c[i] = x[i];
            if (c.Length > 0)
                Fourier.Forward(c, FourierOptions.Matlab);
            return c;
        }
    }

    /// <summary>The scaled windows, in the order of the scaled window list (combo index = value).</summary>
    public enum ScaledWindowType
    {
        Blackman,
        BlackmanHarris,
        BlackmanHarris4Term,
        BlackmanHarris7Term,
        ExactBlackman,
        FlatTop,
        Hamming,
        Hanning,
        LowSideLobe,
        Rectangular
    }

    /// <summary>
    /// A window that Apply divides by its coherent gain, so a tone keeps its amplitude in the spectrum.
    /// </summary>
    public class ScaledWindow
    {
        private readonly double[] terms;

        private ScaledWindow(ScaledWindowType type)
        {
            terms = CosineWindow.Terms[(int)type];
        }

        public static ScaledWindow CreateBlackmanWindow() { return new ScaledWindow(ScaledWindowType.Blackman); }
        public static ScaledWindow CreateBlackmanHarrisWindow() { return new ScaledWindow(ScaledWindowType.BlackmanHarris); }
        public static ScaledWindow CreateBlackmanHarris4TermWindow() { return new ScaledWindow(ScaledWindowType.BlackmanHarris4Term); }
        public static ScaledWindow CreateBlackmanHarris7TermWindow() { return new ScaledWindow(ScaledWindowType.BlackmanHarris7Term); }
        public static ScaledWindow CreateExactBlackmanWindow() { return new ScaledWindow(ScaledWindowType.ExactBlackman); }
        public static ScaledWindow CreateFlatTopWindow() { return new ScaledWindow(ScaledWindowType.FlatTop); }
        public static ScaledWindow CreateHammingWindow() { return new ScaledWindow(ScaledWindowType.Hamming); }
        public static ScaledWindow CreateHanningWindow() { return new ScaledWindow(ScaledWindowType.Hanning); }
        public static ScaledWindow CreateLowSideLobeWindow() { return new ScaledWindow(ScaledWindowType.LowSideLobe); }
        public static ScaledWindow CreateRectangularWindow() { return new ScaledWindow(ScaledWindowType.Rectangular); }

        /// <summary>
        /// In place x[n] *= w[n] / cg. Gives the equivalent noise bandwidth in bins, N sum(w^2) / (sum w)^2,
        /// and the coherent gain sum(w) / N.
        /// </summary>
        public void Apply(double[] waveform, out double equivalentNoiseBandwidth, out double coherentGain)
        {
            CosineWindow.Gains(terms, waveform.Length, out equivalentNoiseBandwidth, out coherentGain);
            for (int i = 0; i < waveform.Length; i++)
                waveform[i] *= CosineWindow.At(terms, i, waveform.Length) / coherentGain;
        }
    }

    /// <summary>Windows multiplied into the record in place, without any gain correction.</summary>
    public static class UnscaledWindow
    {
        public static void Blackman(double[] x) { CosineWindow.Multiply(x, ScaledWindowType.Blackman); }
        public static void BlackmanHarris(double[] x) { CosineWindow.Multiply(x, ScaledWindowType.BlackmanHarris); }
        public static void ExactBlackman(double[] x) { CosineWindow.Multiply(x, ScaledWindowType.ExactBlackman); }
        public static void FlatTop(double[] x) { CosineWindow.Multiply(x, ScaledWindowType.FlatTop); }
        public static void Hamming(double[] x) { CosineWindow.Multiply(x, ScaledWindowType.Hamming); }
        public static void Hanning(double[] x) { CosineWindow.Multiply(x, ScaledWindowType.Hanning); }

        /// <summary>Tukey window: flat, with cosine tapers over the fraction ratio of the record.</summary>
        public static void CosineTapered(double[] x, double ratio)
        {
            double[] w = Window.Tukey(x.Length, ratio);
            for (int i = 0; i < x.Length; i++)
                x[i] *= w[i];
        }

        /// <summary>w[n] = finalValue^(n/(N-1)): 1 at the start, finalValue at the end.</summary>
        public static void Exponential(double[] x, double finalValue)
        {
            for (int i = 0; i < x.Length; i++)
                x[i] *= System.Math.Pow(finalValue, (double)i / (x.Length - 1));
        }

        /// <summary>Keeps the first dutyCycle percent of the record and zeroes the rest.</summary>
        public static void Force(double[] x, double dutyCycle)
        {
            for (int i = 0; i < x.Length; i++)
                if (i >= dutyCycle * x.Length / 100)
                    x[i] = 0;
        }

        /// <summary>w[n] = I0(beta sqrt(1 - (2n/(N-1) - 1)^2)) / I0(beta).</summary>
        public static void Kaiser(double[] x, double beta)
        {
            for (int i = 0; i < x.Length; i++)
            {
                double t = 2.0 * i / (x.Length - 1) - 1;
                x[i] *= SpecialFunctions.BesselI0(beta * System.Math.Sqrt(1 - t * t)) / SpecialFunctions.BesselI0(beta);
            }
        }

        /// <summary>w[n] = 1 - |2n - N| / N.</summary>
        public static void Triangular(double[] x)
        {
            for (int i = 0; i < x.Length; i++)
                x[i] *= 1 - System.Math.Abs(2.0 * i - x.Length) / x.Length;
        }
    }

    /// <summary>
    /// Periodic cosine-sum windows w[n] = a0 - a1 cos(2pi n/N) + a2 cos(4pi n/N) - ..., indexed by
    /// ScaledWindowType.
    /// </summary>
    internal static class CosineWindow
    {
        internal static readonly double[][] Terms =
        {
            new[] { 0.42, 0.5, 0.08 },
            new[] { 0.42323, 0.49755, 0.07922 },
            new[] { 0.35875, 0.48829, 0.14128, 0.01168 },
            new[] { 0.27105140069342, 0.43329793923448, 0.21812299954311, 0.06592544638803, 0.01081174209837, 0.00077658482522, 0.00001388721735 },
            new[] { 7938.0 / 18608, 9240.0 / 18608, 1430.0 / 18608 },
            new[] { 0.21557895, 0.41663158, 0.277263158, 0.083578947, 0.006947368 },
            new[] { 0.54, 0.46 },
            new[] { 0.5, 0.5 },
            new[] { 0.323215218, 0.471492057, 0.17553428, 0.028497078, 0.001261367 },
            new[] { 1.0 }
        };

        internal static double At(double[] a, int n, int length)
        {
            double w = 0;
            for (int k = 0; k < a.Length; k++)
                w += (k % 2 == 0 ? a[k] : -a[k]) * System.Math.Cos(2 * System.Math.PI * k * n / length);
            return w;
        }

        internal static void Multiply(double[] x, ScaledWindowType type)
        {
            for (int i = 0; i < x.Length; i++)
                x[i] *= At(Terms[(int)type], i, x.Length);
        }

        /// <summary>Equivalent noise bandwidth (bins) and coherent gain of the window of this length.</summary>
        internal static void Gains(double[] a, int length, out double enbw, out double coherentGain)
        {
            double s = 0, s2 = 0;
            for (int i = 0; i < length; i++)
            {
                double w = At(a, i, length);
                s += w;
                s2 += w * w;
            }
            coherentGain = s / length;
            enbw = length * s2 / (s * s);
        }
    }
}
