// A small working stand-in for the analysis library behind 006_VScope's processing displays, written
// from its callers (GraphInterface.6.cs, GraphInterface.7.cs): the complex number RealFft returns, and
// the namespaces 006 only imports (an internal type each, so that `using` finds them).
namespace NationalInstruments
{
    /// <summary>One complex FFT bin; callers read Real or Imaginary.</summary>
    public struct ComplexDouble
    {
        public ComplexDouble(double real, double imaginary)
        {
            Real = real;
            Imaginary = imaginary;
        }

        public double Real { get; }

        public double Imaginary { get; }
    }
}

namespace NationalInstruments.Analysis.Spectral
{
    internal static class SpectralNamespaceAnchor { }
}

namespace NationalInstruments.Analysis.TimeFrequency
{
    internal static class TimeFrequencyNamespaceAnchor { }
}

namespace NationalInstruments.Analysis.Math
{
    internal static class MathNamespaceAnchor { }
}
