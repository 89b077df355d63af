// A small working stand-in for the analysis library behind 006_VScope's processing displays, written
// from its callers (GraphInterface.ApplyFunction.cs, GraphInterface.FileFunction.cs): the IIR and FIR filters of the filter
// display. NWaves designs them (analog prototypes with the bilinear transform, windowed sinc, Remez);
// written here are the Bessel -3 dB scaling and the inverse Chebyshev poles (NWaves' own are wrong), the
// Kaiser beta, FIR high pass and band stop as inverted low pass and band pass (NWaves' FirWinHp and
// FirWinBs are wrong for some lengths), a fallback where NWaves' Remez fails, and causal
// double-precision filtering.
// Every FilterData call starts from zero state and returns an array as long as its input.
using System;
using System.Numerics;
using NWaves.Filters.Bessel;
using NWaves.Filters.Butterworth;
using NWaves.Filters.ChebyshevI;
using NWaves.Filters.ChebyshevII;
using NWaves.Filters.Elliptic;
using NWaves.Filters.Fda;
using TransferFunction = NWaves.Filters.Base.TransferFunction;
using NwWindow = NWaves.Windows.WindowType;

namespace NationalInstruments.Analysis.Dsp.Filters
{
    public interface IFilter
    {
        double[] FilterData(double[] data);
    }

    /// <summary>The filter classes below: each constructor designs the filter that FilterData runs.</summary>
    public abstract class DesignedFilter : IFilter
    {
        protected IFilter f;
        public double[] FilterData(double[] data) { return f.FilterData(data); }
    }

    /// <summary>Windows of the windowed FIR designs, in the order of the filter page's window list.</summary>
    public enum FirWindow
    {
        Blackman,
        Hamming,
        Hanning,
        Rectangular,
        Triangle
    }

    // IIR filters take (order, sampling rate, cutoff(s) in Hz, ...). Band pass and band stop of order n
    // have 2n poles. The passband peak gain is 1.

    public class BesselBandpassFilter : DesignedFilter
    {
        public BesselBandpassFilter(int order, double samplingRate, double lowCutoff, double highCutoff) { f = Design.Bessel(Design.Bandpass, order, samplingRate, lowCutoff, highCutoff); }
    }

    public class BesselBandstopFilter : DesignedFilter
    {
        public BesselBandstopFilter(int order, double samplingRate, double lowCutoff, double highCutoff) { f = Design.Bessel(Design.Bandstop, order, samplingRate, lowCutoff, highCutoff); }
    }

    public class BesselHighpassFilter : DesignedFilter
    {
        public BesselHighpassFilter(int order, double samplingRate, double cutoff) { f = Design.Bessel(Design.Highpass, order, samplingRate, cutoff, 0); }
    }

    public class BesselLowpassFilter : DesignedFilter
    {
        public BesselLowpassFilter(int order, double samplingRate, double cutoff) { f = Design.Bessel(Design.Lowpass, order, samplingRate, cutoff, 0); }
    }

    public class ButterworthBandpassFilter : DesignedFilter
    {
        public ButterworthBandpassFilter(int order, double samplingRate, double lowCutoff, double highCutoff) { f = Design.Iir(Design.Bandpass, PrototypeButterworth.Poles(Design.Order(order)), null, samplingRate, lowCutoff, highCutoff); }
    }

    public class ButterworthBandstopFilter : DesignedFilter
    {
        public ButterworthBandstopFilter(int order, double samplingRate, double lowCutoff, double highCutoff) { f = Design.Iir(Design.Bandstop, PrototypeButterworth.Poles(Design.Order(order)), null, samplingRate, lowCutoff, highCutoff); }
    }

    public class ButterworthHighpassFilter : DesignedFilter
    {
        public ButterworthHighpassFilter(int order, double samplingRate, double cutoff) { f = Design.Iir(Design.Highpass, PrototypeButterworth.Poles(Design.Order(order)), null, samplingRate, cutoff, 0); }
    }

    public class ButterworthLowpassFilter : DesignedFilter
    {
        public ButterworthLowpassFilter(int order, double samplingRate, double cutoff) { f = Design.Iir(Design.Lowpass, PrototypeButterworth.Poles(Design.Order(order)), null, samplingRate, cutoff, 0); }
    }

    /// <summary>Chebyshev (type I): passband ripple in dB.</summary>
    public class ChebyshevBandpassFilter : DesignedFilter
    {
        public ChebyshevBandpassFilter(int order, double samplingRate, double lowCutoff, double highCutoff, double rippleDb) { f = Design.Iir(Design.Bandpass, PrototypeChebyshevI.Poles(Design.Order(order), Design.Db(rippleDb)), null, samplingRate, lowCutoff, highCutoff); }
    }

