/*
 * Reworks the graph's sample buffer according to the Y-axis mode before it is drawn. The modes are
 * block averaging, decimation, block RMS, filtering, windowing, an FFT-family transform or a
 * spectral measurement. Samples are interleaved by channel: sample i of channel j sits at index
 * i*Channels.Count+j, and every branch reads and writes that layout. Averaging, decimation, RMS
 * and the resizing FFT/spectrum steps install a new array in Buffer.RawData, while filtering and
 * windowing write back into the array they read. The FFT and spectrum modes also store per-channel
 * peak, AC/DC, THD and min/max results on the graph's channel items and set the Y-axis title. Any
 * exception ends processing and is shown through PForm.ErrorBox.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Iocomp.Instrumentation.Plotting;

namespace VScope
{
	internal partial class GraphInterface : System.Windows.Forms.UserControl
	{
		private void ApplyFunction()
		{
			// One catch covers every mode, so a failure part-way leaves earlier writes into a in
			// place; the averaging, decimation and RMS branches only assign RawData at the end, so
			// a failure there leaves the old buffer as it was.
			try
			{
				// a is the working array for every mode, and the filter and window paths write
				// their output straight back into it without reassigning RawData.
				float[] a = myGraph.Processing.Buffer.RawData;
				int start,end,count = 1;
				float avg;
				float[] raw = null;

				switch(myGraph.Axes.Y.Mode)
				{
					case Scope.YAxisModes.AnalogAveraged:

						// The acquisition's own averaging amount overrides the panel setting when
						// HostAvg is on and the acquisition is in averaging mode.
						count = myGraph.Processing.Averaging.DataPointsToAverage;
						if(myGraph.Processing.Averaging.HostAvg && PForm.RawData.InAvgMode)
						{
							count = PForm.RawData.AvgAmount;
						}
						// (count-1)/count is integer division, so it adds 0 for any count of 1 or
						// more. Example: 12 samples, 2 channels, count 3 gives start = (12/3)/2 =
						// 2 output points per channel.
						start = (int)(((double)a.Length/(double)count + (count-1)/count)/myGraph.Channels.Count);
						// With the same numbers this is 12/3 = 4 slots, enough for 2 points on
						// each of 2 channels, written interleaved.
						raw = new float[(int)((double)a.Length/(double)count)+(count-1)/count];

						for(int j = 0;j<myGraph.Channels.Count;j++)
						{
							for(int i=0;i<start;i++)
							{
								avg = 0;
								end = 0;
								// Block i of channel j covers scans i*count to i*count+count-1.
								// For i=1, j=0, count=3 and 2 channels, it reads indices 6, 8 and
								// 10.
								while(end<count && (i*count+end)<a.Length)
								{
									avg+=a[(i*count+end)*myGraph.Channels.Count+j];
									end++;
								}

								// end holds how many samples were actually summed, so a block cut
								// short by the guard is divided by its real size rather than by
								// count.
								raw[i*myGraph.Channels.Count+j] = avg/end;
							}	
						}

						myGraph.Processing.Buffer.RawData = raw;
						break;

					case Scope.YAxisModes.AnalogDecimate:

						count = myGraph.Processing.Decimation.DecimateInterval;
						// Same sizing as averaging. With 12 samples, 2 channels and an interval of
						// 3, each channel gets 2 points.
						start = (int)(((double)a.Length/(double)count + (count-1)/count)/myGraph.Channels.Count);
						raw = new float[(int)((double)a.Length/(double)count)+(count-1)/count];
						for(int j = 0;j<myGraph.Channels.Count;j++)
						{
							for(int i=0;i<start;i++)
							{
								// Keeps the first sample of every count-th scan. With the numbers
								// above, channel 0 takes indices 0 and 6 and channel 1 takes 1 and
								// 7. An index past the end falls back to the buffer's last
								// element.
								if((i*count*myGraph.Channels.Count)+j >= a.Length)
								{
									raw[i*myGraph.Channels.Count+j] = a[a.Length-1];
								}
								else
								{
									raw[i*myGraph.Channels.Count+j] = a[i*count*myGraph.Channels.Count+j];
								}
							}	
						}

						myGraph.Processing.Buffer.RawData = raw;
						break;

					case Scope.YAxisModes.AnalogRMS:
						count = myGraph.Processing.RMS.DataPointsToRMS;
						start = (int)(((double)a.Length/(double)count + (count-1)/count)/myGraph.Channels.Count);
						// Here the fraction is computed in double, so the length rounds up in
						// effect. Example: 12 samples with count 5 gives (int)(2.4+0.8) = 3 slots.
						raw = new float[(int)((double)a.Length/(double)count+((double)(count-1)/(double)count))];

						for(int j = 0;j<myGraph.Channels.Count;j++)
						{
							for(int i=0;i<start;i++)
							{
								avg = 0;
								end = 0;
								// Unlike the averaging guard, this one checks the real interleaved
								// index, so a block stops at the buffer's end.
								while(end<count && ((i*count+end)*myGraph.Channels.Count+j)<a.Length)
								{
									avg+=a[(i*count+end)*myGraph.Channels.Count+j]*a[(i*count+end)*myGraph.Channels.Count+j];
									end++;
								}

								// Root of the mean square over the samples actually summed, end of
								// them.
								raw[i*myGraph.Channels.Count+j] = (float)Math.Sqrt(avg/end);
							}	
						}

						myGraph.Processing.Buffer.RawData = raw;
						break;

					case Scope.YAxisModes.AnalogFilter:
						bool err = false;
						bool done = true;
						// Runs the filter at most twice. A retry happens only after the first
						// odd-coefficient failure, when the order is bumped by one.
						while(done)
						{
							done = false;
							try
							{
								NationalInstruments.Analysis.Dsp.Filters.IFilter filter = null;
								Scope.ProcessFilter f = myGraph.Processing.Filter;

								// The IIR constructors take (int)var1, the sample rate
								// 1/TimeBetweenUpdates and cutoffs. High-pass uses Lowerstopfreq,
								// low-pass uses Upperstopfreq and the band types use both.
								// Chebyshev and inverse Chebyshev also take var2, and Elliptic
								// takes var2 and var3. If the filter and pass pair matches no
								// case, filter stays null and FilterData throws, which ends in the
								// error box.
								switch(f.Filter)
								{
									case Scope.FilterTypes.Bessel:
										switch(f.Pass)
										{
											case Scope.PassTypes.Bandpass:
												filter = new NationalInstruments.Analysis.Dsp.Filters.BesselBandpassFilter((int)f.var1,1/PForm.RawData.TimeBetweenUpdates,f.Lowerstopfreq,f.Upperstopfreq);
												break;

											case Scope.PassTypes.BandStop:
												filter = new NationalInstruments.Analysis.Dsp.Filters.BesselBandstopFilter((int)f.var1,1/PForm.RawData.TimeBetweenUpdates,f.Lowerstopfreq,f.Upperstopfreq);
												break;

											case Scope.PassTypes.HighPass:
												filter = new NationalInstruments.Analysis.Dsp.Filters.BesselHighpassFilter((int)f.var1,1/PForm.RawData.TimeBetweenUpdates,f.Lowerstopfreq);
												break;

											case Scope.PassTypes.LowPass:
												filter = new NationalInstruments.Analysis.Dsp.Filters.BesselLowpassFilter((int)f.var1,1/PForm.RawData.TimeBetweenUpdates,f.Upperstopfreq);
												break;
										}
										break;

									case Scope.FilterTypes.Butterworth:
										switch(f.Pass)
										{
											case Scope.PassTypes.Bandpass:
												filter = new NationalInstruments.Analysis.Dsp.Filters.ButterworthBandpassFilter((int)f.var1,1/PForm.RawData.TimeBetweenUpdates,f.Lowerstopfreq,f.Upperstopfreq);
												break;

											case Scope.PassTypes.BandStop:
												filter = new NationalInstruments.Analysis.Dsp.Filters.ButterworthBandstopFilter((int)f.var1,1/PForm.RawData.TimeBetweenUpdates,f.Lowerstopfreq,f.Upperstopfreq);
												break;

											case Scope.PassTypes.HighPass:
												filter = new NationalInstruments.Analysis.Dsp.Filters.ButterworthHighpassFilter((int)f.var1,1/PForm.RawData.TimeBetweenUpdates,f.Lowerstopfreq);
												break;

											case Scope.PassTypes.LowPass:
												filter = new NationalInstruments.Analysis.Dsp.Filters.ButterworthLowpassFilter((int)f.var1,1/PForm.RawData.TimeBetweenUpdates,f.Upperstopfreq);
												break;
										}
										break;

									case Scope.FilterTypes.ChebyShev:
										switch(f.Pass)
										{
											case Scope.PassTypes.Bandpass:
												filter = new NationalInstruments.Analysis.Dsp.Filters.ChebyshevBandpassFilter((int)f.var1,1/PForm.RawData.TimeBetweenUpdates,f.Lowerstopfreq,f.Upperstopfreq,f.var2);
												break;

											case Scope.PassTypes.BandStop:
												filter = new NationalInstruments.Analysis.Dsp.Filters.ChebyshevBandstopFilter((int)f.var1,1/PForm.RawData.TimeBetweenUpdates,f.Lowerstopfreq,f.Upperstopfreq,f.var2);
												break;

											case Scope.PassTypes.HighPass:
												filter = new NationalInstruments.Analysis.Dsp.Filters.ChebyshevHighpassFilter((int)f.var1,1/PForm.RawData.TimeBetweenUpdates,f.Lowerstopfreq,f.var2);
												break;

											case Scope.PassTypes.LowPass:
												filter = new NationalInstruments.Analysis.Dsp.Filters.ChebyshevLowpassFilter((int)f.var1,1/PForm.RawData.TimeBetweenUpdates,f.Upperstopfreq,f.var2);
												break;
										}
										break;

									case Scope.FilterTypes.Elliptic:
										switch(f.Pass)
										{
											case Scope.PassTypes.Bandpass:
												filter = new NationalInstruments.Analysis.Dsp.Filters.EllipticBandpassFilter((int)f.var1,1/PForm.RawData.TimeBetweenUpdates,f.Lowerstopfreq,f.Upperstopfreq,f.var2,f.var3);
												break;

											case Scope.PassTypes.BandStop:
												filter = new NationalInstruments.Analysis.Dsp.Filters.EllipticBandstopFilter((int)f.var1,1/PForm.RawData.TimeBetweenUpdates,f.Lowerstopfreq,f.Upperstopfreq,f.var2,f.var3);
												break;

											case Scope.PassTypes.HighPass:
												filter = new NationalInstruments.Analysis.Dsp.Filters.EllipticHighpassFilter((int)f.var1,1/PForm.RawData.TimeBetweenUpdates,f.Lowerstopfreq,f.var2,f.var3);
												break;

											case Scope.PassTypes.LowPass:
												filter = new NationalInstruments.Analysis.Dsp.Filters.EllipticLowpassFilter((int)f.var1,1/PForm.RawData.TimeBetweenUpdates,f.Upperstopfreq,f.var2,f.var3);
												break;
										}
										break;

									case Scope.FilterTypes.EquiRipple:
										switch(f.Pass)
										{
											case Scope.PassTypes.Bandpass:
												// The EquiRipple constructors take the sample rate
												// first and (int)var1 last, and the positions of
												// var2 and var3 differ between the band and
												// single-edge variants.
												filter = new NationalInstruments.Analysis.Dsp.Filters.EquiRippleBandpassFilter(1/PForm.RawData.TimeBetweenUpdates,f.Lowerstopfreq,f.var3,f.var2,f.Upperstopfreq,(int)f.var1);
												break;

											case Scope.PassTypes.BandStop:
												filter = new NationalInstruments.Analysis.Dsp.Filters.EquiRippleBandstopFilter(1/PForm.RawData.TimeBetweenUpdates,f.var3,f.Lowerstopfreq,f.Upperstopfreq,f.var2,(int)f.var1);
												break;

											case Scope.PassTypes.HighPass:
												filter = new NationalInstruments.Analysis.Dsp.Filters.EquiRippleHighpassFilter(1/PForm.RawData.TimeBetweenUpdates,f.Lowerstopfreq,f.var3,(int)f.var1);
												break;

											case Scope.PassTypes.LowPass:
												filter = new NationalInstruments.Analysis.Dsp.Filters.EquiRippleLowpassFilter(1/PForm.RawData.TimeBetweenUpdates,f.Upperstopfreq,f.var2,(int)f.var1);
												break;
										}
										break;

									case Scope.FilterTypes.InverseChebyShev:
										switch(f.Pass)
										{
											case Scope.PassTypes.Bandpass:
												filter = new NationalInstruments.Analysis.Dsp.Filters.InverseChebyshevBandpassFilter((int)f.var1,1/PForm.RawData.TimeBetweenUpdates,f.Lowerstopfreq,f.Upperstopfreq,f.var2);
												break;

											case Scope.PassTypes.BandStop:
												filter = new NationalInstruments.Analysis.Dsp.Filters.InverseChebyshevBandstopFilter((int)f.var1,1/PForm.RawData.TimeBetweenUpdates,f.Lowerstopfreq,f.Upperstopfreq,f.var2);
												break;

											case Scope.PassTypes.HighPass:
												filter = new NationalInstruments.Analysis.Dsp.Filters.InverseChebyshevHighpassFilter((int)f.var1,1/PForm.RawData.TimeBetweenUpdates,f.Lowerstopfreq,f.var2);
												break;

											case Scope.PassTypes.LowPass:
												filter = new NationalInstruments.Analysis.Dsp.Filters.InverseChebyshevLowpassFilter((int)f.var1,1/PForm.RawData.TimeBetweenUpdates,f.Upperstopfreq,f.var2);
												break;
										}
										break;

									case Scope.FilterTypes.KaiserWindowed:
										switch(f.Pass)
										{
											case Scope.PassTypes.Bandpass:
												// The Kaiser FIR variants pass both var1 and var2 as
												// integers after the cutoffs.
												filter = new NationalInstruments.Analysis.Dsp.Filters.KaiserWindowFirBandpassFilter(1/PForm.RawData.TimeBetweenUpdates,f.Lowerstopfreq,f.Upperstopfreq,(int)f.var1,(int)f.var2);
												break;

											case Scope.PassTypes.BandStop:
												filter = new NationalInstruments.Analysis.Dsp.Filters.KaiserWindowFirBandstopFilter(1/PForm.RawData.TimeBetweenUpdates,f.Lowerstopfreq,f.Upperstopfreq,(int)f.var1,(int)f.var2);
												break;

											case Scope.PassTypes.HighPass:
												filter = new NationalInstruments.Analysis.Dsp.Filters.KaiserWindowFirHighpassFilter(1/PForm.RawData.TimeBetweenUpdates,f.Lowerstopfreq,(int)f.var1,(int)f.var2);
												break;

											case Scope.PassTypes.LowPass:
												filter = new NationalInstruments.Analysis.Dsp.Filters.KaiserWindowFirLowpassFilter(1/PForm.RawData.TimeBetweenUpdates,f.Upperstopfreq,(int)f.var1,(int)f.var2);
												break;
										}
										break;

									case Scope.FilterTypes.Windowed:
										switch(f.Pass)
										{
											case Scope.PassTypes.Bandpass:
												// The windowed FIR variants take the window kind
												// from f.Window.windowtype rather than from the
												// Processing.Window settings.
												filter = new NationalInstruments.Analysis.Dsp.Filters.WindowedFirBandpassFilter(1/PForm.RawData.TimeBetweenUpdates,f.Lowerstopfreq,f.Upperstopfreq,(int)f.var1,f.Window.windowtype);
												break;

											case Scope.PassTypes.BandStop:
												filter = new NationalInstruments.Analysis.Dsp.Filters.WindowedFirBandstopFilter(1/PForm.RawData.TimeBetweenUpdates,f.Lowerstopfreq,f.Upperstopfreq,(int)f.var1,f.Window.windowtype);
												break;

											case Scope.PassTypes.HighPass:
												filter = new NationalInstruments.Analysis.Dsp.Filters.WindowedFirHighpassFilter(1/PForm.RawData.TimeBetweenUpdates,f.Lowerstopfreq,(int)f.var1,f.Window.windowtype);
												break;

											case Scope.PassTypes.LowPass:
												filter = new NationalInstruments.Analysis.Dsp.Filters.WindowedFirLowpassFilter(1/PForm.RawData.TimeBetweenUpdates,f.Upperstopfreq,(int)f.var1,f.Window.windowtype);
												break;
										}
										break;
								}

								// Samples per channel. When a.Length is not a multiple of the
								// channel count, the trailing remainder is never copied out or
								// filtered.
								start = a.Length/myGraph.Channels.Count;
								double[] filtered = new double[start];

								for(int j=0;j<myGraph.Channels.Count;j++)
								{
									for(int i = 0;i<start;i++)
									{
										// Deinterleaves channel j into a contiguous array for the
										// filter, then the loop below interleaves the result back
										// into a.
										filtered[i] = a[i*myGraph.Channels.Count+j];
									}

									filtered = filter.FilterData(filtered);

									for(int i = 0;i<start;i++)
									{
										a[i*myGraph.Channels.Count+j] = (float)filtered[i];
									}
								}
							}
							catch(Exception e)
							{
								// The retry is keyed on the start of the exception message text,
								// so it fires only when that text matches exactly. Example: var1
								// 10 fails this way, becomes 11, and the loop runs once more.
								if(e.Message.StartsWith("Number of coefficients must be odd for this filter"))
								{
									myGraph.Processing.Filter.var1 += 1;
								}
								else
								{
									err = true;
								}

								// err is false only on the first odd-coefficient failure. That
								// case sets err and done so the loop runs again, and any later
								// failure, including a second odd-coefficient one, is rethrown to
								// the outer catch.
								if(err)
								{
									throw e;
								}
								else
								{
									err = true;
									done = true;
								}

							}
						}
						break;

					case Scope.YAxisModes.AnalogWindowedTime:
					case Scope.YAxisModes.AnalogFFT:
					case Scope.YAxisModes.AnalogSpectrum:
						double ampc = 1;
						double enbw = 1;

						// ampc and enbw stay 1 when no window is applied or an unscaled one is
						// used, so later conversions get neutral gain factors. Only a scaled
						// window's Apply replaces them. Spectrum mode skips windowing when
						// PowerWindow is None.
						if(myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogWindowedTime || (myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogFFT && myGraph.Processing.FFT.usewindow) || (myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogSpectrum && myGraph.Processing.PowerSpectrum.PowerWindow != NationalInstruments.Analysis.SpectralMeasurements.WindowType.None))
						{
							// Scaled windows are built once as objects whose Apply also returns
							// ampc and enbw. Unscaled windows are plain static calls chosen by
							// integer code below.
							NationalInstruments.Analysis.Dsp.ScaledWindow w = null;

							if(myGraph.Processing.Window.Scaled)
							{
								// windowtype is stored as an integer and cast to the scaled enum,
								// so its meaning depends on whether Scaled is set.
								switch((NationalInstruments.Analysis.Dsp.ScaledWindowType)myGraph.Processing.Window.windowtype)
								{
									case NationalInstruments.Analysis.Dsp.ScaledWindowType.Blackman:
										w = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateBlackmanWindow();
										break;
									case NationalInstruments.Analysis.Dsp.ScaledWindowType.BlackmanHarris:
										w = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateBlackmanHarrisWindow();
										break;
									case NationalInstruments.Analysis.Dsp.ScaledWindowType.BlackmanHarris4Term:
										w = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateBlackmanHarris4TermWindow();
										break;
									case NationalInstruments.Analysis.Dsp.ScaledWindowType.BlackmanHarris7Term:
										w = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateBlackmanHarris7TermWindow();
										break;
									case NationalInstruments.Analysis.Dsp.ScaledWindowType.ExactBlackman:
										w = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateExactBlackmanWindow();
										break;
									case NationalInstruments.Analysis.Dsp.ScaledWindowType.FlatTop:
										w = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateFlatTopWindow();
										break;
									case NationalInstruments.Analysis.Dsp.ScaledWindowType.Hamming:
										w = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateHammingWindow();
										break;
									case NationalInstruments.Analysis.Dsp.ScaledWindowType.Hanning:
										w = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateHanningWindow();
										break;
									case NationalInstruments.Analysis.Dsp.ScaledWindowType.LowSideLobe:
										w = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateLowSideLobeWindow();
										break;
									case NationalInstruments.Analysis.Dsp.ScaledWindowType.Rectangular:
										w = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateRectangularWindow();
										break;
								}
							}

							start = a.Length/myGraph.Channels.Count;
							double[] wind = new double[start];

							for(int j=0;j<myGraph.Channels.Count;j++)
							{
								for(int i = 0;i<start;i++)
								{
									wind[i] = a[i*myGraph.Channels.Count+j];
								}

								// ampc and enbw are overwritten for each channel, so the peak and
								// unit-conversion steps later see the values from the last channel
								// windowed.
								if(myGraph.Processing.Window.Scaled)
								{
									w.Apply(wind,out ampc,out enbw);
								}
								else
								{
									// Codes 0 to 10 select the unscaled window. Any other value
									// leaves the channel data unchanged. Exponential, Force and
									// Kaiser take ExtraParam, and CosineTapered uses a fixed 0.5.
									switch(myGraph.Processing.Window.windowtype)
									{
										case 0:
											NationalInstruments.Analysis.Dsp.UnscaledWindow.Blackman(wind);
											break;
										case 1:
											NationalInstruments.Analysis.Dsp.UnscaledWindow.BlackmanHarris(wind);
											break;
										case 2:
											NationalInstruments.Analysis.Dsp.UnscaledWindow.CosineTapered(wind,0.5);
											break;
										case 3:
											NationalInstruments.Analysis.Dsp.UnscaledWindow.ExactBlackman(wind);
											break;
										case 4:
											NationalInstruments.Analysis.Dsp.UnscaledWindow.Exponential(wind,myGraph.Processing.Window.ExtraParam);
											break;
										case 5:
											NationalInstruments.Analysis.Dsp.UnscaledWindow.FlatTop(wind);
											break;
										case 6:
											NationalInstruments.Analysis.Dsp.UnscaledWindow.Force(wind,myGraph.Processing.Window.ExtraParam);
											break;
										case 7:
											NationalInstruments.Analysis.Dsp.UnscaledWindow.Hamming(wind);
											break;
										case 8:
											NationalInstruments.Analysis.Dsp.UnscaledWindow.Hanning(wind);
											break;
										case 9:
											NationalInstruments.Analysis.Dsp.UnscaledWindow.Kaiser(wind,myGraph.Processing.Window.ExtraParam);
											break;
										case 10:
											NationalInstruments.Analysis.Dsp.UnscaledWindow.Triangular(wind);
											break;
									}
								}

								for(int i = 0;i<start;i++)
								{
									// The windowed channel is written back into a, so
									// AnalogWindowedTime ends here with the modified buffer as its
									// display data.
									a[i*myGraph.Channels.Count+j] = (float)wind[i];
								}
							}
						}

						if(myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogFFT)
						{
							start = a.Length/myGraph.Channels.Count;
							double[] std = new double[start];
							NationalInstruments.ComplexDouble[] stc = null;
							double df;
							
							// A transform length of DataPoints is forced when power2 is set or
							// when a channel exceeds 1048576 (2^20) samples, and RawData is
							// replaced by a buffer of exactly DataPoints scans.
							if(myGraph.Processing.FFT.power2 || start > 1048576)
							{
								myGraph.Processing.Buffer.RawData = new float[(myGraph.Processing.FFT.DataPoints)*myGraph.Channels.Count];
								std = new double[myGraph.Processing.FFT.DataPoints];

								start = myGraph.Processing.FFT.DataPoints;
								int cur1 = 0, ind = 0;

								// When DataPoints exceeds the samples per channel, the whole
								// buffer is copied and the rest zero-filled. Otherwise DataPoints
								// scans of all channels are taken from the start, or from the tail
								// when FFT.end is set.
								if(myGraph.Processing.FFT.DataPoints > a.Length/myGraph.Channels.Count)
								{
									cur1 = a.Length;
								}
								else
								{	
									cur1 = start*myGraph.Channels.Count;
									// Example with one channel and DataPoints 2048: a 3000-sample
									// buffer copies indices 952..2999 when FFT.end is set,
									// otherwise 0..2047. If DataPoints were 4096, all 3000 samples
									// would be copied and 3000..4095 zeroed.
									ind = (myGraph.Processing.FFT.end) ? a.Length-cur1 : 0;
								}
							
								Array.Copy(a,ind,myGraph.Processing.Buffer.RawData,0,cur1);
				
								a = myGraph.Processing.Buffer.RawData;
					
								// Zero-pads from the end of the copied data to the end of the new
								// buffer. When the whole buffer was taken, this is the padding up
								// to DataPoints.
								for(cur1 = cur1;cur1<a.Length;cur1++)
								{
									a[cur1] = 0;
								}
							}

							for(int j = 0;j<myGraph.Channels.Count;j++)
							{
								try
								{
									// Any exception while gathering this channel is ignored, and
									// the steps below run on whatever std holds.
									for(int i =0;i<start;i++)
									{
										std[i] = a[i*myGraph.Channels.Count+j];
									}
								}
								catch{}

								// The spectrum is taken before the transform below changes std, so
								// the peak estimate always reflects the windowed time data. df
								// receives the frequency spacing.
								double[] dt = NationalInstruments.Analysis.SpectralMeasurements.Measurements.AutoPowerSpectrum(std,PForm.RawData.TimeBetweenUpdates/secondsassumptionerr,out df);
									
								// The peak frequency and power are stored directly on channel j's
								// item through out parameters.
								NationalInstruments.Analysis.SpectralMeasurements.Measurements.PowerFrequencyEstimate(dt,-1*secondsassumptionerr/PForm.RawData.TimeBetweenUpdates,ampc,enbw,df,7,out myGraph.Channels.Item[j].FreqPeak,out myGraph.Channels.Item[j].PowerPeak);
					
								// Only FFT returns a new complex array. The Hartley, Hilbert and
								// power-spectrum calls are followed by reading std back, so their
								// results are taken from std itself.
								switch(myGraph.Processing.FFT.Type)
								{
									case Scope.TransType.FFT:
										stc = NationalInstruments.Analysis.Dsp.Transforms.RealFft(std);
										break;
									case Scope.TransType.FHartley:
										NationalInstruments.Analysis.Dsp.Transforms.FastHartley(std);
										break;
									case Scope.TransType.FHilbert:
										NationalInstruments.Analysis.Dsp.Transforms.FastHilbert(std);
										break;
									case Scope.TransType.PowerSpectrum:
										NationalInstruments.Analysis.Dsp.Transforms.PowerSpectrum(std);
										break;
								}
													
								// stc is declared outside the channel loop and set only by the FFT
								// case, so it picks the complex-output branch for every channel
								// once the type is FFT.
								if(stc != null)
								{
									if(myGraph.Processing.FFT.userealvals)
									{
										for(int i=0;i<start;i++)
										{
											a[i*myGraph.Channels.Count+j] = (float)stc[i].Real;
											
											// Value.Max and Value.Min are only widened here and
											// never reset, so they keep the extremes seen so far
											// across all channels and earlier calls.
											if(stc[i].Real > myGraph.Channels.Item[j].Value.Max)
											{
												myGraph.Channels.Item[j].Value.Max = stc[i].Real;
											}
											if(stc[i].Real < myGraph.Channels.Item[j].Value.Min)
											{
												myGraph.Channels.Item[j].Value.Min = stc[i].Real;
											}
										}
									}
									else
									{
										for(int i=0;i<start;i++)
										{
											a[i*myGraph.Channels.Count+j] = (float)stc[i].Imaginary;
											
											if(stc[i].Imaginary > myGraph.Channels.Item[j].Value.Max)
											{
												myGraph.Channels.Item[j].Value.Max = stc[i].Imaginary;
											}
											if(stc[i].Imaginary < myGraph.Channels.Item[j].Value.Min)
											{
												myGraph.Channels.Item[j].Value.Min = stc[i].Imaginary;
											}
										}
									}
								}
								else
								{
									for(int i=0;i<start;i++)
									{
										a[i*myGraph.Channels.Count+j] = (float)std[i];
										
										if(std[i] > myGraph.Channels.Item[j].Value.Max)
										{
											myGraph.Channels.Item[j].Value.Max = std[i];
										}
										if(std[i] < myGraph.Channels.Item[j].Value.Min)
										{
											myGraph.Channels.Item[j].Value.Min = std[i];
										}
									}
								}
							}

							// Covers every TransType ordered at or before PowerSpectrum. The
							// buffer is cut to its first half, for example 4096 values to 2048.
							if(myGraph.Processing.FFT.Type < Scope.TransType.PowerSpectrum || myGraph.Processing.FFT.Type == Scope.TransType.PowerSpectrum)
							{
								//assume only a single channel
								myGraph.Processing.Buffer.RawData = new float[a.Length/2];
								Array.Copy(a,0,myGraph.Processing.Buffer.RawData,0,a.Length/2);
								a = myGraph.Processing.Buffer.RawData;
							}
						}
						else if(myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogSpectrum)
						{
							start = a.Length/myGraph.Channels.Count;
							double[] std = new double[start];
							double[] retspec = null;
							double df;
							
							// Same 2^20 cap as the FFT path, taking the first or last 1048576
							// scans of all channels depending on FFT.end. This path does no zero
							// padding.
							if(start > 1048576)
							{
								myGraph.Processing.Buffer.RawData = new float[1048576*myGraph.Channels.Count];
								std = new double[1048576];

								start = 1048576;
								int cur1 = 0, ind = 0;

								cur1 = start*myGraph.Channels.Count;
								ind = (myGraph.Processing.FFT.end) ? a.Length-cur1 : 0;
							
								Array.Copy(a,ind,myGraph.Processing.Buffer.RawData,0,cur1);
				
								a = myGraph.Processing.Buffer.RawData;
							}

							for(int j = 0;j<myGraph.Channels.Count;j++)
							{
								try
								{
									for(int i =0;i<start;i++)
									{
										std[i] = a[i*myGraph.Channels.Count+j];
									}
								}
								catch{}

								// The power spectrum, AC/DC estimate and peak estimate are
								// computed for every spectrum type before the switch decides what
								// is displayed.
								retspec = NationalInstruments.Analysis.SpectralMeasurements.Measurements.AutoPowerSpectrum(std,PForm.RawData.TimeBetweenUpdates/secondsassumptionerr,out df);
								NationalInstruments.Analysis.SpectralMeasurements.Measurements.ACDCEstimator(std,out myGraph.Channels.Item[j].acest,out myGraph.Channels.Item[j].dcest);
									
								NationalInstruments.Analysis.SpectralMeasurements.Measurements.PowerFrequencyEstimate(retspec,-1*secondsassumptionerr/PForm.RawData.TimeBetweenUpdates,ampc,enbw,df,7,out myGraph.Channels.Item[j].FreqPeak,out myGraph.Channels.Item[j].PowerPeak);
		
								// A type matching no case leaves retspec as the unconverted auto
								// power spectrum.
								switch(myGraph.Processing.PowerSpectrum.Type)
								{
									case Scope.SpecType.AutoSpec:
										StringBuilder sb = new StringBuilder("V");
										// The base unit is "mV" only when the channel's units,
										// found through its ScanListIndex in PForm.Channels,
										// compare equal to "mv" ignoring case. Otherwise it is
										// "V".
										if(PForm.Channels.Item[myGraph.Channels.Item[j].ScanListIndex].Units.ToLower().Equals("mv"))
										{
											sb  =new StringBuilder("mV");
										}
										// The conversion is given sb, and the Y-axis title is read
										// back from sb afterwards. The title therefore reflects
										// the last channel processed.
										retspec = NationalInstruments.Analysis.SpectralMeasurements.Measurements.SpectrumUnitConversion(retspec,NationalInstruments.Analysis.SpectralMeasurements.SpectrumType.PowerSpectrum,myGraph.Processing.PowerSpectrum.Scaling,myGraph.Processing.PowerSpectrum.Units,df,ampc,enbw,sb);
										WaveformGraph1.YAxes[0].TitleText = sb.ToString();
										break;
									case Scope.SpecType.Amplitude:
									case Scope.SpecType.Phase:
										double[] amp,phase;
										// Amplitude and phase are both computed from the time
										// data. Only one is kept, and Phase skips unit conversion
										// and labels the axis in radians.
										NationalInstruments.Analysis.SpectralMeasurements.Measurements.AmplitudePhaseSpectrum(std,myGraph.Processing.PowerSpectrum.unWrap,PForm.RawData.TimeBetweenUpdates/secondsassumptionerr,out amp,out phase,out df);
										
										if(myGraph.Processing.PowerSpectrum.Type == Scope.SpecType.Amplitude)
										{
											retspec = amp;
											
											sb = new StringBuilder("V");
											if(PForm.Channels.Item[myGraph.Channels.Item[j].ScanListIndex].Units.ToLower().Equals("mv"))
											{
												sb  =new StringBuilder("mV");
											}
											retspec = NationalInstruments.Analysis.SpectralMeasurements.Measurements.SpectrumUnitConversion(retspec,NationalInstruments.Analysis.SpectralMeasurements.SpectrumType.Amplitude,myGraph.Processing.PowerSpectrum.Scaling,myGraph.Processing.PowerSpectrum.Units,df,ampc,enbw,sb);
								
												WaveformGraph1.YAxes[0].TitleText = sb.ToString();
										}
										else
										{
											retspec = phase;
											WaveformGraph1.YAxes[0].TitleText = "Radians";
										}
										break;
									case Scope.SpecType.Harmonic:
										// Twice the samples per channel times the sample interval.
										// Example: 1000 samples at 0.001 s gives dt = 2.0.
										double dt = 2d*a.Length/myGraph.Channels.Count*PForm.RawData.TimeBetweenUpdates;
										double[] harmonics,noise;
										// The harmonic analysis runs on the power spectrum with
										// the PowerSpectrum window setting. It fills harmonics and
										// noise and stores thdNoise on channel j.
										NationalInstruments.Analysis.SpectralMeasurements.Measurements.HarmonicAnalyzer(retspec,start,myGraph.Processing.PowerSpectrum.numHarmonics,myGraph.Processing.PowerSpectrum.PowerWindow,secondsassumptionerr/PForm.RawData.TimeBetweenUpdates,secondsassumptionerr/dt,out harmonics,out noise,out myGraph.Channels.Item[j].thdNoise);
										// The display holds numHarmonics harmonic values followed
										// by numHarmonics values from the sorted noise array.
										retspec = new double[myGraph.Processing.PowerSpectrum.numHarmonics*2];
										
										sb = new StringBuilder("V");
										if(PForm.Channels.Item[myGraph.Channels.Item[j].ScanListIndex].Units.ToLower().Equals("mv"))
										{
											sb  =new StringBuilder("mV");
										}
										harmonics = NationalInstruments.Analysis.SpectralMeasurements.Measurements.SpectrumUnitConversion(harmonics,NationalInstruments.Analysis.SpectralMeasurements.SpectrumType.Amplitude,myGraph.Processing.PowerSpectrum.Scaling,myGraph.Processing.PowerSpectrum.Units,df,ampc,enbw,sb);
										WaveformGraph1.YAxes[0].TitleText = sb.ToString();
										
										// Sort the harmonics by frequency
										double[] nSorted = new double[noise.Length];
										noise.CopyTo(nSorted,0);
										// noise is sorted in place, while nSorted keeps its
										// original order to look up where each entry moved.
										System.Array.Sort(noise);
										double[] hSorted = new double[harmonics.Length];
										harmonics.CopyTo(hSorted,0);
										
										for(int i=0;i<harmonics.Length;i++)
										{
											//step through all harmonics & put the F in the right order
											int newindex = System.Array.BinarySearch(noise, nSorted[i]);
											// Moves each harmonic to the slot its noise entry took
											// after sorting. Example: noise [30,10,20] and
											// harmonics [a,b,c] become [b,c,a]. Equal noise values
											// can map two harmonics to one slot.
											harmonics[newindex] = hSorted[i];
										}
										
										// When fewer harmonics came back than numHarmonics, the
										// missing harmonic slots are set to 0 and their noise
										// slots keep the array's default 0.
										for(int i=0;i<myGraph.Processing.PowerSpectrum.numHarmonics;i++)
										{
											if(i < harmonics.Length)
											{
												retspec[i] = harmonics[i];
												retspec[i+myGraph.Processing.PowerSpectrum.numHarmonics] = (float)noise[i];
											}
											else
											{
												retspec[i] = 0;
											}
										}
										break;
								}

								// The displayed result for channel j is interleaved into a from
								// index j onward. The rest of a is left for the trim below.
								for(int i=0;i<retspec.Length;i++)
								{
									a[i*myGraph.Channels.Count+j] = (float)retspec[i];
								}
							}

							// The trim uses the last channel's retspec length. Example: 2 channels
							// with a 2048-point result keep 4096 values.
							if(a.Length > retspec.Length*myGraph.Channels.Count)
							{
								myGraph.Processing.Buffer.RawData = new float[retspec.Length*myGraph.Channels.Count];
								Array.Copy(a,0,myGraph.Processing.Buffer.RawData,0,myGraph.Processing.Buffer.RawData.Length);
								a = myGraph.Processing.Buffer.RawData;
							
							}
						}

						break;
				}
			}
			catch(Exception e)
			{
				// The message and stack trace are shown together, and processing stops with
				// whatever RawData holds at that point.
				PForm.ErrorBox.Show(e.Message + Environment.NewLine + e.StackTrace);
			}
		}
	}
}
