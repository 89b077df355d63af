/*
 * Draws acquisition data on this graph control in two ways: addforchart appends newly acquired
 * scans to a scrolling or sweep chart, and the display*File methods redraw file channels when the
 * visible X range changes. Both thin a long run of scans into blocks, keeping a low and a high
 * sample in scan order so peaks survive. Raw scans sit interleaved in PForm.RawData.Data, so a
 * sample is found at scan * channel count + channel slot. The file routines share a per-channel
 * cache (xmin, xmax, interval) that lets a redraw be skipped when the loaded range already covers
 * the view, and the displaying and DontMove flags mark a redraw in progress. The context menu
 * handlers set the Y axis mode that picks among these paths.
 */
#pragma warning disable 109
namespace VScope {
	using System;
	using System.IO;
	using System.Windows.Forms;
	using static VScope.Scope;
	using System.ComponentModel;
    using Iocomp.Classes;
  using System.Diagnostics;
	
	internal partial class GraphInterface : System.Windows.Forms.UserControl {
      
		// Scrolling graph methods, place new data on chart and scroll to make room
        internal void addforchart(int start,int end,double time) {
			if (toolBarButton11.Enabled)
				return;
			addingdata = true;
			// end is one past the last new scan, as the clamps to end - 1 show.
			long newscans = end - start;
			ChannelCollection channels = myGraph.Channels;
			// The display interval is copied from the raw data first, so every X offset computed
			// below uses the current update interval.
			myGraph.Display.TimeBetweenUpdates = PForm.RawData.TimeBetweenUpdates;
			if (myGraph.Axes.Y.Mode != YAxisModes.Logic) {
				if (newscans == 1) {
					try {
						int j;
						for(j = 0;j < channels.Count;j++) {
							// Maps the display channel to its slot within a scan: with dbk9 set,
							// the scan-list index is reduced by dbk9mod, then slots 0 and
							// HWTrigSwitch trade places, so index 0 reads the HWTrigSwitch slot
							// and the reverse.
							int ch = myGraph.Channels.Item[j].ScanListIndex;
							if (PForm.RawData.dbk9) 
								ch = ch - PForm.RawData.dbk9mod[ch];
							if (ch == 0)
								ch = PForm.RawData.HWTrigSwitch;
							else if (ch == PForm.RawData.HWTrigSwitch)
								ch = 0;
							// Scrolling charts get an explicit X of time; sweep-interval channels
							// are given only the value through Add.
							if (Type == ScopeModes.ScrollingUpdate)
								WaveformGraph1.Channels[j].AddXY(time ,PForm.RawData.Data[start*PForm.pScope.Channels.Count+ch]);
							else 
								((Iocomp.Classes.PlotChannelSweepInterval)WaveformGraph1.Channels[j]).Add(PForm.RawData.Data[start*PForm.pScope.Channels.Count+ch]);
						}
						// Once the newest point passes the right edge, the axis minimum moves so
						// the visible span ends at that point, scrolling the chart left.
						if (WaveformGraph1.Channels[0].XMax > WaveformGraph1.XAxes[0].Max && Type == ScopeModes.ScrollingUpdate)
							WaveformGraph1.XAxes[0].Min = (WaveformGraph1.Channels[0].XMax - WaveformGraph1.XAxes[0].Span);
						Pointer1_PropertyChanged(this, new Iocomp.Classes.PropertyChangedEventArgs("blah"));
						((PlotDataCursorChannel)(WaveformGraph1.DataCursors[0])).ChannelName = TreeView1.Nodes[0].Nodes[0].Text;
						((PlotDataCursorChannel)(WaveformGraph1.DataCursors[1])).ChannelName = TreeView1.Nodes[0].Nodes[0].Text;
						addingdata = false;
					} catch (Exception e) {
						// The flag is reset here as well; the exception text is shown only when
						// not simulating.
						addingdata = false;
						if (!PForm.RawData.Sim)
							PForm.ErrorBox.Show(e.Message+Environment.NewLine+e.StackTrace);
					}
					return;
				}
      
				// assume the most data we could get in a redraw is how many data points we can see
				//  i.e. we won't draw more data than there is space on the graph.
				int ndatapoints = 1;
				// In scrolling mode each block of spacing scans yields up to two points: 60 new
				// scans give 30 blocks of 2, while 1000 give the cap of 50 blocks of 20.
				int spacing = 2;
				if (Type == ScopeModes.ScrollingUpdate) {
					ndatapoints = (int)newscans / 2;
					spacing = 2;
					if (ndatapoints > 50) {
						ndatapoints = 50;
						spacing = (int)newscans / ndatapoints;
					}
				} else {
					// In sweep mode a block spans two sweep steps counted in update intervals;
					// with SweepXInterval five times TimeBetweenUpdates, spacing is 10, and 25 new
					// scans give 24 / 10 + 1 = 3 blocks, the last one partial.
					spacing = (int)((2 * ((PlotChannelSweepInterval)WaveformGraph1.Channels[0]).SweepXInterval / PForm.pScope.RawData.TimeBetweenUpdates));
					ndatapoints = ((int)newscans - 1) / spacing + 1;
				}
				try {
					for(int j = 0;j < channels.Count;j++) {
						int ch = myGraph.Channels.Item[j].ScanListIndex;
						if (PForm.RawData.dbk9) 
							ch = ch - PForm.RawData.dbk9mod[ch];
						if (ch == 0)
							ch = PForm.RawData.HWTrigSwitch;
						else if (ch == PForm.RawData.HWTrigSwitch)
							ch = 0;

						for(int j2 = 0;j2 < ndatapoints;j2++) {
							int max = start + j2 * spacing;
							int min = start + j2 * spacing;
							// Here max and min are not extremes: with r = SweepXInterval /
							// TimeBetweenUpdates, max becomes the first multiple of r at or after
							// the block start and min the next multiple. With r = 5 and a block
							// starting at scan 12, max is 15 and min is 20. A position past the
							// data falls back to the block start or to end - 1.
							if (Type != ScopeModes.ScrollingUpdate) {
								max = min + (int)(((PlotChannelSweepInterval)WaveformGraph1.Channels[j]).SweepXInterval / PForm.pScope.RawData.TimeBetweenUpdates) - 1;
								max = max - max %(int)(((PlotChannelSweepInterval)WaveformGraph1.Channels[j]).SweepXInterval / PForm.pScope.RawData.TimeBetweenUpdates);
								min = max + (int)(((PlotChannelSweepInterval)WaveformGraph1.Channels[j]).SweepXInterval / PForm.pScope.RawData.TimeBetweenUpdates);
								if (max >= end)
									max = start+j2*spacing;
								if (min >= end)
									min = end - 1;
							} else {
								// Walks the block, bounded by end: max ends on the first lowest
								// value and min on the last highest, so a block holding 3 then 7
								// leaves max at the 3 and min at the 7.
								for(int j3 = start+j2*spacing;j3 < start+(j2+1)*spacing && j3 < end;j3++) {
									if (PForm.RawData.Data[max*PForm.pScope.Channels.Count + ch] > PForm.RawData.Data[j3*PForm.pScope.Channels.Count + ch])
										max = j3;
									if (PForm.RawData.Data[min*PForm.pScope.Channels.Count + ch] <= PForm.RawData.Data[j3*PForm.pScope.Channels.Count + ch])
										min = j3;
								}
								if (max >= end)
									max = end - 1;
								if (min >= end)
									min = end - 1;
							}
							// The two samples are added in scan order so X keeps increasing, or
							// once when both indices match. Each X is time plus the scan's offset
							// from start in update intervals.
							if (Type == ScopeModes.ScrollingUpdate) {
								if (min == max)
									WaveformGraph1.Channels[j].AddXY(time+(max-start)*myGraph.Display.TimeBetweenUpdates, PForm.RawData.Data[max*PForm.pScope.Channels.Count+ch]);
								else if (min > max) {
									WaveformGraph1.Channels[j].AddXY(time+(max-start)*myGraph.Display.TimeBetweenUpdates, PForm.RawData.Data[max*PForm.pScope.Channels.Count+ch]);
									WaveformGraph1.Channels[j].AddXY(time+(min-start)*myGraph.Display.TimeBetweenUpdates, PForm.RawData.Data[min*PForm.pScope.Channels.Count+ch]);
			
								} else {
									WaveformGraph1.Channels[j].AddXY(time+(min-start)*myGraph.Display.TimeBetweenUpdates, PForm.RawData.Data[min*PForm.pScope.Channels.Count+ch]);
									WaveformGraph1.Channels[j].AddXY(time+(max-start)*myGraph.Display.TimeBetweenUpdates, PForm.RawData.Data[max*PForm.pScope.Channels.Count+ch]);
								}
							} else {
								if (min == max)
									((PlotChannelSweepInterval)WaveformGraph1.Channels[j]).Add(PForm.RawData.Data[max*PForm.pScope.Channels.Count+ch]);
				
								else if (min > max) {
									((PlotChannelSweepInterval)WaveformGraph1.Channels[j]).Add(PForm.RawData.Data[max*PForm.pScope.Channels.Count+ch]);
									((PlotChannelSweepInterval)WaveformGraph1.Channels[j]).Add(PForm.RawData.Data[min*PForm.pScope.Channels.Count+ch]);
			
								} else {
									((PlotChannelSweepInterval)WaveformGraph1.Channels[j]).Add(PForm.RawData.Data[min*PForm.pScope.Channels.Count+ch]);
									((PlotChannelSweepInterval)WaveformGraph1.Channels[j]).Add(PForm.RawData.Data[max*PForm.pScope.Channels.Count+ch]);
								}
							}
						}
						// A trace is drawn with thickness 3 when an enabled limit is crossed by
						// the channel's Y range (lower limit above its minimum or upper limit
						// below its maximum), otherwise with thickness 1.
						if (Type == ScopeModes.ScrollingUpdate) {
							if ((myGraph.Processing.Limits.UseLower && myGraph.Processing.Limits.LowerLim > WaveformGraph1.Channels[j].YMin) ||
								(myGraph.Processing.Limits.UseUpper && myGraph.Processing.Limits.UpperLim < WaveformGraph1.Channels[j].YMax))
									WaveformGraph1.Channels.Trace[j].Trace.Thickness = 3;
							else
									WaveformGraph1.Channels.Trace[j].Trace.Thickness = 1;
						} else {
							if ((myGraph.Processing.Limits.UseLower && myGraph.Processing.Limits.LowerLim > WaveformGraph1.Channels[j].YMin) ||
								(myGraph.Processing.Limits.UseUpper && myGraph.Processing.Limits.UpperLim < WaveformGraph1.Channels[j].YMax))
								WaveformGraph1.Channels.SweepInterval[j].Trace.Thickness = 3;
							else
								WaveformGraph1.Channels.SweepInterval[j].Trace.Thickness = 1;
						}
					}
				} catch (Exception e) {
					// The flag is not reset in this handler; execution falls through to the shared
					// tail, which clears it.
					if (!PForm.RawData.Sim)
						PForm.ErrorBox.Show(e.Message+Environment.NewLine+e.StackTrace);
				}
			} else {
				int i;
				// Each child of the first channel node is one bit; bit i of the sample is
				// (int)(value / 2^i) % 2, so value 6 gives 0, 1, 1 for bits 0 to 2. The sample is
				// read at the first channel's scan-list index with no dbk9 or trigger-slot
				// remapping, and plotted one update interval after time.
				if (newscans == 1) {
					for(i = 0;i < TreeView1.Nodes[0].Nodes[0].Nodes.Count;i++) {
						WaveformGraph1.Channels[i].AddXY(time+myGraph.Display.TimeBetweenUpdates,(int)(PForm.RawData.Data[start*PForm.pScope.Channels.Count+myGraph.Channels.Item[0].ScanListIndex]/Math.Pow(2,i))%2);
					}
					if (WaveformGraph1.Channels[0].XMax > WaveformGraph1.XAxes[0].Max)
						WaveformGraph1.XAxes[0].Min = (WaveformGraph1.Channels[0].XMax - WaveformGraph1.XAxes[0].Span);
					Pointer1_PropertyChanged(this, new Iocomp.Classes.PropertyChangedEventArgs("blah"));
					((PlotDataCursorChannel)(WaveformGraph1.DataCursors[0])).ChannelName = TreeView1.Nodes[0].Nodes[0].Text;
					((PlotDataCursorChannel)(WaveformGraph1.DataCursors[1])).ChannelName = TreeView1.Nodes[0].Nodes[0].Text;
					// This branch runs only in Logic mode, so the cursors end up on the first
					// bit's node name, replacing the names set just above.
					if (myGraph.Axes.Y.Mode == YAxisModes.Logic) {
						((PlotDataCursorChannel)(WaveformGraph1.DataCursors[0])).ChannelName = TreeView1.Nodes[0].Nodes[0].Nodes[0].Text;
						((PlotDataCursorChannel)(WaveformGraph1.DataCursors[1])).ChannelName = TreeView1.Nodes[0].Nodes[0].Nodes[0].Text;
					}
          
					addingdata = false;
					return;
				}
      
				// assume the most data we could get in a redraw is how many data points we can see
				//  i.e. we won't draw more data than there is space on the graph.
				int ndatapoints = (int)newscans / 2;
				int spacing = 2;
				if (ndatapoints > 100) {
					ndatapoints = 100;
					// Dividing newscans - 1 by 99 keeps the last block start, start + 99 * spacing,
					// at or before end - 1. newscans = 1000 gives spacing 10 and a last start of
					// start + 990.
					spacing = ((int)newscans - 1) / (ndatapoints - 1);
				}
				// Two bit values per block, at the block start and at start + spacing / 2 clamped
				// to end - 1; the buffer is refilled for each bit.
				double[] data = new double[ndatapoints * 2];
        
				// figure out where the datapoint is
				for(i = 0;i < TreeView1.Nodes[0].Nodes[0].Nodes.Count;i++) { // for each channel
					for(int j = 0;j < ndatapoints;j++) {
						int start1 = start + j * spacing;
						int end1 = start + j * spacing + spacing / 2;
						if (end1 >= end) // in this case we can't average the whole block
							end1 = end - 1;
						data[j*2+0] = (int)(PForm.RawData.Data[start1*PForm.pScope.Channels.Count+myGraph.Channels.Item[0].ScanListIndex] / Math.Pow(2,i))%2;
						data[j*2+1] = (int)(PForm.RawData.Data[end1*PForm.pScope.Channels.Count+myGraph.Channels.Item[0].ScanListIndex] / Math.Pow(2,i))%2;
					}
					// Each block yields two values, one at its start and one halfway, so the X
					// step is half a block times TimeBetweenUpdates. newscans / ndatapoints is
					// integer division: 1000 / 100 gives a step of 5 update intervals.
					WaveformGraph1.Channels[i].AddDataArray(time + 0.5 * ((newscans/ndatapoints) * myGraph.Display.TimeBetweenUpdates), 0.5*(newscans/ndatapoints) * myGraph.Display.TimeBetweenUpdates, data);
				}
			} // end logic part
			// Shared tail of the analog block path and the multi-scan logic path: scrolls in
			// ScrollingUpdate mode, clears addingdata, and when this is the current graph
			// refreshes the first pointer and the one for the selected cursor (Pointer10 for
			// cursor 0, Pointer11 otherwise).
			if (WaveformGraph1.Channels[0].XMax > WaveformGraph1.XAxes[0].Max 
				&& Type == ScopeModes.ScrollingUpdate)
				WaveformGraph1.XAxes[0].Min = (WaveformGraph1.Channels[0].XMax - WaveformGraph1.XAxes[0].Span);
			addingdata = false;
			if (Graph == PForm.currentgraph) {
				Pointer1_PropertyChanged(this, new Iocomp.Classes.PropertyChangedEventArgs("change"));
				if (selectedcursor == 0)
					Pointer10_PropertyChanged(this, new Iocomp.Classes.PropertyChangedEventArgs("change"));
				else
					Pointer11_PropertyChanged(this, new Iocomp.Classes.PropertyChangedEventArgs("change"));
			}
		}

