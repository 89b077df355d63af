/*
 * Reshapes one file channel's sample array in place, through the ref parameter, according to the
 * graph's Y-axis mode. The modes are block averaging, decimation, block RMS, IIR/FIR filtering,
 * windowing, an FFT-family transform, or a spectral measurement. Settings are read from
 * myGraph.Processing, and the channel is looked up in myGraph.FileChannels by index. Some modes
 * also write results back into that channel (peak frequency and power, Value.Min/Max, AC/DC
 * estimates, THD+noise) and set the first Y axis title. Any exception ends in one outer handler
 * that shows it in PForm.ErrorBox instead of passing it up, so info keeps whatever reassignment
 * happened before the failure.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;

using static VScope.Scope;

using Iocomp.Instrumentation.Plotting;

using NationalInstruments;
using NationalInstruments.Analysis;
using NationalInstruments.Analysis.Dsp;
using NationalInstruments.Analysis.Dsp.Filters;
using NationalInstruments.Analysis.SpectralMeasurements;


namespace VScope
{
	internal partial class GraphInterface : System.Windows.Forms.UserControl
	{

		/// <summary>
		/// Replaces info with the processed array for the current Y mode; a mode with no case below
		/// returns info untouched. FileChannelIndex must be a valid index into
		/// myGraph.FileChannels, since the cast on the first line uses it directly.
		/// </summary>
		private void ApplyFunction(ref double[] info, int FileChannelIndex) {

			try {

				// The channel supplies ScanRate for filters and spectra, and Units for the
				// spectrum axis title; its Item entry is also the target of the measurement
				// outputs.
				FileChannel fc = (FileChannel)myGraph.FileChannels.Item[FileChannelIndex];

				int inc;
				int ii, ix;
				int k = 1;

				double av;
				double[] tempDoubleA;

				// Each case builds a new array or transforms info, then assigns it back to the ref
				// parameter so the caller sees the new length.
				switch (myGraph.Axes.Y.Mode) {
					case YAxisModes.AnalogAveraged:
						k = myGraph.Processing.Averaging.DataPointsToAverage;
						// Number of output points is the sample count divided by the block size,
						// rounded up: 10 samples with k = 3 gives 3.333 + 0.667 = 4, while 9
						// samples gives 3 + 0.667, truncated to 3.
						inc = (int)(((double)info.Length / k) + ((k - 1.0) / k));
						tempDoubleA = new double[inc];
						for (ii = 0; ii < inc; ii++) {
							av = 0;
							// Stops at the end of the input, so the last block may be partial; ix
							// then holds the real count used as divisor, e.g. 10 samples with k =
							// 3 makes the fourth block a single sample divided by 1.
							for (ix = 0; (ix < k) && (((ii * k) + ix) < info.Length); ix++) {
								av = av + info[ii * k + ix];
							}
							tempDoubleA[ii] = av / ix;
						}
						info = tempDoubleA;
						break;

					case YAxisModes.AnalogDecimate:
						k = myGraph.Processing.Decimation.DecimateInterval;
						inc = (int)(((double)info.Length / k) + ((k - 1.0) / k));
						tempDoubleA = new double[inc];
						// Keeps every k-th sample starting at index 0, e.g. 10 samples with k = 3
						// keep indices 0, 3, 6 and 9; the bounds check falls back to the final
						// sample if an index would pass the end.
						for (ix = 0; ix < inc; ix++) {
							if ((ix * k) >= info.Length)
								tempDoubleA[ix] = info[info.Length - 1];
							else
								tempDoubleA[ix] = info[ix * k];
						}
						info = tempDoubleA;						
						break;

					case YAxisModes.AnalogRMS:
						k = myGraph.Processing.RMS.DataPointsToRMS;
						inc = (int)(((double)info.Length / k) + ((k - 1.0) / k));
						tempDoubleA = new double[inc];
						for (ii = 0; ii < inc; ii++) {
							av = 0;
							for (ix = 0; (ix < k) && (((ii * k) + ix) < info.Length); ix++) {
								// Sums squares per block; the square root of their mean is the
								// block RMS, and a partial last block is averaged over only its
								// own samples.
								av = av + info[ii * k + ix] * info[ii * k + ix];
							}
							tempDoubleA[ii] = Math.Sqrt(av / ix);
						}
						info = tempDoubleA;
						break;

					case YAxisModes.AnalogFilter:
						// The loop allows one retry: an odd-coefficient error bumps var1 and sets
						// retry, and any error after that, or any other error, is rethrown to the
						// outer handler.
						bool fail = false;
						bool retry = true;

						while (retry) {
							retry = false;
							try {
								// FilterA is chosen by filter family and pass type; if no
								// combination matches it stays null and FilterData throws, which
								// takes the rethrow path below.
								IFilter FilterA = null;
								ProcessFilter pff = myGraph.Processing.Filter;
								switch (pff.Filter) {
									case FilterTypes.Bessel:
										// For the IIR families var1 is cast to int as the first
										// argument; bandpass and bandstop use both stop
										// frequencies, highpass only Lowerstopfreq and lowpass
										// only Upperstopfreq.
										switch (pff.Pass) {
											case PassTypes.Bandpass:
												FilterA = new BesselBandpassFilter((int)pff.var1, fc.ScanRate, pff.Lowerstopfreq, pff.Upperstopfreq);
												break;
											case PassTypes.BandStop:
												FilterA = new BesselBandstopFilter((int)pff.var1, fc.ScanRate, pff.Lowerstopfreq, pff.Upperstopfreq);
												break;
											case PassTypes.HighPass:
												FilterA = new BesselHighpassFilter((int)pff.var1, fc.ScanRate, pff.Lowerstopfreq);
												break;
											case PassTypes.LowPass:
												FilterA = new BesselLowpassFilter((int)pff.var1, fc.ScanRate, pff.Upperstopfreq);
												break;
										}
										break;
									case FilterTypes.Butterworth:
										switch (pff.Pass) {
											case PassTypes.Bandpass:
												FilterA = new ButterworthBandpassFilter((int)pff.var1, fc.ScanRate, pff.Lowerstopfreq, pff.Upperstopfreq);
												break;
											case PassTypes.BandStop:
												FilterA = new ButterworthBandstopFilter((int)pff.var1, fc.ScanRate, pff.Lowerstopfreq, pff.Upperstopfreq);
												break;
											case PassTypes.HighPass:
												FilterA = new ButterworthHighpassFilter((int)pff.var1, fc.ScanRate, pff.Lowerstopfreq);
												break;
											case PassTypes.LowPass:
												FilterA = new ButterworthLowpassFilter((int)pff.var1, fc.ScanRate, pff.Upperstopfreq);
												break;
										}
										break;
									case FilterTypes.ChebyShev:
										switch (pff.Pass) {
											case PassTypes.Bandpass:
												// Chebyshev and inverse Chebyshev take var2 as an
												// extra last argument, and Elliptic takes var2 and
												// var3.
												FilterA = new ChebyshevBandpassFilter((int)pff.var1, fc.ScanRate, pff.Lowerstopfreq, pff.Upperstopfreq, pff.var2);
												break;
											case PassTypes.BandStop:
												FilterA = new ChebyshevBandstopFilter((int)pff.var1, fc.ScanRate, pff.Lowerstopfreq, pff.Upperstopfreq, pff.var2);
												break;
											case PassTypes.HighPass:
												FilterA = new ChebyshevHighpassFilter((int)pff.var1, fc.ScanRate, pff.Lowerstopfreq, pff.var2);
												break;
											case PassTypes.LowPass:
												FilterA = new ChebyshevLowpassFilter((int)pff.var1, fc.ScanRate, pff.Upperstopfreq, pff.var2);
												break;
										}
										break;
									case FilterTypes.Elliptic:
										switch (pff.Pass) {
											case PassTypes.Bandpass:
												FilterA = new EllipticBandpassFilter((int)pff.var1, fc.ScanRate, pff.Lowerstopfreq, pff.Upperstopfreq, pff.var2, pff.var3);
												break;
											case PassTypes.BandStop:
												FilterA = new EllipticBandstopFilter((int)pff.var1, fc.ScanRate, pff.Lowerstopfreq, pff.Upperstopfreq, pff.var2, pff.var3);
												break;
											case PassTypes.HighPass:
												FilterA = new EllipticHighpassFilter((int)pff.var1, fc.ScanRate, pff.Lowerstopfreq, pff.var2, pff.var3);
												break;
											case PassTypes.LowPass:
												FilterA = new EllipticLowpassFilter((int)pff.var1, fc.ScanRate, pff.Upperstopfreq, pff.var2, pff.var3);
												break;
										}
										break;
									case FilterTypes.EquiRipple:
										switch (pff.Pass) {
											case PassTypes.Bandpass:
												// The equiripple constructors take the scan rate
												// first, mix var2 and var3 between the frequency
												// edges in an order that differs per pass type, and
												// put var1 last as an int.
												FilterA = new EquiRippleBandpassFilter(fc.ScanRate, pff.Lowerstopfreq, pff.var3, pff.var2, pff.Upperstopfreq, (int)pff.var1);
												break;
											case PassTypes.BandStop:
												FilterA = new EquiRippleBandstopFilter(fc.ScanRate, pff.var3, pff.Lowerstopfreq, pff.Upperstopfreq, pff.var2, (int)pff.var1);
												break;
											case PassTypes.HighPass:
												FilterA = new EquiRippleHighpassFilter(fc.ScanRate, pff.Lowerstopfreq, pff.var3, (int)pff.var1);
												break;
											case PassTypes.LowPass:
												FilterA = new EquiRippleLowpassFilter(fc.ScanRate, pff.Upperstopfreq, pff.var2, (int)pff.var1);
												break;
										}
										break;
									case FilterTypes.InverseChebyShev:
										switch (pff.Pass) {
											case PassTypes.Bandpass:
												FilterA = new InverseChebyshevBandpassFilter((int)pff.var1, fc.ScanRate, pff.Lowerstopfreq, pff.Upperstopfreq, pff.var2);
												break;
											case PassTypes.BandStop:
												FilterA = new InverseChebyshevBandstopFilter((int)pff.var1, fc.ScanRate, pff.Lowerstopfreq, pff.Upperstopfreq, pff.var2);
												break;
											case PassTypes.HighPass:
												FilterA = new InverseChebyshevHighpassFilter((int)pff.var1, fc.ScanRate, pff.Lowerstopfreq, pff.var2);
												break;
											case PassTypes.LowPass:
												FilterA = new InverseChebyshevLowpassFilter((int)pff.var1, fc.ScanRate, pff.Upperstopfreq, pff.var2);
												break;
										}
										break;
									case FilterTypes.KaiserWindowed:
										switch (pff.Pass) {
											case PassTypes.Bandpass:
												// Kaiser-windowed FIR filters cast both var1 and
												// var2 to int, while the plain windowed FIR filters
												// pass the stored window type after var1.
												FilterA = new KaiserWindowFirBandpassFilter(fc.ScanRate, pff.Lowerstopfreq, pff.Upperstopfreq, (int)pff.var1, (int)pff.var2);
												break;
											case PassTypes.BandStop:
												FilterA = new KaiserWindowFirBandstopFilter(fc.ScanRate, pff.Lowerstopfreq, pff.Upperstopfreq, (int)pff.var1, (int)pff.var2);
												break;
											case PassTypes.HighPass:
												FilterA = new KaiserWindowFirHighpassFilter(fc.ScanRate, pff.Lowerstopfreq, (int)pff.var1, (int)pff.var2);
												break;
											case PassTypes.LowPass:
												FilterA = new KaiserWindowFirLowpassFilter(fc.ScanRate, pff.Upperstopfreq, (int)pff.var1, (int)pff.var2);
												break;
										}
										break;
									case FilterTypes.Windowed:
										switch (pff.Pass) {
											case PassTypes.Bandpass:
												FilterA = new WindowedFirBandpassFilter(fc.ScanRate, pff.Lowerstopfreq, pff.Upperstopfreq, (int)pff.var1, pff.Window.windowtype);
												break;
											case PassTypes.BandStop:
												FilterA = new WindowedFirBandstopFilter(fc.ScanRate, pff.Lowerstopfreq, pff.Upperstopfreq, (int)pff.var1, pff.Window.windowtype);
												break;
											case PassTypes.HighPass:
												FilterA = new WindowedFirHighpassFilter(fc.ScanRate, pff.Lowerstopfreq, (int)pff.var1, pff.Window.windowtype);
												break;
											case PassTypes.LowPass:
												FilterA = new WindowedFirLowpassFilter(fc.ScanRate, pff.Upperstopfreq, (int)pff.var1, pff.Window.windowtype);
												break;
										}
										break;
								}
								inc = info.Length;
								// FilterData returns a new array that replaces the raw samples;
								// its length comes from the library.
								info = FilterA.FilterData(info);

							} catch (Exception e) {

								// The match is on message text, so only an exception whose message
								// begins with exactly this wording triggers the retry.
								if (e.Message.StartsWith("Number of coefficients must be odd for this filter")) {
									// The increment is written into the shared Processing
									// settings, so it persists for later calls and for other
									// channels using the same graph.
									myGraph.Processing.Filter.var1 += 1;
								} else {
									fail = true;
								}
								if (fail) {
									// Reached on a non-matching error or on a second failure after
									// a retry, since fail was set to true before the retry.
									throw e;
								} else {
									fail = true;
									retry = true;
								}
							}
						}
						break;

					//AnalogFFT and AnalogSpectrum are very similar, but there are a lot of differences that made it 
					//very difficult to put elements of either in the other, so they are kept separate.
					case YAxisModes.AnalogWindowedTime:
					case YAxisModes.AnalogFFT:
					case YAxisModes.AnalogSpectrum:
						// t0 and dt stay 1.0 unless a scaled window replaces them, and they are
						// passed on to the peak estimate and the unit conversions below.
						double t0 = 1.0;
						double dt = 1.0;
						ScaledWindow windowa;

						// A window is applied always in windowed-time mode, in FFT mode only when
						// usewindow is set, and in spectrum mode only when a power window is
						// selected; windowed-time mode then ends with just the windowed samples.
						if (myGraph.Axes.Y.Mode == YAxisModes.AnalogWindowedTime
							|| (myGraph.Axes.Y.Mode == YAxisModes.AnalogFFT && myGraph.Processing.FFT.usewindow)
							|| (myGraph.Axes.Y.Mode == YAxisModes.AnalogSpectrum && myGraph.Processing.PowerSpectrum.PowerWindow != NationalInstruments.Analysis.SpectralMeasurements.WindowType.None)) {

							//This section is for applying the windows
							windowa = null;
							if (myGraph.Processing.Window.Scaled) {
								// The stored windowtype is cast to ScaledWindowType
								// here but read as the literal 0–10 list in the unscaled branch.
								// The same number can therefore pick different windows. If no case
								// matches, windowa stays null and Apply throws.
								switch ((ScaledWindowType)myGraph.Processing.Window.windowtype) {
									case ScaledWindowType.Blackman:		
										windowa = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateBlackmanWindow();
										break;
									case ScaledWindowType.BlackmanHarris:		
										windowa = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateBlackmanHarrisWindow();
										break;
									case ScaledWindowType.BlackmanHarris4Term:		
										windowa = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateBlackmanHarris4TermWindow();
										break;
									case ScaledWindowType.BlackmanHarris7Term:											
										windowa = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateBlackmanHarris7TermWindow();
										break;
									case ScaledWindowType.ExactBlackman:				
										windowa = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateExactBlackmanWindow();
										break;
									case ScaledWindowType.FlatTop:						
										windowa = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateFlatTopWindow();
										break;
									case ScaledWindowType.Hamming:						
										windowa = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateHammingWindow();
										break;
									case ScaledWindowType.Hanning:						
										windowa = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateHanningWindow();
										break;
									case ScaledWindowType.LowSideLobe:					
										windowa = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateLowSideLobeWindow();
										break;
									case ScaledWindowType.Rectangular:					
										windowa = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateRectangularWindow();
										break;
								}
							}

							if (myGraph.Processing.Window.Scaled) {
								// The scaled window writes t0 and dt as outputs alongside
								// modifying info.
								windowa.Apply(info, out t0, out dt);
							} else {
								// Unscaled windows change info in place; Exponential, Force and
								// Kaiser take ExtraParam, and CosineTapered uses a fixed 0.5. A
								// value outside 0–10 leaves info unwindowed.
								switch (myGraph.Processing.Window.windowtype) {
									case 0:
										UnscaledWindow.Blackman(info);
										break;
									case 1:
										UnscaledWindow.BlackmanHarris(info);
										break;
									case 2:
										UnscaledWindow.CosineTapered(info, 0.5);
										break;
									case 3:
										UnscaledWindow.ExactBlackman(info);
										break;
									case 4:
										UnscaledWindow.Exponential(info, myGraph.Processing.Window.ExtraParam);
										break;
									case 5:
										UnscaledWindow.FlatTop(info);
										break;
									case 6:
										UnscaledWindow.Force(info, myGraph.Processing.Window.ExtraParam);
										break;
									case 7:
										UnscaledWindow.Hamming(info);
										break;
									case 8:
										UnscaledWindow.Hanning(info);
										break;
									case 9:
										UnscaledWindow.Kaiser(info, myGraph.Processing.Window.ExtraParam);
										break;
									case 10:
										UnscaledWindow.Triangular(info);
										break;
								}
							}
						}
						if (myGraph.Axes.Y.Mode == YAxisModes.AnalogFFT) {

							inc = info.Length;
							tempDoubleA = new double[inc];
							ComplexDouble[] fftass = null;

							// The input is resized to FFT.DataPoints when power-of-two mode is set
							// or the input exceeds 1048576 samples; otherwise the transform runs
							// on the full length.
							if (myGraph.Processing.FFT.power2 || inc > 1048576) {

								tempDoubleA = new double[myGraph.Processing.FFT.DataPoints];
								inc = myGraph.Processing.FFT.DataPoints;
								int cc = 0;
								int sp = 0;

								// A shorter input is copied whole and zero-padded. Otherwise
								// DataPoints samples are taken from the tail when FFT.end is set,
								// else from the head: 1500 samples with 1024 points and end set
								// copy indices 476 to 1499.
								if (myGraph.Processing.FFT.DataPoints > info.Length) {
									cc = info.Length;
								} else {
									cc = inc;
									sp = (myGraph.Processing.FFT.end) ? info.Length - cc : 0;
								}

								Array.Copy(info, sp, tempDoubleA, 0, cc);
								info = tempDoubleA;

								//must order, then pad with zeroes at the end
								for (cc = cc; cc < info.Length; cc++) {
									info[cc] = 0;
								}
							}

							//estimate the peak frequency and power of the file channel
							double[] tempFft;
							double resolution;
							// The peak estimate runs on the windowed and resized samples before
							// the transform, and its outputs go straight into the channel's
							// FreqPeak and PowerPeak fields.
							tempFft = Measurements.AutoPowerSpectrum(info, 1 / (fc.ScanRate * secondsassumptionerr), out resolution);
							Measurements.PowerFrequencyEstimate(tempFft, -1 * secondsassumptionerr * fc.ScanRate, t0, dt, resolution, 7, out myGraph.FileChannels.Item[FileChannelIndex].FreqPeak, out myGraph.FileChannels.Item[FileChannelIndex].PowerPeak);

							// Only RealFft returns a separate complex array; for the other types
							// fftass stays null and the result is read back from info.
							switch (myGraph.Processing.FFT.Type) {
								case TransType.FFT:
									fftass = Transforms.RealFft(info);
									break;
								case TransType.FHartley:
									Transforms.FastHartley(info);
									break;
								case TransType.FHilbert:
									Transforms.FastHilbert(info);
									break;
								case TransType.PowerSpectrum:
									Transforms.PowerSpectrum(info);
									break;
							}

							// Either the real or the imaginary parts are copied back, passing
							// through float precision, while the channel's Value.Max and Value.Min
							// are only ever widened here, never reset.
							if (fftass != null) {
								//will have only real numbers - empty array will have imaginary
								if (myGraph.Processing.FFT.userealvals) {
									for (ii = 0; ii < inc; ii++) {
										info[ii] = (float)(fftass[ii].Real);
										if (fftass[ii].Real > myGraph.FileChannels.Item[FileChannelIndex].Value.Max)
											myGraph.FileChannels.Item[FileChannelIndex].Value.Max = fftass[ii].Real;

										if (fftass[ii].Real < myGraph.FileChannels.Item[FileChannelIndex].Value.Min)
											myGraph.FileChannels.Item[FileChannelIndex].Value.Min = fftass[ii].Real;
									}
								} else {
									for (ii = 0; ii < inc; ii++) {
										info[ii] = (float)(fftass[ii].Imaginary);
										if (fftass[ii].Imaginary > myGraph.FileChannels.Item[FileChannelIndex].Value.Max)
											myGraph.FileChannels.Item[FileChannelIndex].Value.Max = fftass[ii].Imaginary;

										if (fftass[ii].Imaginary < myGraph.FileChannels.Item[FileChannelIndex].Value.Min)
											myGraph.FileChannels.Item[FileChannelIndex].Value.Min = fftass[ii].Imaginary;
									}
								}
							} else {
								for (ii = 0; ii < inc; ii++) {
									if (info[ii] > myGraph.FileChannels.Item[FileChannelIndex].Value.Max)
										myGraph.FileChannels.Item[FileChannelIndex].Value.Max = info[ii];

									if (info[ii] < myGraph.FileChannels.Item[FileChannelIndex].Value.Min)
										myGraph.FileChannels.Item[FileChannelIndex].Value.Min = info[ii];
								}
							}

							//if fft or powerspectrum, reduce to only half of the data
							if (myGraph.Processing.FFT.Type < TransType.PowerSpectrum || myGraph.Processing.FFT.Type == TransType.PowerSpectrum) {
								tempDoubleA = new double[info.Length / 2];
								Array.Copy(info, 0, tempDoubleA, 0, info.Length / 2);
								info = tempDoubleA;
							}

						} else if (myGraph.Axes.Y.Mode == YAxisModes.AnalogSpectrum) {
							inc = info.Length;
							double[] tempFft = new double[inc];
							double[] spectra = null;

							// The spectrum path caps input at 1048576 samples, taking the tail
							// when FFT.end is set (the FFT setting is shared here) and the head
							// otherwise; tempFft is resized to match.
							if (inc > 1048576) {
								tempDoubleA = new double[1048576];
								tempFft = new double[1048576];

								inc = 1048576;
								int cc = 0;
                                int sp = 0;

								cc = inc;
								sp = (myGraph.Processing.FFT.end) ? info.Length - cc : 0;

								Array.Copy(info, sp, tempDoubleA, 0, cc);
								info = tempDoubleA;
							}

							try {
								//This section is for calculating the powerspectrum
								for (ii = 0; ii < inc; ii++)
									tempFft[ii] = info[ii];

							} catch {
								// For some reason this can throw. And if it does, ignore it
							}
							double tresolution;
							// The auto power spectrum is always computed first. AutoSpec shows it
							// directly, and Harmonic feeds it to the harmonic analyzer; the AC/DC
							// estimate and peak estimate use the same samples.
							spectra = Measurements.AutoPowerSpectrum(tempFft, 1 / (fc.ScanRate * secondsassumptionerr), out tresolution);
							Measurements.ACDCEstimator(tempFft, out myGraph.FileChannels.Item[FileChannelIndex].acest, out myGraph.FileChannels.Item[FileChannelIndex].dcest);
							Measurements.PowerFrequencyEstimate(spectra, -1 * secondsassumptionerr * fc.ScanRate, t0, dt, tresolution, 7, out myGraph.FileChannels.Item[FileChannelIndex].FreqPeak, out myGraph.FileChannels.Item[FileChannelIndex].PowerPeak);

							StringBuilder unitz;
							// Each spectrum type sets the Y axis title. A channel unit of "mv" in
							// any case gives mV, anything else gives V, and the title is read from
							// unitz after the conversion call.
							switch ( myGraph.Processing.PowerSpectrum.Type) {
								case SpecType.AutoSpec:
									if (fc.Units.ToLower().Equals("mv"))
										unitz = new StringBuilder("mV");
									else
										unitz = new StringBuilder("V");
									spectra = Measurements.SpectrumUnitConversion(spectra,
									SpectrumType.Power,
									myGraph.Processing.PowerSpectrum.Scaling,
									myGraph.Processing.PowerSpectrum.Units,
									tresolution, t0, dt, unitz);
									WaveformGraph1.YAxes[0].TitleText = unitz.ToString();
									break;
								case SpecType.Amplitude:
								case SpecType.Phase:
									//This section is for calculating amplitudes and phases
									double[] amps = null;
									double[] phase = null;
									// Amplitude and phase come from one call on the time samples,
									// with unWrap deciding phase unwrapping; the resolution it
									// returns replaces the power-spectrum one.
									Measurements.AmplitudePhaseSpectrum(tempFft,
										myGraph.Processing.PowerSpectrum.unWrap,
										1 / (fc.ScanRate * secondsassumptionerr), out amps, out phase, out tresolution);

                                    if (myGraph.Processing.PowerSpectrum.Type == SpecType.Amplitude) {
										spectra = amps;
										if (fc.Units.ToLower().Equals("mv"))
											unitz = new StringBuilder("mV");
										else
											unitz = new StringBuilder("V");

										spectra = Measurements.SpectrumUnitConversion(spectra,
										SpectrumType.Amplitude,
										myGraph.Processing.PowerSpectrum.Scaling,
										myGraph.Processing.PowerSpectrum.Units,
										tresolution, t0, dt, unitz);
										WaveformGraph1.YAxes[0].TitleText = unitz.ToString();
									} else {
										spectra = phase;
										// Phase values skip unit conversion and are labelled in
										// radians.
										WaveformGraph1.YAxes[0].TitleText = "Radians";
									}
									break;
								case SpecType.Harmonic:
									//This section is for calculating the harmonics and thd+noise
									double bandwidth = (double)2 * info.Length / fc.ScanRate;
									
									double[] amp;
									double[] freq;
									Measurements.HarmonicAnalyzer(spectra, inc, myGraph.Processing.PowerSpectrum.numHarmonics, myGraph.Processing.PowerSpectrum.PowerWindow, secondsassumptionerr * fc.ScanRate, secondsassumptionerr * (1 / bandwidth), out amp, out freq, out myGraph.FileChannels.Item[FileChannelIndex].thdNoise);
									// The result holds numHarmonics amplitudes followed by
									// numHarmonics frequencies; slots with no harmonic stay 0.
									spectra = new double[2 * myGraph.Processing.PowerSpectrum.numHarmonics];
									if (fc.Units.ToLower().Equals("mv"))
										unitz = new StringBuilder("mV");
									else
										unitz = new StringBuilder("V");

									amp = Measurements.SpectrumUnitConversion(amp,
										SpectrumType.Amplitude,
										myGraph.Processing.PowerSpectrum.Scaling,
										myGraph.Processing.PowerSpectrum.Units,
										tresolution, t0, dt, unitz);
									WaveformGraph1.YAxes[0].TitleText = unitz.ToString();

									//The sort and shuffle is used to get the frequencies matched correctly since HarmonicAnalyzer sorts amp
									double[] freez = new double[freq.Length];
									freq.CopyTo(freez, 0);
									Array.Sort(freq);
									double[] amps2 = new double[amp.Length];
									amp.CopyTo(amps2, 0);
									for (int i = 0; i < amp.Length; i++) {
										int loc = Array.BinarySearch(freq, freez[i]);
										amp[loc] = amps2[i];
									}

									for (int i = 0; i < myGraph.Processing.PowerSpectrum.numHarmonics; i++) {
										if (i < amp.Length) {
											spectra[i] = amp[i];
											spectra[i + myGraph.Processing.PowerSpectrum.numHarmonics] = (float)freq[i];
										} else {
											spectra[i] = 0;
										}
									}
									break;
							}

							// The chosen spectrum is written over the front of info in float
							// precision, then info is cut to the spectrum's length if it is
							// longer.
							for (int i = 0; i < spectra.Length; i++)
								info[i] = (float)spectra[i];
							

							if (info.Length > spectra.Length) {
								tempDoubleA = new double[spectra.Length];
								Array.Copy(info, 0, tempDoubleA, 0, spectra.Length);
								info = tempDoubleA;
							}

						}

						break;
				}
			} catch (Exception e) {
				// Message and stack trace are shown to the user; nothing is rethrown, so the
				// caller continues with info as it stands.
				PForm.ErrorBox.Show(e.Message + Environment.NewLine + e.StackTrace);
			}
		}
	}


}
