// A small working stand-in for the analysis library behind 006_VScope's processing displays, written
// from its callers (GraphInterface.ApplyFunction.cs, GraphInterface.FileFunction.cs): the spectrum display's measurements.
// Spectra come from one MathNet.Numerics FFT (Transforms.Fft), mean and deviation from its Statistics.
using System.Numerics;
using System.Text;
using MathNet.Numerics.Statistics;
using NationalInstruments.Analysis.Dsp;

namespace NationalInstruments.Analysis.SpectralMeasurements
{
    /// <summary>What SpectrumUnitConversion gets: a power spectrum (Vrms^2) or amplitudes (Vrms).</summary>
    public enum SpectrumType
    {
        Power,
        PowerSpectrum = Power,
        Amplitude
    }

    /// <summary>
    /// The window a spectrum was taken with. None is no window; the others have the ScaledWindowType
    /// value plus one.
    /// </summary>
    public enum WindowType
    {
        None,
        Blackman,
        BlackmanHarris,
        BlackmanHarris4Term,
        BlackmanHarris7Term,
        ExactBlackman,
        FlatTop,
        Hamming,
        Hanning,
        LowSideLobe
    }

    /// <summary>In the order of the spectral page's Scaling list.</summary>
    public enum SpectrumScaling
    {
        Linear,
        Db,
        Dbm
    }

    /// <summary>In the order of the spectral page's Units list.</summary>
    public enum SpectrumUnits
    {
        VoltsRms,
        VoltsPeak,
        VoltsRmsSquared,
        VoltsPeakSquared,
        VoltsRmsPerRootHz,
        VoltsPeakPerRootHz,
        VoltsRmsSquaredPerHz,
        VoltsPeakSquaredPerHz
    }

    public static class Measurements
    {
        /// <summary>
        /// Single-sided power spectrum in Vrms^2, bins 0 to below N/2: |X0/N|^2, then 2|Xk/N|^2;
        /// df = 1/(N dt).
        /// </summary>
        public static double[] AutoPowerSpectrum(double[] timeDomain, double dt, out double df)
        {
            Complex[] c = Transforms.Fft(timeDomain);
            int n = c.Length;
            double[] s = new double[(n + 1) / 2];
            for (int k = 0; k < s.Length; k++)
                s[k] = (k == 0 ? 1 : 2) * c[k].Magnitude * c[k].Magnitude / ((double)n * n);
            df = 1 / (n * dt);
            return s;
        }

        /// <summary>
        /// Around the largest bin (whole spectrum when searchFrequency is negative, else the largest
        /// within span/2 bins of it), span bins: power = sum S / enbw, frequency = power-weighted mean.
        /// </summary>
        public static void PowerFrequencyEstimate(double[] autoPowerSpectrum, double searchFrequency, double equivalentNoiseBandwidth, double coherentGain, double df, int span, out double peakFrequency, out double powerPeak)
        {
            double[] s = autoPowerSpectrum;
            int lo = 0, hi = s.Length - 1;
            if (searchFrequency >= 0)
            {
                int c = (int)System.Math.Round(searchFrequency / df);
                lo = System.Math.Max(lo, c - span / 2);
                hi = System.Math.Min(hi, c + span / 2);
            }
            int m = lo;
            for (int k = lo; k <= hi; k++)
                if (s[k] > s[m])
                    m = k;
            Lobe(s, m, span / 2, df, out peakFrequency, out powerPeak);
            powerPeak /= equivalentNoiseBandwidth;
        }

        /// <summary>DC = mean, AC = RMS about the mean.</summary>
        public static void ACDCEstimator(double[] signal, out double acEstimate, out double dcEstimate)
        {
            dcEstimate = signal.Mean();
            acEstimate = signal.PopulationStandardDeviation();
        }

        /// <summary>
        /// Single-sided amplitudes in Vrms (|X0|/N, then sqrt2 |Xk|/N) and phases in radians
        /// (unwrapped on request); df = 1/(N dt).
        /// </summary>
        public static void AmplitudePhaseSpectrum(double[] signal, bool unwrapPhase, double dt, out double[] amplitudeSpectrum, out double[] phaseSpectrum, out double df)
        {
            Complex[] c = Transforms.Fft(signal);
            int n = c.Length;
            amplitudeSpectrum = new double[(n + 1) / 2];
            phaseSpectrum = new double[amplitudeSpectrum.Length];
            for (int k = 0; k < amplitudeSpectrum.Length; k++)
            {
                amplitudeSpectrum[k] = (k == 0 ? 1 : System.Math.Sqrt(2)) * c[k].Magnitude / n;
                phaseSpectrum[k] = c[k].Phase;
                if (unwrapPhase && k > 0)
                    phaseSpectrum[k] -= 2 * System.Math.PI * System.Math.Round((phaseSpectrum[k] - phaseSpectrum[k - 1]) / (2 * System.Math.PI));
            }
            df = 1 / (n * dt);
        }