		/// <summary>
		/// Each mode item first switches the control to the analog or counts layout and then stores
		/// the Y mode; menuItem8 also labels the axis in Hz.
		/// </summary>
		private void menuItem3_Click(object sender, System.EventArgs e) {
			SwitchToAnalogMode();
			myGraph.Axes.Y.Mode = YAxisModes.Analog;
		}

		private void menuItem4_Click(object sender, System.EventArgs e) {
			SwitchToAnalogMode();
			myGraph.Axes.Y.Mode = YAxisModes.AnalogAveraged;
		}

		private void menuItem5_Click(object sender, System.EventArgs e) {
			SwitchToAnalogMode();
			myGraph.Axes.Y.Mode = YAxisModes.AnalogDecimate;
		}

		private void menuItem6_Click(object sender, System.EventArgs e) {
			SwitchToAnalogMode();
			myGraph.Axes.Y.Mode = YAxisModes.AnalogRMS;
		}

		private void menuItem7_Click(object sender, System.EventArgs e) {
			SwitchToCountsMode();
			myGraph.Axes.Y.Mode = YAxisModes.Counts;
		}

		private void menuItem8_Click(object sender, System.EventArgs e) {
			SwitchToCountsMode();
			myGraph.Axes.Y.Mode = YAxisModes.CountsFrequency;
			myGraph.Axes.Y.Label = "Hz";
		}