    public class ChebyshevBandstopFilter : DesignedFilter
    {
        public ChebyshevBandstopFilter(int order, double samplingRate, double lowCutoff, double highCutoff, double rippleDb) { f = Design.Iir(Design.Bandstop, PrototypeChebyshevI.Poles(Design.Order(order), Design.Db(rippleDb)), null, samplingRate, lowCutoff, highCutoff); }
    }

    public class ChebyshevHighpassFilter : DesignedFilter
    {
        public ChebyshevHighpassFilter(int order, double samplingRate, double cutoff, double rippleDb) { f = Design.Iir(Design.Highpass, PrototypeChebyshevI.Poles(Design.Order(order), Design.Db(rippleDb)), null, samplingRate, cutoff, 0); }
    }

    public class ChebyshevLowpassFilter : DesignedFilter
    {
        public ChebyshevLowpassFilter(int order, double samplingRate, double cutoff, double rippleDb) { f = Design.Iir(Design.Lowpass, PrototypeChebyshevI.Poles(Design.Order(order), Design.Db(rippleDb)), null, samplingRate, cutoff, 0); }
    }

    /// <summary>Elliptic: passband ripple and stopband attenuation in dB.</summary>
    public class EllipticBandpassFilter : DesignedFilter
    {
        public EllipticBandpassFilter(int order, double samplingRate, double lowCutoff, double highCutoff, double rippleDb, double attenuationDb) { f = Design.Elliptic(Design.Bandpass, order, samplingRate, lowCutoff, highCutoff, rippleDb, attenuationDb); }
    }

    public class EllipticBandstopFilter : DesignedFilter
    {
        public EllipticBandstopFilter(int order, double samplingRate, double lowCutoff, double highCutoff, double rippleDb, double attenuationDb) { f = Design.Elliptic(Design.Bandstop, order, samplingRate, lowCutoff, highCutoff, rippleDb, attenuationDb); }
    }

    public class EllipticHighpassFilter : DesignedFilter
    {
        public EllipticHighpassFilter(int order, double samplingRate, double cutoff, double rippleDb, double attenuationDb) { f = Design.Elliptic(Design.Highpass, order, samplingRate, cutoff, 0, rippleDb, attenuationDb); }
    }

    public class EllipticLowpassFilter : DesignedFilter
    {
        public EllipticLowpassFilter(int order, double samplingRate, double cutoff, double rippleDb, double attenuationDb) { f = Design.Elliptic(Design.Lowpass, order, samplingRate, cutoff, 0, rippleDb, attenuationDb); }
    }

    /// <summary>Inverse Chebyshev (type II): stopband attenuation in dB, reached at the cutoff.</summary>
    public class InverseChebyshevBandpassFilter : DesignedFilter
    {
        public InverseChebyshevBandpassFilter(int order, double samplingRate, double lowCutoff, double highCutoff, double attenuationDb) { f = Design.InverseChebyshev(Design.Bandpass, order, samplingRate, lowCutoff, highCutoff, attenuationDb); }
    }

    public class InverseChebyshevBandstopFilter : DesignedFilter
    {
        public InverseChebyshevBandstopFilter(int order, double samplingRate, double lowCutoff, double highCutoff, double attenuationDb) { f = Design.InverseChebyshev(Design.Bandstop, order, samplingRate, lowCutoff, highCutoff, attenuationDb); }
    }

    public class InverseChebyshevHighpassFilter : DesignedFilter
    {
        public InverseChebyshevHighpassFilter(int order, double samplingRate, double cutoff, double attenuationDb) { f = Design.InverseChebyshev(Design.Highpass, order, samplingRate, cutoff, 0, attenuationDb); }
    }

    public class InverseChebyshevLowpassFilter : DesignedFilter
    {
        public InverseChebyshevLowpassFilter(int order, double samplingRate, double cutoff, double attenuationDb) { f = Design.InverseChebyshev(Design.Lowpass, order, samplingRate, cutoff, 0, attenuationDb); }
    }

    // FIR filters take (sampling rate, frequencies in Hz, ..., number of coefficients, ...). The
    // equiripple (Remez, equal weights) edges may come in any order: they are sorted, so a low pass
    // gets (pass, stop), a band pass (stop, pass, pass, stop) and so on. Equiripple designs and the
    // other high pass and band stop designs need an odd number of coefficients.