        /// <summary>
        /// Converts a Vrms^2 power spectrum or Vrms amplitudes to the units and scaling asked for, and
        /// rewrites unit (which holds the base unit, V or mV) with the resulting unit name. Density
        /// units divide by the noise bandwidth enbw*df; peak units double the power. dB is 10 log10 of
        /// the power-like value; dBm reads that value as watts into 1 ohm, against 1 mW.
        /// </summary>
        public static double[] SpectrumUnitConversion(double[] spectrum, SpectrumType spectrumType, SpectrumScaling scalingMode, SpectrumUnits displayUnits, double df, double equivalentNoiseBandwidth, double coherentGain, StringBuilder unit)
        {
            bool peak = displayUnits == SpectrumUnits.VoltsPeak || displayUnits == SpectrumUnits.VoltsPeakSquared || displayUnits == SpectrumUnits.VoltsPeakPerRootHz || displayUnits == SpectrumUnits.VoltsPeakSquaredPerHz;
            bool squared = displayUnits == SpectrumUnits.VoltsRmsSquared || displayUnits == SpectrumUnits.VoltsPeakSquared || displayUnits == SpectrumUnits.VoltsRmsSquaredPerHz || displayUnits == SpectrumUnits.VoltsPeakSquaredPerHz;
            bool density = displayUnits >= SpectrumUnits.VoltsRmsPerRootHz;
            double[] r = new double[spectrum.Length];
            for (int i = 0; i < r.Length; i++)
            {
                double p = spectrumType == SpectrumType.Amplitude ? spectrum[i] * spectrum[i] : spectrum[i];
                p *= (peak ? 2 : 1) / (density ? equivalentNoiseBandwidth * df : 1);
                r[i] = scalingMode == SpectrumScaling.Db ? 10 * System.Math.Log10(p)
                    : scalingMode == SpectrumScaling.Dbm ? 10 * System.Math.Log10(p / 1e-3)
                    : squared ? p : System.Math.Sqrt(p);
            }
            string name = unit + (peak ? "pk" : "rms") + (squared ? "^2" : "") + (density ? (squared ? "/Hz" : "/sqrt(Hz)") : "");
            unit.Clear().Append(scalingMode == SpectrumScaling.Db ? "dB" + name : scalingMode == SpectrumScaling.Dbm ? (density ? "dBm/Hz" : "dBm") : name);
            return r;
        }

        /// <summary>
        /// Finds the fundamental (the largest peak within a main lobe of fundamentalFrequency, or, when
        /// that is within the DC lobe, the largest peak above it) and measures it and its harmonics from
        /// the auto power spectrum: power = sum of the main-lobe bins / enbw of the window, amplitudes in
        /// Vrms, frequency h times the fundamental's. thd is THD + noise in percent: the root of all
        /// power above DC other than the fundamental's, over the fundamental's root.
        /// </summary>
        public static void HarmonicAnalyzer(double[] autoPowerSpectrum, int frameSize, int numberOfHarmonics, WindowType windowType, double samplingRate, double fundamentalFrequency, out double[] amplitudes, out double[] frequencies, out double thd)
        {
            double[] s = autoPowerSpectrum, a = CosineWindow.Terms[windowType == WindowType.None ? (int)ScaledWindowType.Rectangular : (int)windowType - 1];
            double df = samplingRate / frameSize, enbw, cg, f0, p1, total = 0;
            CosineWindow.Gains(a, frameSize, out enbw, out cg);
            int lobe = a.Length, c = (int)System.Math.Round(fundamentalFrequency / df), lo = c - lobe, hi = c + lobe;
            if (lo < lobe)
            {
                lo = lobe;
                hi = s.Length - 1;
            }
            int m = lo;
            for (int k = lo; k <= hi && k < s.Length; k++)
                if (s[k] > s[m])
                    m = k;
            Lobe(s, m, lobe, df, out f0, out p1);
            int count = 0;
            while (count < numberOfHarmonics && (int)System.Math.Round((count + 1) * f0 / df) < s.Length)
                count++;
            amplitudes = new double[count];
            frequencies = new double[count];
            for (int h = 1; h <= count; h++)
            {
                double f, p;
                Lobe(s, (int)System.Math.Round(h * f0 / df), lobe, df, out f, out p);
                amplitudes[h - 1] = System.Math.Sqrt(p / enbw);
                frequencies[h - 1] = h * f0;
            }
            for (int k = lobe; k < s.Length; k++)
                total += s[k];
            thd = 100 * System.Math.Sqrt(System.Math.Max(0, total - p1) / p1);
        }

        /// <summary>Sum of bins centre-half..centre+half (clipped) and their power-weighted frequency.</summary>
        private static void Lobe(double[] s, int centre, int half, double df, out double frequency, out double power)
        {
            double moment = 0;
            power = 0;
            for (int k = System.Math.Max(0, centre - half); k <= centre + half && k < s.Length; k++)
            {
                power += s[k];
                moment += k * df * s[k];
            }
            frequency = power > 0 ? moment / power : centre * df;
        }
    }
}