		private void TreeContextMenu_Popup(object sender, System.EventArgs e) {
			// Opening the menu makes this graph the current one and unchecks the fixed mode items
			// before the submenu is rebuilt.
			PForm.currentgraph = Graph;
			MenuItem32.Checked = false;
			MenuItem31.Checked = false;
			menuItem3.Checked = false;
			menuItem4.Checked = false;
			menuItem5.Checked = false;
			menuItem6.Checked = false;
			// The submenu is rebuilt to hold only the item for the current mode, checked; a counts
			// display also offers the other counts mode (Counts or Counts Frequency).
			TreeContextMenu.MenuItems[0].MenuItems.Clear();
			switch (myGraph.Axes.Y.Mode) {
				case YAxisModes.Analog:
					TreeContextMenu.MenuItems[0].MenuItems.Add(menuItem3);
					menuItem3.Checked = true;
					break;
				case YAxisModes.AnalogAveraged:
					TreeContextMenu.MenuItems[0].MenuItems.Add(menuItem4);
					menuItem4.Checked = true;
					break;
				case YAxisModes.AnalogDecimate:
					TreeContextMenu.MenuItems[0].MenuItems.Add(menuItem5);
					menuItem5.Checked = true;
					break;
				case YAxisModes.AnalogRMS:
					TreeContextMenu.MenuItems[0].MenuItems.Add(menuItem6);
					menuItem6.Checked = true;
					break;
				case YAxisModes.AnalogFilter:
					TreeContextMenu.MenuItems[0].MenuItems.Add(menuItem7);
					menuItem7.Checked = true;
					break;
				case YAxisModes.AnalogWindowedTime:
					TreeContextMenu.MenuItems[0].MenuItems.Add(menuItem11);
					menuItem11.Checked = true;
					break;
				case YAxisModes.AnalogFFT:
					TreeContextMenu.MenuItems[0].MenuItems.Add(menuItem9);
					menuItem9.Checked = true;
					break;
				case YAxisModes.AnalogSpectrum:
					TreeContextMenu.MenuItems[0].MenuItems.Add(menuItem10);
					menuItem10.Checked = true;
					break;
				case YAxisModes.Counts:
				case YAxisModes.CountsFrequency:
					TreeContextMenu.MenuItems[0].MenuItems.Add(MenuItem31);
					TreeContextMenu.MenuItems[0].MenuItems.Add(menuItem8);
					MenuItem31.Checked = myGraph.Axes.Y.Mode == YAxisModes.Counts;
					menuItem8.Checked = !MenuItem31.Checked;
					break;
				case YAxisModes.Logic:
					TreeContextMenu.MenuItems[0].MenuItems.Add(MenuItem32);
					MenuItem32.Checked = true;
					break;
			}
		}
		