    public class EquiRippleBandpassFilter : DesignedFilter
    {
        public EquiRippleBandpassFilter(double samplingRate, double lowerStop, double lowerPass, double upperPass, double upperStop, int taps) { f = Design.EquiRipple(Design.Bandpass, samplingRate, taps, lowerStop, lowerPass, upperPass, upperStop); }
    }

    public class EquiRippleBandstopFilter : DesignedFilter
    {
        public EquiRippleBandstopFilter(double samplingRate, double lowerPass, double lowerStop, double upperStop, double upperPass, int taps) { f = Design.EquiRipple(Design.Bandstop, samplingRate, taps, lowerPass, lowerStop, upperStop, upperPass); }
    }

    public class EquiRippleHighpassFilter : DesignedFilter
    {
        public EquiRippleHighpassFilter(double samplingRate, double stopFrequency, double passFrequency, int taps) { f = Design.EquiRipple(Design.Highpass, samplingRate, taps, stopFrequency, passFrequency); }
    }

    public class EquiRippleLowpassFilter : DesignedFilter
    {
        public EquiRippleLowpassFilter(double samplingRate, double stopFrequency, double passFrequency, int taps) { f = Design.EquiRipple(Design.Lowpass, samplingRate, taps, stopFrequency, passFrequency); }
    }

    /// <summary>Windowed sinc with a Kaiser window of the given beta; -6 dB at the cutoffs.</summary>
    public class KaiserWindowFirBandpassFilter : DesignedFilter
    {
        public KaiserWindowFirBandpassFilter(double samplingRate, double lowCutoff, double highCutoff, int taps, double beta) { f = Design.Windowed(Design.Bandpass, samplingRate, lowCutoff, highCutoff, taps, null, beta); }
    }

    public class KaiserWindowFirBandstopFilter : DesignedFilter
    {
        public KaiserWindowFirBandstopFilter(double samplingRate, double lowCutoff, double highCutoff, int taps, double beta) { f = Design.Windowed(Design.Bandstop, samplingRate, lowCutoff, highCutoff, taps, null, beta); }
    }

    public class KaiserWindowFirHighpassFilter : DesignedFilter
    {
        public KaiserWindowFirHighpassFilter(double samplingRate, double cutoff, int taps, double beta) { f = Design.Windowed(Design.Highpass, samplingRate, cutoff, 0, taps, null, beta); }
    }

    public class KaiserWindowFirLowpassFilter : DesignedFilter
    {
        public KaiserWindowFirLowpassFilter(double samplingRate, double cutoff, int taps, double beta) { f = Design.Windowed(Design.Lowpass, samplingRate, cutoff, 0, taps, null, beta); }
    }

    /// <summary>Windowed sinc with one of the FirWindow windows; -6 dB at the cutoffs.</summary>
    public class WindowedFirBandpassFilter : DesignedFilter
    {
        public WindowedFirBandpassFilter(double samplingRate, double lowCutoff, double highCutoff, int taps, FirWindow window) { f = Design.Windowed(Design.Bandpass, samplingRate, lowCutoff, highCutoff, taps, window, 0); }
    }

    public class WindowedFirBandstopFilter : DesignedFilter
    {
        public WindowedFirBandstopFilter(double samplingRate, double lowCutoff, double highCutoff, int taps, FirWindow window) { f = Design.Windowed(Design.Bandstop, samplingRate, lowCutoff, highCutoff, taps, window, 0); }
    }

    public class WindowedFirHighpassFilter : DesignedFilter
    {
        public WindowedFirHighpassFilter(double samplingRate, double cutoff, int taps, FirWindow window) { f = Design.Windowed(Design.Highpass, samplingRate, cutoff, 0, taps, window, 0); }
    }

    public class WindowedFirLowpassFilter : DesignedFilter
    {
        public WindowedFirLowpassFilter(double samplingRate, double cutoff, int taps, FirWindow window) { f = Design.Windowed(Design.Lowpass, samplingRate, cutoff, 0, taps, window, 0); }
    }

    internal static class Design
    {
        internal const int Lowpass = 0, Highpass = 1, Bandpass = 2, Bandstop = 3;

        internal static int Order(int order)
        {
            if (order < 1)
                throw new ArgumentException("The filter order must be at least 1.");
            return order;
        }

        internal static double Db(double db)
        {
            if (!(db > 0))
                throw new ArgumentException("Ripple and attenuation must be positive (dB).");
            return db;
        }

