// A small working stand-in for the analysis library behind 006_VScope's processing displays, written
// from its callers (GraphInterface.ApplyFunction.cs, GraphInterface.FileFunction.cs): the complex number RealFft returns.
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