    /// <summary>
    /// Redraws every file channel over the same X range in seconds, one at a time through
    /// displayFile.
    /// </summary>
    private void displayAllFiles(double xmin,double xmax) {
      for(int i = 0;i < myGraph.FileChannels.Count;i++)
        displayFile(i,xmin,xmax);
    }
     
    
		/// <summary>
		/// Redraws a logic file channel as bit traces: dxmin and dxmax arrive in seconds and become
		/// scan indices from the file start, and chart channel j receives bit j of each scan read.
		/// DontMove is set while the chart is rebuilt.
		/// </summary>
		private void displayLogicFile(int channum, double dxmin,double dxmax) {
           
			FileChannel fc = (FileChannel)myGraph.FileChannels.Item[channum];
			// Seconds times ScanRate gives scans relative to the trigger; clamping to the recorded
			// range and adding Pretrigger turns them into file indices. With Pretrigger 100, -0.5
			// s at 1000 scans/s becomes -500, clamps to -100 and ends at index 0.
			dxmax = dxmax * fc.ScanRate;
			dxmin = dxmin * fc.ScanRate;
			// first make sure that all the data that should be displayed has validated data
			if (dxmin < -fc.Pretrigger)
				dxmin = -fc.Pretrigger;
			if (dxmax > fc.NumScans - fc.Pretrigger)
				dxmax = fc.NumScans - fc.Pretrigger;
           
			dxmin += fc.Pretrigger;
			dxmax += fc.Pretrigger;
      
			// Scans per block, aiming at about 1500 blocks across the visible span: a 15 s span at
			// 1000 scans/s gives 10, and anything below 2 is raised to 2.
			int samplestodisplay = (int)(WaveformGraph1.XAxes[0].Span * fc.ScanRate / 1500);
			if (samplestodisplay < 2)
				samplestodisplay = 2;
      
			// Skips the read when the cached range already holds this view at the same or a finer
			// block size, or when the range is empty.
			if (((int)dxmin >= fc.xmin && (int)dxmax <= fc.xmax && fc.interval <= samplestodisplay) ||
				dxmin >= dxmax)
				return;
      
            DontMove = true;
			// Widens the load range before the cache bounds are stored; the second line uses the
			// already grown width, so [100, 200] becomes [-100, 300], two widths earlier and one
			// later, before clamping to the file.
			dxmax += (dxmax - dxmin);
			dxmin -= (dxmax - dxmin);
            
			int x = (int)dxmin;
			int y = (int)dxmax;
            
			if (x < 0) 
				x = 0;
			if (y > fc.NumScans) 
				y = fc.NumScans;
                  
			fc.xmax = y;
			fc.xmin = x;
			fc.interval = samplestodisplay;

			// Every channel is cleared because each bit channel is refilled below.
			WaveformGraph1.ClearAllData();
			if (!fc.BeginUpdate()) {
				fc.EndUpdate();
				PForm.ErrorBox.Show(fc.File.File + " needs to be refreshed or reopened");
				return;
			}
			// must do one bit per step
			int numbits = (int)(Math.Log(fc.Range.High - fc.Range.Low + 1,2));
			for(int i = x;i < y;i = i + samplestodisplay) {
				// j2 is the block length, shorter for the last block but at least 2; one scan is
				// read at the block start and one at its middle.
				int j2 = i + samplestodisplay <=y ? samplestodisplay:y-i;
				if (j2 < 2)
					j2 = 2;
				float[] data1 = fc.GetData(i,i+1);
				float[] data2 = fc.GetData(i+j2/2,i + 1+ j2/2);
				for(int j = 0;j < numbits;j++) {
					if (data1.Length > 0) {
						bool pretigger = false;
						if (i - fc.Pretrigger < 0)
							pretigger = true;
						// Scans before the trigger are timed with PretriggerScanRate; each bit is
						// taken with % 2 and the value is then halved so the next channel gets the
						// next bit.
						WaveformGraph1.Channels[j].AddXY((i - fc.Pretrigger)/(pretigger ? fc.PretriggerScanRate : fc.ScanRate),(data1[0] % 2));
						data1[0] = (int)((data1[0])/2);
					}
					if (data2.Length > 0) {
						bool pretigger = false;
						if (i+j2/2 - fc.Pretrigger < 0)
							pretigger = true;
						WaveformGraph1.Channels[j].AddXY((i+j2/2 - fc.Pretrigger)/(pretigger ? fc.PretriggerScanRate : fc.ScanRate),(data2[0] % 2));
						data2[0] = (int)((data2[0])/2);
					}
				}
			}
            DontMove = false;
			fc.EndUpdate();
      
		}
    