        /// <summary>Bessel prototype scaled so that the cutoff is its -3 dB point.</summary>
        internal static IFilter Bessel(int pass, int order, double samplingRate, double f1, double f2)
        {
            Complex[] p = PrototypeBessel.Poles(Order(order));
            double lo = 0.01, hi = 100;
            for (int i = 0; i < 60; i++)
            {
                double w = System.Math.Sqrt(lo * hi), g = 1;
                foreach (Complex q in p)
                    g *= q.Magnitude / (new Complex(0, w) - q).Magnitude;
                if (g > System.Math.Sqrt(0.5))
                    lo = w;
                else
                    hi = w;
            }
            for (int i = 0; i < p.Length; i++)
                p[i] /= lo;
            return Iir(pass, p, null, samplingRate, f1, f2);
        }

        internal static IFilter Elliptic(int pass, int order, double samplingRate, double f1, double f2, double rippleDb, double attenuationDb)
        {
            int n = Order(order);
            if (Db(attenuationDb) <= Db(rippleDb))
                throw new ArgumentException("The stopband attenuation must exceed the passband ripple.");
            return Iir(pass, PrototypeElliptic.Poles(n, rippleDb, attenuationDb), PrototypeElliptic.Zeros(n, rippleDb, attenuationDb), samplingRate, f1, f2);
        }

        /// <summary>Chebyshev type II prototype, attenuation reached at 1 rad/s: poles 1/p of type I.</summary>
        internal static IFilter InverseChebyshev(int pass, int order, double samplingRate, double f1, double f2, double attenuationDb)
        {
            int n = Order(order);
            double mu = MathNet.Numerics.Trig.Asinh(System.Math.Sqrt(System.Math.Pow(10, Db(attenuationDb) / 10) - 1)) / n;
            Complex[] p = new Complex[n];
            for (int k = 0; k < n; k++)
            {
                double t = System.Math.PI * (2 * k + 1) / (2 * n);
                p[k] = 1 / new Complex(-System.Math.Sinh(mu) * System.Math.Sin(t), System.Math.Cosh(mu) * System.Math.Cos(t));
            }
            return Iir(pass, p, PrototypeChebyshevII.Zeros(n), samplingRate, f1, f2);
        }

        /// <summary>Analog prototype (cutoff 1 rad/s) to digital sections by NWaves' bilinear transform.</summary>
        internal static IFilter Iir(int pass, Complex[] poles, Complex[] zeros, double samplingRate, double f1, double f2)
        {
            double[] f = Edges(pass >= Bandpass, samplingRate, f1, f2);
            TransferFunction tf = pass == Lowpass ? DesignFilter.IirLpTf(f[0], poles, zeros)
                : pass == Highpass ? DesignFilter.IirHpTf(f[0], poles, zeros)
                : pass == Bandpass ? DesignFilter.IirBpTf(f[0], f[1], poles, zeros)
                : DesignFilter.IirBsTf(f[0], f[1], poles, zeros);
            return new Sections(DesignFilter.TfToSos(tf));
        }

        /// <summary>
        /// Remez with equal weights on the sorted edges, as a low pass or band pass that high pass and
        /// band stop invert. It breaks down where the reachable ripple underflows (many coefficients,
        /// wide transition); then the longest shorter design that works is padded with zeros.
        /// </summary>
        internal static IFilter EquiRipple(int pass, double samplingRate, int taps, params double[] edges)
        {
            Taps(Highpass, taps);
            Array.Sort(edges);
            double[] e = Edges(true, samplingRate, edges);
            bool band = pass >= Bandpass;
            for (int t = taps; t > 0; t -= 2)
            {
                double[] h;
                try
                {
                    h = band ? DesignFilter.FirEquirippleBp(t, e[0], e[1], e[2], e[3], 1, 1, 1) : DesignFilter.FirEquirippleLp(t, e[0], e[1], 1, 1);
                }
                catch (Exception)
                {
                    continue;
                }
                double g = Gain(h, band ? (e[1] + e[2]) / 2 : 0);
                if (g > 0.5 && g < 1.5 && Array.TrueForAll(h, v => System.Math.Abs(v) <= 1))
                {
                    double[] padded = new double[taps];
                    Array.Copy(h, 0, padded, (taps - t) / 2, t);
                    return new Fir(Invert(pass, padded));
                }
            }
            throw new ArgumentException("No equiripple design converges for these band edges.");
        }

