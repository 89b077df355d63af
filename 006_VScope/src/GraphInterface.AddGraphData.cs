/*
 * Copies one triggered capture window out of the scope's wrapping raw buffer into the graph's
 * processing buffer, then plots it and sets the axes. addgraphdata caps the scan count, remaps
 * each graph channel to a raw channel, and fills an interleaved buffer while building per-channel
 * min, max, average and RMS. It then calls LoadLogicData for logic mode, or ApplyFunction and
 * Process otherwise. While it runs, addingdata is true and a wait cursor shows.
 * UpdateChannelValues and FinalizeChannelValues build the same statistics one value at a time, and
 * must be called in that order.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Iocomp.Instrumentation;
using Iocomp.Instrumentation.Plotting;
using WeifenLuo.WinFormsUI.Docking;
using Iocomp.Classes;

namespace VScope
{
	internal partial class GraphInterface : UserControl
	{
		internal void addgraphdata(int start, int scans)
		{
			// Caps the window at pre plus post trigger scans; e.g. PreScans 100, PostScans 900 and
			// scans 1500 gives 1000.
			if (scans > PForm.pScope.Trigger.PostScans + PForm.pScope.Trigger.PreScans)
			{
				scans = PForm.pScope.Trigger.PostScans + PForm.pScope.Trigger.PreScans;
			}

			pretrigger = PForm.pScope.Trigger.PreScans;

			// FFT and spectrum modes take no pretrigger offset, so their x range and Process
			// offsets start at zero.
			if (myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogFFT || myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogSpectrum) {pretrigger = 0;}

			highs =null;
			PForm.Cursor = Cursors.WaitCursor;
			addingdata = true;
			int I;
			// Only the leading plot channels are cleared; the trailing ones, as many as
			// FileChannels holds, keep their data.
			for (I = 0; I < WaveformGraph1.Channels.Count - myGraph.FileChannels.Count; I++)
			{
				WaveformGraph1.Channels[I].Clear();
			}
			Scope.DataProcessing DataProcessing = myGraph.Processing;
			Scope.ChannelCollection Channels = myGraph.Channels;

			myGraph.Display.TimeBetweenUpdates = PForm.RawData.TimeBetweenUpdates;

			// Interleaved layout: graph channel c at row r sits at index c + r * Channels.Count.
			DataProcessing.Buffer.RawData = new float[scans * Channels.Count];
			//gets rid of any overloaded memory before adding DataProcessing.Buffer.Rawdata which consumes a large amount of memory
			System.GC.Collect();

			int graphchannel;
			int rawchannel;
			int row;
			float tempval;
			for (graphchannel = 0;graphchannel < Channels.Count;graphchannel++)
			{
				rawchannel = myGraph.Channels.Item[graphchannel].ScanListIndex;
				if (PForm.RawData.dbk9)
				{
					rawchannel -= PForm.RawData.dbk9mod[rawchannel];
				}

				// Raw channel 0 and HWTrigSwitch trade places; e.g. with HWTrigSwitch 3, index 0
				// reads raw 3 and index 3 reads raw 0.
				if (rawchannel == 0)
				{
					rawchannel = PForm.RawData.HWTrigSwitch;
				}
				else if (rawchannel == PForm.RawData.HWTrigSwitch)
				{
					rawchannel = 0;
				}



				for (row = 0;row < scans;row++)
				{

					// The modulo wraps reads around the raw buffer; e.g. 4 raw channels, start
					// 250, row 0, channel 2 reads 2 + 250*4 = 1002, reduced modulo the length.
					DataProcessing.Buffer.RawData[graphchannel + (long)row * Channels.Count] = PForm.pScope.RawData.Data[(rawchannel + (row + start) * PForm.pScope.Channels.Count) % PForm.pScope.RawData.Data.Length];

					tempval = DataProcessing.Buffer.RawData[graphchannel + (long)row * Channels.Count];
					// Avg and RMS are added onto whatever they already held and become a mean and
					// RMS only after the row loop.
					myGraph.Channels.Item[graphchannel].Value.Avg = myGraph.Channels.Item[graphchannel].Value.Avg + tempval;
					myGraph.Channels.Item[graphchannel].Value.RMS = myGraph.Channels.Item[graphchannel].Value.RMS + (tempval * tempval);

					if (tempval < myGraph.Channels.Item[graphchannel].Value.Min)
					{
						myGraph.Channels.Item[graphchannel].Value.Min = tempval;
					}

					if (tempval > myGraph.Channels.Item[graphchannel].Value.Max)
					{
						myGraph.Channels.Item[graphchannel].Value.Max = tempval;
					}
				}

				// RMS is the square root of the mean square; e.g. samples 3 and 4 give sqrt(25/2),
				// about 3.54.
				myGraph.Channels.Item[graphchannel].Value.RMS = Math.Sqrt(myGraph.Channels.Item[graphchannel].Value.RMS/scans);
				myGraph.Channels.Item[graphchannel].Value.Avg = myGraph.Channels.Item[graphchannel].Value.Avg/scans ;
			}

			int relativepretrigger = -pretrigger;
			// Rows after the trigger; e.g. 4000 values over 4 channels is 1000 rows, less a
			// pretrigger of 100, gives 900.
			var posttrigger = (int)(DataProcessing.Buffer.RawData.Length / (double)myGraph.Channels.Count - pretrigger );

			if (myGraph.Axes.Y.Mode == Scope.YAxisModes.Logic)
			{
				LoadLogicData(relativepretrigger, posttrigger);
			}
			else
			{
				// The factor follows the time label's prefix: 1000 for milliseconds, 1 for
				// seconds, 1/60 for minutes, 1/3600 for hours. Any other label keeps the previous
				// value.
				if (PForm.RawData.TimeLabel.ToLower().StartsWith("mil"))
				{
					secondsassumptionerr = (1000);
				}
				if (PForm.RawData.TimeLabel.ToLower().StartsWith("sec"))
				{
					secondsassumptionerr = (1);
				}
				if (PForm.RawData.TimeLabel.ToLower().StartsWith("min"))
				{
					secondsassumptionerr = (0.016666666666666666);
				}
				if (PForm.RawData.TimeLabel.ToLower().StartsWith("ho"))
				{
					secondsassumptionerr = (2.777777777777778E-04);
				}

				ApplyFunction();

				relativepretrigger = -pretrigger;
				posttrigger = (int)(DataProcessing.Buffer.RawData.Length/(double)myGraph.Channels.Count - pretrigger);
				// The second argument is rows / 1000, truncated; e.g. 1000 rows gives 1.
				Process(DataProcessing.Buffer.RawData, (int)(DataProcessing.Buffer.RawData.Length/(double)myGraph.Channels.Count / (double)1000), relativepretrigger, posttrigger);
			}


			// With toolBarButton13 pushed, the axes are left as they are and
			// ScaleRange_PropertyChanged runs further down instead.
			if (! toolBarButton13.Pushed)
			{
				if (myGraph.Axes.Y.AutoScale)
				{
					WaveformGraph1.YAxes[0].Tracking.ZoomToFitAll();

					double YBottom = double.PositiveInfinity;
					double YTop = double.NegativeInfinity;

					foreach (PlotChannelBase PlotChannel in WaveformGraph1.Channels)
					{
						if (PlotChannel.YMax > YTop)
						{
							YTop = PlotChannel.YMax;
						}
						if (PlotChannel.YMin < YBottom)
						{
							YBottom = PlotChannel.YMin;
						}
					}
					// When every channel is flat the span would be zero. A one-unit span is used
					// instead: from 0 in logic mode, otherwise centred on channel 0's minimum.
					if (YBottom == YTop)
					{
						if (myGraph.Axes.Y.Mode == Scope.YAxisModes.Logic)
						{
							WaveformGraph1.YAxes[0].Min = 0;
						}
						else
						{
							WaveformGraph1.YAxes[0].Min = WaveformGraph1.Channels[0].YMin - 0.5;
						}
						WaveformGraph1.YAxes[0].Span = 1;
					}
				}
				else
				{
					WaveformGraph1.YAxes[0].Min = myGraph.Axes.Y.Minimum;
					WaveformGraph1.YAxes[0].Span = myGraph.Axes.Y.Maximum - myGraph.Axes.Y.Minimum;
				}

				// Widens the y range by 0.01% of its span; e.g. Min 0, Span 10 becomes Min -0.001,
				// Span 10.001.
				WaveformGraph1.YAxes[0].Min -= WaveformGraph1.YAxes[0].Span * 0.0001;
				WaveformGraph1.YAxes[0].Span += WaveformGraph1.YAxes[0].Span * 0.0001;

				// Time axis; e.g. pretrigger 100, PostScans 900 and 0.001 s per update gives Min
				// -0.1 and Span 1.0.
				WaveformGraph1.XAxes[0].Min = -pretrigger * myGraph.Display.TimeBetweenUpdates;
				WaveformGraph1.XAxes[0].Span = (pretrigger + PForm.Trigger.PostScans) * myGraph.Display.TimeBetweenUpdates;

				if (myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogFFT || myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogSpectrum)
				{
					// Frequency axis runs from 0 to half the sample rate; e.g. 0.001 s per update
					// gives 500.
					WaveformGraph1.XAxes[0].Span = 0.5 / myGraph.Display.TimeBetweenUpdates;
					WaveformGraph1.XAxes[0].Min = 0;
				}
			}

			double lMin = -pretrigger * myGraph.Display.TimeBetweenUpdates;

			double lMax = lMin + (pretrigger + PForm.Trigger.PostScans) * myGraph.Display.TimeBetweenUpdates;

			if (myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogFFT || myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogSpectrum)
			{
				lMax = 0.5 / myGraph.Display.TimeBetweenUpdates;
				lMin = 0;
			}

			// MinVal and MaxVal only ever widen to include this capture's range.
			if (lMin < MinVal)
			{
				MinVal = lMin;
			}

			if (lMax > MaxVal)
			{
				MaxVal = lMax;
			}

			PForm.CursorsOn = !PForm.CursorsOn;
			PForm.CursorToggle();

			((PlotDataCursorChannel)WaveformGraph1.DataCursors[0]).ChannelName = TreeView1.Nodes[0].Nodes[0].Text;
			((PlotDataCursorChannel)WaveformGraph1.DataCursors[1]).ChannelName = TreeView1.Nodes[0].Nodes[0].Text;

			// In logic mode the data cursors follow a node one level deeper in the tree.
			if (myGraph.Axes.Y.Mode == Scope.YAxisModes.Logic)
			{
				((PlotDataCursorChannel)WaveformGraph1.DataCursors[0]).ChannelName = TreeView1.Nodes[0].Nodes[0].Nodes[0].Text;
				((PlotDataCursorChannel)WaveformGraph1.DataCursors[1]).ChannelName = TreeView1.Nodes[0].Nodes[0].Nodes[0].Text;
			}

			// Cleared before Pointer1_PropertyChanged, so that handler sees addingdata as false.
			addingdata = false;

			Pointer1_PropertyChanged(this,new PropertyChangedEventArgs("X"));

			if (toolBarButton13.Pushed)
			{
				ScaleRange_PropertyChanged(WaveformGraph1.XAxes[0].ScaleRange, new PropertyChangedEventArgs("Span"));
			}

			OptionsChanged();

			PForm.Cursor = Cursors.Default;

		}

		/// <summary>
		/// Adds one value to the channel's statistics and records it as Last. Avg and RMS hold
		/// running sums until FinalizeChannelValues turns them into results.
		/// </summary>
		private void UpdateChannelValues(long GraphChannel, double ChannelValue)
		{
			Scope.Channel Channel = myGraph.Channels.Item[Convert.ToInt32(GraphChannel)];

			Channel.Value.Last = ChannelValue;
			Channel.Value.Avg = Channel.Value.Avg + ChannelValue;

			Channel.Value.RMS = Channel.Value.RMS + (ChannelValue * ChannelValue);

			if (ChannelValue < Channel.Value.Min)
			{
				Channel.Value.Min = ChannelValue;
			}

			if (ChannelValue > Channel.Value.Max)
			{
				Channel.Value.Max = ChannelValue;
			}
		}

		/// <summary>
		/// Divides the sums by Scans. Calling it a second time would divide again.
		/// </summary>
		private void FinalizeChannelValues(long GraphChannel, long Scans)
		{
			Scope.Channel Channel = myGraph.Channels.Item[Convert.ToInt32(GraphChannel)];

			Channel.Value.Avg = Channel.Value.Avg / Scans;
			Channel.Value.RMS = Math.Sqrt(Channel.Value.RMS / Scans);
		}
	}
}