    /// <summary>
    /// Redraws one file channel over dxmin to dxmax in seconds. The displaying flag turns away
    /// nested calls while a redraw runs and is cleared before each return. Transform and logic
    /// modes go to their own routines; the rest draws analog data here.
    /// </summary>
    private void displayFile(int channum,double dxmin,double dxmax) {
                  
			// The axis minimum is saved here so it can be put back after each block is added.
			double basex = WaveformGraph1.XAxes[0].Min;
			if (displaying)
				return;
			displaying = true;
      
			if (myGraph.Axes.Y.Mode == YAxisModes.AnalogSpectrum ||
				myGraph.Axes.Y.Mode == YAxisModes.AnalogFFT ||
				myGraph.Axes.Y.Mode == YAxisModes.AnalogWindowedTime ||
				myGraph.Axes.Y.Mode == YAxisModes.AnalogFilter) {
				try {
					displayTransformFile(channum,dxmin,dxmax);
				} catch (Exception e) {
					PForm.ErrorBox.Show(e.Message+e.StackTrace);
				}
				displaying = false;
				return;
			}

			if (myGraph.Axes.Y.Mode == YAxisModes.Logic) {
				try {
					displayLogicFile(channum,dxmin,dxmax);
				} catch (Exception e) {
					PForm.ErrorBox.Show(e.Message+e.StackTrace);
				}
				displaying = false;
				// cleared on every way out of displayLogicFile, a failed read included
				DontMove = false;
				return;
			}
			FileChannel fc = (FileChannel)myGraph.FileChannels.Item[channum];
			dxmax = dxmax * fc.ScanRate;
			dxmin = dxmin * fc.ScanRate;
      
			// Negative times lie in the pretrigger part, so they are converted with
			// PretriggerScanRate instead of ScanRate.
			if (dxmin < 0 && fc.Pretrigger > 0) {
				dxmin = dxmin / fc.ScanRate * fc.PretriggerScanRate;
			}
			// first make sure that all the data that should be displayed has validated data
			if (dxmin < -fc.Pretrigger)
				dxmin = -fc.Pretrigger;
			if (dxmax > fc.NumScans - fc.Pretrigger)
				dxmax = fc.NumScans - fc.Pretrigger;
           
			dxmin += fc.Pretrigger;
			dxmax += fc.Pretrigger;
      
			// Averaged, RMS and decimated modes take their block size from the processing
			// settings; samplestodisplay is then kept at least twice that.
			int pointstoaverage = 1;
			if (myGraph.Axes.Y.Mode == YAxisModes.AnalogAveraged)
				pointstoaverage = (int)myGraph.Processing.Averaging.DataPointsToAverage;
			if (myGraph.Axes.Y.Mode == YAxisModes.AnalogRMS)
				pointstoaverage = (int)myGraph.Processing.RMS.DataPointsToRMS;
			if (myGraph.Axes.Y.Mode == YAxisModes.AnalogDecimate)
				pointstoaverage = (int)myGraph.Processing.Decimation.DecimateInterval;
      
			int samplestodisplay = (int)(WaveformGraph1.XAxes[0].Span * fc.ScanRate / 1500);
			if (samplestodisplay < (2 * pointstoaverage))
				samplestodisplay = 2 * pointstoaverage;
      
			if (((int)dxmin >= fc.xmin && (int)dxmax <= fc.xmax && fc.interval <= samplestodisplay) ||
				dxmin >= dxmax) {
				displaying = false;
				return;
			}
      
			// Same widening as the logic path: [100, 200] becomes [-100, 300] before clamping.
			dxmax += (dxmax - dxmin);
			dxmin -= (dxmax - dxmin);
            
      
			int x = (int)dxmin;
			int y = (int)dxmax;
            
			if (x < 0) 
				x = 0;
			if (y > fc.NumScans) 
				y = fc.NumScans;
                  
			fc.xmax = y;
			fc.xmin = x;
      
			// Need to clear the channel
			WaveformGraph1.Channels[fc.Name].Clear();
			if (!fc.BeginUpdate()) {
				fc.EndUpdate();
				PForm.ErrorBox.Show(fc.File.File + " needs to be refreshed or reopened");
				displaying = false;
				return;
			}
			
			// Coarse path: each block of samplestodisplay scans is read, passed through
			// ApplyFunction, and reduced to its first minimum (j) and last maximum (k), added in
			// index order so X keeps increasing.
			if (samplestodisplay > 2 * pointstoaverage) {
				fc.interval = samplestodisplay;
              
				for(int i = x;i < y;i = i + samplestodisplay) {
					float[] data1 = fc.GetData(i,i + samplestodisplay);

					double[] data = new double[data1.Length];
					Array.Copy(data1,data,data1.Length);

					ApplyFunction(ref data,channum);

					int j = 0;int k = j;

					for(int j1 = 1;j1 < samplestodisplay && j1 < data.Length;j1++) {
						if (data[j1] < data[j])
							j = j1;
						if (data[j1] >= data[k])
							k = j1;
					}
					if (k < j) {
						bool pretigger = false;
						// X scales the index within the processed block by pointstoaverage, adds
						// the block start, subtracts Pretrigger, multiplies by
						// secondsassumptionerr and divides by the rate for that side of the
						// trigger.
						if (secondsassumptionerr * (k*pointstoaverage + i - fc.Pretrigger) < 0)
							pretigger = true;
						WaveformGraph1.Channels[fc.Name].AddXY(
							secondsassumptionerr * (k*pointstoaverage + i - fc.Pretrigger)
							/ (pretigger? fc.PretriggerScanRate : fc.ScanRate),data[k]);
						pretigger = false;
						if (secondsassumptionerr * (j*pointstoaverage + i - fc.Pretrigger) < 0)
							pretigger = true;
						WaveformGraph1.Channels[fc.Name].AddXY(
							secondsassumptionerr * (j*pointstoaverage + i - fc.Pretrigger)
							/ (pretigger? fc.PretriggerScanRate : fc.ScanRate),data[j]);
					} else if (j < k) {
						bool pretigger = false;
						if (secondsassumptionerr * (j*pointstoaverage + i - fc.Pretrigger) < 0)
							pretigger = true;
						WaveformGraph1.Channels[fc.Name].AddXY(
							secondsassumptionerr * (j*pointstoaverage + i - fc.Pretrigger)
							/ (pretigger ? fc.PretriggerScanRate : fc.ScanRate),data[j]);
						pretigger = false;
						if (secondsassumptionerr * (k*pointstoaverage + i - fc.Pretrigger) < 0)
							pretigger = true;
						WaveformGraph1.Channels[fc.Name].AddXY(
							secondsassumptionerr * (k*pointstoaverage + i - fc.Pretrigger)
							/ (pretigger ? fc.PretriggerScanRate : fc.ScanRate),data[k]);
					} else {
						bool pretigger = false;
						if (secondsassumptionerr * (k*pointstoaverage + i - fc.Pretrigger) < 0)
							pretigger = true;
						WaveformGraph1.Channels[fc.Name].AddXY(
							secondsassumptionerr * (k*pointstoaverage + i - fc.Pretrigger)
							/  (pretigger ? fc.PretriggerScanRate : fc.ScanRate),data[k]);
					}
					// Put back after every block to the minimum read on entry.
					WaveformGraph1.XAxes[0].Min = basex;
				}
			} else {
				// Fine path: the whole range is read at once and added as an evenly spaced array
				// from (x - Pretrigger) / ScanRate with a step of pointstoaverage scans, both
				// scaled by secondsassumptionerr; interval 2 marks this finest level in the cache.
				fc.interval = 2;
				float[] data = fc.GetData(x,y);   //This is where it reads the channel data.

				double[] data2 = new double[data.Length];
				Array.Copy(data,data2,data.Length);

				ApplyFunction(ref data2,channum);

				WaveformGraph1.Channels[fc.Name].AddDataArray(secondsassumptionerr * (x -fc.Pretrigger) / fc.ScanRate,
					secondsassumptionerr * pointstoaverage / fc.ScanRate, data2);
			}
			fc.EndUpdate();
			displaying = false;
            
		}
      
      
		/// <summary>
		/// Draws a channel's transformdata array: FFT and spectrum modes map the X range to array
		/// indices, filter and windowed-time modes to scans relative to the block shown. It uses
		/// the same cache check as the other file views and thins long arrays to about 1500 blocks
		/// of a low and a high value.
		/// </summary>
		private void displayTransformFile(int channum,double dxmin,double dxmax) {
			FileChannel fc = (FileChannel)myGraph.FileChannels.Item[channum];
			int thisblock = this.blockstart;
			// A block start past the file end moves to the last multiple of blocksize not above
			// NumScans - 1: NumScans 1000 and blocksize 256 give 768.
			if (thisblock >= fc.NumScans)
				thisblock = (fc.NumScans - 1) / myGraph.Processing.blocksize * myGraph.Processing.blocksize;
      
			float[] data;
			// Array entries per unit of X in the frequency modes: 512 entries at ScanRate 1024
			// give xinc 1, so X 100 maps to index 100.
			double xinc = 2*fc.transformdata.Length / fc.ScanRate;
			float xmul = 2;
            
			long x = (long)(dxmin * fc.ScanRate);
			long y = (long)(dxmax * fc.ScanRate);
			if (myGraph.Axes.Y.Mode == YAxisModes.AnalogFFT ||
				myGraph.Axes.Y.Mode == YAxisModes.AnalogSpectrum) {
				x = (long)(dxmin * xinc);
				y = (long)(dxmax * xinc);
			}
      
			// Taken before the block offset is subtracted, which leaves the width unchanged; it is
			// raised to at least 2 below.
			long interval = (y - x) / 1500;
          
			if (myGraph.Axes.Y.Mode == YAxisModes.AnalogFilter ||
				myGraph.Axes.Y.Mode == YAxisModes.AnalogWindowedTime) {
				x -= thisblock;
				y -= thisblock;
			}
      
			if (interval < 2)
				interval = 2;
			if (x < 0)
				x = 0;
			if (y >= fc.transformdata.Length)
				y = fc.transformdata.Length - 1;
            
			if (y < x)
				return;
			if ((fc.xmax >= y && fc.xmin <= x && fc.interval <= interval))
				return;
			try {
				WaveformGraph1.Channels[fc.Name].Clear();
			} catch {
				this.PForm.ErrorBox.Show(WaveformGraph1.Channels.Count +" "+myGraph.FileChannels.Count);
			}
      
			// Loads one extra width on each side, tripling the range: x 100 and y 200 become 0 and
			// 300, then clamped to the array.
			long t = y - x;
			x -= t;
			y += t;
			if (x < 0)
				x = 0;
			if (y >= fc.transformdata.Length)
				y = fc.transformdata.Length - 1;
            
			fc.xmax = (int)y;
			fc.xmin = (int)x;
      
			if (!fc.BeginUpdate()) {
				fc.EndUpdate();
				PForm.ErrorBox.Show(fc.File.File + " needs to be refreshed or reopened");
				return;
			}
			// Only arrays longer than 4500 entries are thinned; shorter ones are drawn whole and
			// the cache is set to cover all of them.
			if (fc.transformdata.Length > 1500 *3) {
				interval = (y - x) / (1500);
				if (interval > 2) {
					data = new float[2 * ((y - x) / interval) + 4]; // to be safe
          
					// Blocks are aligned to multiples of interval from the array start; in each,
					// max ends at the first lowest entry and min at the first highest, and the
					// pair is stored in index order, two values per block.
					int firstxdatapoint = (int)(x / interval);
					for(int i = firstxdatapoint;i <= y / interval;i++) {
              
						int max = 0;
						int min = 0;                                         
						for(int j = 0;j < interval && i*interval+j < y;j++) {
							if (fc.transformdata[max+i*interval] > fc.transformdata[j+i*interval])
								max = j;
							if (fc.transformdata[min+i*interval] < fc.transformdata[j+i*interval])
								min = j;
						}
						try {
						      
							if (max < min) {
								data[2*(i - firstxdatapoint) + 0] = fc.transformdata[max+i*interval];
								data[2*(i - firstxdatapoint) + 1] = fc.transformdata[min+i*interval];
							} else {
								data[2*(i - firstxdatapoint) + 0] = fc.transformdata[min+i*interval];
								data[2*(i - firstxdatapoint) + 1] = fc.transformdata[max+i*interval];
							}
						} catch (Exception e) {
							this.PForm.ErrorBox.Show(i+" "+(y-x)/interval + " "+firstxdatapoint);
							throw e;
						}
					}
				} else {
					// At an interval of 2 or less, entries x through y - 1 are copied unthinned.
					interval = 2;
					data = new float[(y-x)];
					Array.Copy(fc.transformdata,x,data,0,data.Length);
				}
			} else {
				data = fc.transformdata;
				interval = 2;
				dxmin = 0;
				fc.xmax = fc.transformdata.Length;
				fc.xmin = 0;
			}
			fc.interval = (int)interval;
			// Harmonic results hold the amplitudes, then their frequencies, drawn as points as
			// the live display does.
			if (myGraph.Axes.Y.Mode == YAxisModes.AnalogSpectrum && myGraph.Processing.PowerSpectrum.Type == SpecType.Harmonic) {
				// A harmonic whose frequency entry is 0 is skipped.
				int nh = myGraph.Processing.PowerSpectrum.numHarmonics;
				for (int i = 0; i < nh; i++)
					if (fc.transformdata[i + nh] != 0)
						WaveformGraph1.Channels[fc.Name].AddXY(fc.transformdata[i + nh], fc.transformdata[i]);
			} else if (myGraph.Axes.Y.Mode == YAxisModes.AnalogFFT ||
				myGraph.Axes.Y.Mode == YAxisModes.AnalogSpectrum)
				WaveformGraph1.Channels[fc.Name].AddDataArray(fc.xmin/xinc,xmul / 4 * interval * 1 / xinc, data);
			else
				WaveformGraph1.Channels[fc.Name].AddDataArray((thisblock + fc.xmin -fc.Pretrigger) / fc.ScanRate,interval / (xmul * fc.ScanRate), data);
			fc.EndUpdate();
		}
	}
}
#pragma warning restore 109