        /// <summary>
        /// Windowed sinc low pass or band pass, inverted for high pass and band stop; window null means
        /// a Kaiser window of the given beta.
        /// </summary>
        internal static IFilter Windowed(int pass, double samplingRate, double f1, double f2, int taps, FirWindow? window, double beta)
        {
            Taps(pass, taps);
            double[] f = Edges(pass >= Bandpass, samplingRate, f1, f2);
            NwWindow w = NwWindow.Rectangular;
            if (window.HasValue)
            {
                NwWindow[] map = { NwWindow.Blackman, NwWindow.Hamming, NwWindow.Hann, NwWindow.Rectangular, NwWindow.Triangular };
                if ((int)window.Value < 0 || (int)window.Value >= map.Length)
                    throw new ArgumentException("Unknown window type " + window.Value + ".");
                w = map[(int)window.Value];
            }
            double[] h = pass <= Highpass ? DesignFilter.FirWinLp(taps, f[0], w) : DesignFilter.FirWinBp(taps, f[0], f[1], w);
            if (!window.HasValue)
            {
                UnscaledWindow.Kaiser(h, beta);
                double g = Gain(h, pass <= Highpass ? 0 : (f[0] + f[1]) / 2);
                for (int i = 0; i < h.Length; i++)
                    h[i] /= g;
            }
            return new Fir(Invert(pass, h));
        }

        /// <summary>High pass = delta - low pass, band stop = delta - band pass (odd lengths).</summary>
        private static double[] Invert(int pass, double[] h)
        {
            return pass == Highpass ? DesignFilter.FirLpToHp(h) : pass == Bandstop ? DesignFilter.FirBpToBs(h) : h;
        }

        /// <summary>|H| of the kernel at f (fraction of the sampling rate).</summary>
        private static double Gain(double[] h, double f)
        {
            Complex g = 0;
            for (int i = 0; i < h.Length; i++)
                g += h[i] * Complex.FromPolarCoordinates(1, -2 * System.Math.PI * f * i);
            return g.Magnitude;
        }

        private static void Taps(int pass, int taps)
        {
            if (taps < 1)
                throw new ArgumentException("The number of coefficients must be at least 1.");
            if ((pass == Highpass || pass == Bandstop) && taps % 2 == 0)
                throw new ArgumentException("Number of coefficients must be odd for this filter.");
        }

        /// <summary>Frequencies in Hz to fractions of the sampling rate, each in (0, 1/2), ascending.</summary>
        private static double[] Edges(bool all, double samplingRate, params double[] hz)
        {
            double[] f = new double[all ? hz.Length : 1];
            for (int i = 0; i < f.Length; i++)
            {
                f[i] = hz[i] / samplingRate;
                if (!(f[i] > 0 && f[i] < 0.5 && (i == 0 || f[i] > f[i - 1])))
                    throw new ArgumentException("Filter frequencies must rise strictly between 0 and half the sampling rate (" + samplingRate / 2 + " Hz).");
            }
            return f;
        }
    }

    /// <summary>Cascade of biquads (direct form II transposed), scaled to a peak gain of 1.</summary>
    internal sealed class Sections : IFilter
    {
        private readonly double[][] c;

        internal Sections(TransferFunction[] sos)
        {
            c = new double[sos.Length][];
            for (int i = 0; i < sos.Length; i++)
            {
                double[] b = sos[i].Numerator, a = sos[i].Denominator;
                c[i] = new[] { b[0] / a[0], At(b, 1) / a[0], At(b, 2) / a[0], At(a, 1) / a[0], At(a, 2) / a[0] };
            }
            double peak = 0;
            for (int k = 0; k <= 4096; k++)
            {
                Complex z = Complex.FromPolarCoordinates(1, -System.Math.PI * k / 4096), h = 1;
                foreach (double[] s in c)
                    h *= (s[0] + s[1] * z + s[2] * z * z) / (1 + s[3] * z + s[4] * z * z);
                peak = System.Math.Max(peak, h.Magnitude);
            }
            for (int j = 0; j < 3; j++)
                c[0][j] /= peak;
        }

        private static double At(double[] v, int i) { return i < v.Length ? v[i] : 0; }

        public double[] FilterData(double[] data)
        {
            double[] y = (double[])data.Clone();
            foreach (double[] s in c)
            {
                double w1 = 0, w2 = 0;
                for (int i = 0; i < y.Length; i++)
                {
                    double x = y[i], o = s[0] * x + w1;
                    w1 = s[1] * x - s[3] * o + w2;
                    w2 = s[2] * x - s[4] * o;
                    y[i] = o;
                }
            }
            return y;
        }
    }

    /// <summary>Causal convolution with the kernel, zero before the first sample.</summary>
    internal sealed class Fir : IFilter
    {
        private readonly double[] h;

        internal Fir(double[] kernel) { h = kernel; }

        public double[] FilterData(double[] data)
        {
            double[] y = new double[data.Length];
            for (int n = 0; n < y.Length; n++)
            {
                double s = 0;
                for (int k = 0; k < h.Length && k <= n; k++)
                    s += h[k] * data[n - k];
                y[n] = s;
            }
            return y;
        }
    }
}
