/*
 * Switches a scope graph between analog, counts and logic display modes, applies the form's
 * display preferences, and keeps the channel tree, plot channels and data cursors in step with the
 * scan list. Each Switch method clears channels only when leaving its own mode family and then
 * calls OptionsChanged. OptionsChanged refreshes file-channel data for the transform and
 * decimating modes and restyles the plot. The channel methods find channels through the integer
 * scan-list index kept in each tree node's Tag. File-channel nodes and plot channels sit after the
 * live ones, so the loops stop at Count minus FileChannels.Count.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using NationalInstruments.Analysis.SpectralMeasurements;
using Iocomp.Instrumentation.Plotting;
using Iocomp.Classes;
using VScope;
using WeifenLuo.WinFormsUI.Docking;

namespace VScope
{
	internal partial class GraphInterface : UserControl
	{
		internal void SwitchToAnalogMode()
		{
			// Channels survive a switch only between the four plain analog variants. Coming from
			// counts, logic, spectrum, FFT, windowed-time or filter modes, the tree, the plot
			// channels, both cursors and the three annotations are reset, and the channel count
			// returns to zero.
			if (myGraph.Axes.Y.Mode != Scope.YAxisModes.Analog &&
				myGraph.Axes.Y.Mode != Scope.YAxisModes.AnalogDecimate && 
				myGraph.Axes.Y.Mode != Scope.YAxisModes.AnalogRMS && 
				myGraph.Axes.Y.Mode != Scope.YAxisModes.AnalogAveraged) 
			{
				this.TreeView1.Nodes[0].Nodes.Clear();
				this.WaveformGraph1.Channels.Clear();
				this.WaveformGraph1.DataCursors[0].Visible = false;
				this.WaveformGraph1.DataCursors[1].Visible = false;
				this.WaveformGraph1.Annotations[0].Visible = false;
				this.WaveformGraph1.Annotations[1].Visible = false;
				this.WaveformGraph1.Annotations[2].Visible = false;
				myGraph.Channels.Count = 0;
			}
			// These settings run even when the channels were kept, so the graph always ends in
			// plain Analog with no processing. OptionsChanged then reapplies colours, styles and
			// the Y range.
			myGraph.Axes.Y.Label = "V";
			myGraph.Processing.Mode = Scope.DataProcessingMode.None;
			myGraph.Axes.Y.Mode = Scope.YAxisModes.Analog;
			myGraph.ChannelTree.Nodes[0].Text = myGraph.Name + " (Analog)";
			this.WaveformGraph1.YAxes[0].ScaleDisplay.Visible = true;
			this.OptionsChanged();
		}
		internal void SwitchToCountsMode()
		{
			// Counts and CountsFrequency share channels. Any other previous mode clears them as in
			// SwitchToAnalogMode.
			if (myGraph.Axes.Y.Mode != Scope.YAxisModes.Counts &&
				myGraph.Axes.Y.Mode != Scope.YAxisModes.CountsFrequency) 
			{
				this.TreeView1.Nodes[0].Nodes.Clear();
				this.WaveformGraph1.Channels.Clear();
				this.WaveformGraph1.DataCursors[0].Visible = false;
				this.WaveformGraph1.DataCursors[1].Visible = false;
				this.WaveformGraph1.Annotations[0].Visible = false;
				this.WaveformGraph1.Annotations[1].Visible = false;
				this.WaveformGraph1.Annotations[2].Visible = false;
				myGraph.Channels.Count = 0;
			}
			myGraph.Axes.Y.Label = "Counts";
			myGraph.Processing.Mode = Scope.DataProcessingMode.None;
			myGraph.Axes.Y.Mode = Scope.YAxisModes.Counts;
			myGraph.ChannelTree.Nodes[0].Text = myGraph.Name + " (Counts)";
			this.WaveformGraph1.YAxes[0].ScaleDisplay.Visible = true;
			this.OptionsChanged();
		}
		internal void SwitchToLogicMode()
		{
			if (myGraph.Axes.Y.Mode != Scope.YAxisModes.Logic) 
			{
				this.TreeView1.Nodes[0].Nodes.Clear();
				this.WaveformGraph1.Channels.Clear();
				this.WaveformGraph1.DataCursors[0].Visible = false;
				this.WaveformGraph1.DataCursors[1].Visible = false;
				this.WaveformGraph1.Annotations[0].Visible = false;
				this.WaveformGraph1.Annotations[1].Visible = false;
				this.WaveformGraph1.Annotations[2].Visible = false;
				myGraph.Channels.Count = 0;
			}
			myGraph.Axes.Y.Label = "Logic";

			// Logic traces hold one bit per sample, so the Y range is fixed at 0..1 with autoscale
			// off. The numeric scale is hidden because its labels carry no meaning here.
			myGraph.Axes.Y.AutoScale = false;
			myGraph.Axes.Y.Minimum = 0;
			myGraph.Axes.Y.Maximum = 1;
			
			this.WaveformGraph1.YAxes[0].ScaleDisplay.Visible = false;
			myGraph.Processing.Mode = Scope.DataProcessingMode.RMS;
			myGraph.Processing.Mode = Scope.DataProcessingMode.DigitalBits;
			myGraph.Axes.Y.Mode = Scope.YAxisModes.Logic;
			this.TreeView1.Nodes[0].Text = myGraph.Name + " (Logic)";
			this.OptionsChanged();
		}
		internal void OptionsChanged()
		{
			myGraph.ShowChannelTree = PForm.ShowChannelTree;
			this.myGraph.ChannelTree.Visible = PForm.ShowChannelTree;
			this.PanelTree.Visible = PForm.ShowChannelTree;
			// In the block-based transform modes, each file channel shows one block of blocksize
			// scans starting at the shared blockstart. That block is pushed through ApplyFunction
			// before redrawing.
			if (myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogSpectrum ||
				myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogFFT ||
				myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogWindowedTime ||
				myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogFilter) 
			{
				int length=0;

				for(int i=0;i<myGraph.FileChannels.Count;i++)
				{
					FileChannel FC = (FileChannel)myGraph.FileChannels.Item[i];
					int start=blockstart;
					int max = ((FileChannel)myGraph.FileChannels.Item[i]).NumScans;
					// Gives the number of blocks for this file, close to rounding up. For example,
					// 1050 scans with blocksize 100 gives 1049/100 = 10.49, then 11.49, then 11,
					// and 1001 scans gives 10.0, then 10.99, then 10. The largest count over all
					// files sizes the scrollbar.
					max = (int)(((max-1d)/myGraph.Processing.blocksize)+.99999999999);
					if(length<max)
					{
						length = max;
					}
					// When the shared block start lies past this file's end, this file shows its
					// last block.
					if(start>=FC.NumScans) // we are out of block limits
					{
						// Integer division snaps to the start of the file's last block. For
						// example, 250 scans with blocksize 100 gives 249/100 = 2, times 100 =
						// 200.
						start = (FC.NumScans-1)/myGraph.Processing.blocksize*myGraph.Processing.blocksize;
					}
					FC.BeginUpdate();
						FC.transformdata = FC.GetData(start,start+myGraph.Processing.blocksize);
					FC.EndUpdate();
					// ApplyFunction takes a double array by ref and may replace it. So the floats
					// are widened, transformed, and copied back into a new float array sized from
					// the result, not from the old data.
					double[] BFD = new double[FC.transformdata.Length];
					Array.Copy(FC.transformdata,BFD,BFD.Length);
					ApplyFunction(ref BFD,FC.ScanListIndex);
					FC.transformdata = new float[BFD.Length];
					for(int j=0;j<BFD.Length;j++)
					{
						FC.transformdata[j] = (float)BFD[j];
					}
					
					FC.xmin = -50;
					FC.xmax = -10;
					FC.interval = 5000000;
				
					// File channels occupy the last FileChannels.Count slots of the plot. For
					// example, with 5 plot channels and 2 files, file 0 maps to plot channel 3.
					this.WaveformGraph1.Channels[i+this.WaveformGraph1.Channels.Count-myGraph.FileChannels.Count].Clear();
				}
				// With at most one block there is nothing to scroll, so the scrollbar panel is
				// hidden. The label still reads "of 1 blocks".
				if (length<=1) 
				{
					this.hScrollBar1.Maximum = 1;
					this.label1.Text = "of "+this.hScrollBar1.Maximum+" blocks";
					this.panel1.Visible = false;
				}
				else 
				{
					this.panel1.Visible=true;
					this.hScrollBar1.Maximum = length;
					this.label1.Text = "of "+this.hScrollBar1.Maximum+" blocks";
				}
				// Redraws all files over the current X axis span so the view does not jump after
				// the data is rebuilt.
				displayAllFiles(this.WaveformGraph1.XAxes[0].Min,this.WaveformGraph1.XAxes[0].Max);
			}
			else if (myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogAveraged ||
					myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogDecimate ||
					myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogRMS)
			{
				// The decimating, averaged and RMS modes rebuild no block. They only reset each
				// file channel's display fields, clear its plot channel and redraw.
				for(int i=0;i<myGraph.FileChannels.Count;i++)
				{
					FileChannel FC = (FileChannel)myGraph.FileChannels.Item[i];
					
					FC.xmin = -50;
					FC.xmax = -10;
					FC.interval = 5000000;
				
					this.WaveformGraph1.Channels[i+this.WaveformGraph1.Channels.Count-myGraph.FileChannels.Count].Clear();
				}	
				displayAllFiles(this.WaveformGraph1.XAxes[0].Min,this.WaveformGraph1.XAxes[0].Max);
			}

			// TraceColors is indexed by plot channel position, so it needs at least as many
			// entries as there are channels.
			for(int i=0;i<this.WaveformGraph1.Channels.Count;i++)
			{
				this.WaveformGraph1.Channels[i].Color = PForm.DisplayPreference.TraceColors[i];
			}
			this.myGraph.Component.WaveformGraph1.BackColor = PForm.DisplayPreference.BackgroundColor;
			this.myGraph.Component.WaveformGraph1.XAxes[0].Color = PForm.DisplayPreference.GridLineColor;
			this.myGraph.Component.WaveformGraph1.XAxes[0].GridLines.Color = PForm.DisplayPreference.GridLineColor;
			this.myGraph.Component.WaveformGraph1.YAxes[0].Color = PForm.DisplayPreference.GridLineColor;
			this.myGraph.Component.WaveformGraph1.YAxes[0].GridLines.Color = PForm.DisplayPreference.GridLineColor;
			// When the preference asks for it and the cursor is bound to a channel, the cursor
			// takes that trace's colour. The second cursor and annotation 0 always copy the first
			// cursor's colour.
			if(PForm.DisplayPreference.CursorasTrace && 
				((Iocomp.Classes.PlotDataCursorChannel)this.WaveformGraph1.DataCursors[0]).Channel !=null)
			{
				this.WaveformGraph1.DataCursors[0].Color = ((Iocomp.Classes.PlotDataCursorChannel)this.WaveformGraph1.DataCursors[0]).Channel.Color;
			}
			else
			{
				this.WaveformGraph1.DataCursors[0].Color = PForm.DisplayPreference.CursorColor;
			}
			this.WaveformGraph1.DataCursors[1].Color = this.WaveformGraph1.DataCursors[0].Color;
			((Iocomp.Classes.PlotAnnotationLine)this.WaveformGraph1.Annotations[0]).Pen.Color = this.WaveformGraph1.DataCursors[0].Color;
			ChangeRangeY(myGraph.Axes.Y.Minimum,myGraph.Axes.Y.Maximum);
			switch(PForm.DisplayPreference.MajorGridlineStyle)
			{
				case Scope.GridlineStyles.Solid: this.WaveformGraph1.XAxes[0].GridLines.Major.Style = Iocomp.Types.PlotPenStyle.Solid; this.WaveformGraph1.YAxes[0].GridLines.Major.Style = Iocomp.Types.PlotPenStyle.Solid; break;
				case Scope.GridlineStyles.Dots: this.WaveformGraph1.XAxes[0].GridLines.Major.Style = Iocomp.Types.PlotPenStyle.Dot; this.WaveformGraph1.YAxes[0].GridLines.Major.Style = Iocomp.Types.PlotPenStyle.Dot; break;
				case Scope.GridlineStyles.Dashes: this.WaveformGraph1.XAxes[0].GridLines.Major.Style = Iocomp.Types.PlotPenStyle.Dash; this.WaveformGraph1.YAxes[0].GridLines.Major.Style = Iocomp.Types.PlotPenStyle.Dash; break;
				case Scope.GridlineStyles.DashDot: this.WaveformGraph1.XAxes[0].GridLines.Major.Style = Iocomp.Types.PlotPenStyle.DashDot; this.WaveformGraph1.YAxes[0].GridLines.Major.Style = Iocomp.Types.PlotPenStyle.DashDot; break;
				case Scope.GridlineStyles.DashDotDot: this.WaveformGraph1.XAxes[0].GridLines.Major.Style = Iocomp.Types.PlotPenStyle.DashDotDot; this.WaveformGraph1.YAxes[0].GridLines.Major.Style = Iocomp.Types.PlotPenStyle.DashDotDot; break;			
			}
			switch(PForm.DisplayPreference.MinorGridlineStyle)
			{
				case Scope.GridlineStyles.Solid: this.WaveformGraph1.XAxes[0].GridLines.Minor.Style = Iocomp.Types.PlotPenStyle.Solid; this.WaveformGraph1.YAxes[0].GridLines.Minor.Style = Iocomp.Types.PlotPenStyle.Solid; break;
				case Scope.GridlineStyles.Dots: this.WaveformGraph1.XAxes[0].GridLines.Minor.Style = Iocomp.Types.PlotPenStyle.Dot; this.WaveformGraph1.YAxes[0].GridLines.Minor.Style = Iocomp.Types.PlotPenStyle.Dot; break;
				case Scope.GridlineStyles.Dashes: this.WaveformGraph1.XAxes[0].GridLines.Minor.Style = Iocomp.Types.PlotPenStyle.Dash; this.WaveformGraph1.YAxes[0].GridLines.Minor.Style = Iocomp.Types.PlotPenStyle.Dash; break;
				case Scope.GridlineStyles.DashDot: this.WaveformGraph1.XAxes[0].GridLines.Minor.Style = Iocomp.Types.PlotPenStyle.DashDot; this.WaveformGraph1.YAxes[0].GridLines.Minor.Style = Iocomp.Types.PlotPenStyle.DashDot; break;
				case Scope.GridlineStyles.DashDotDot: this.WaveformGraph1.XAxes[0].GridLines.Minor.Style = Iocomp.Types.PlotPenStyle.DashDotDot; this.WaveformGraph1.YAxes[0].GridLines.Minor.Style = Iocomp.Types.PlotPenStyle.DashDotDot; break;			
			}
			// The trace style is set through a cast that must match the channel class in the
			// collection. It is PlotChannelDigital in logic mode, PlotChannelTrace for
			// fixed-trigger and scrolling scopes, and PlotChannelSweepInterval otherwise. A
			// mismatch throws InvalidCastException.
			if (myGraph.Axes.Y.Mode != Scope.YAxisModes.Logic) 
			{
				if((Type==Scope.ScopeModes.FixedTrigger)||(Type==Scope.ScopeModes.ScrollingUpdate))
				{
					for(int i=0;i<this.WaveformGraph1.Channels.Count;i++)
					{
						((Iocomp.Classes.PlotChannelTrace)this.WaveformGraph1.Channels[i]).Trace.Style = PForm.DisplayPreference.TraceStyles[i];
					}
				}
				else
				{
					for(int i=0;i<this.WaveformGraph1.Channels.Count;i++)
					{
						((Iocomp.Classes.PlotChannelSweepInterval)this.WaveformGraph1.Channels[i]).Trace.Style = PForm.DisplayPreference.TraceStyles[i];
					}
				}
			}
			else
			{
				for(int i=0;i<this.WaveformGraph1.Channels.Count;i++)
				{
					((Iocomp.Classes.PlotChannelDigital)this.WaveformGraph1.Channels[i]).Trace.Style = PForm.DisplayPreference.TraceStyles[i];
				}
			}
			// Reapplies the stored grid state so new gridline styles and the minor-grid preference
			// take effect.
			GridlinesForce(PForm.GridOn);
		}
		/// <summary>
		/// Major gridlines follow TurnOn alone. Minor ones also need UseGridLinesMinor. The value
		/// is saved in PForm.GridOn, so later OptionsChanged calls keep it.
		/// </summary>
		private void GridlinesForce(bool TurnOn)
		{
			this.myGraph.Component.WaveformGraph1.XAxes[0].GridLines.Major.Visible = TurnOn;
			this.myGraph.Component.WaveformGraph1.YAxes[0].GridLines.Major.Visible = TurnOn;
			this.myGraph.Component.WaveformGraph1.XAxes[0].GridLines.Minor.Visible = (TurnOn && PForm.DisplayPreference.UseGridLinesMinor);
			this.myGraph.Component.WaveformGraph1.YAxes[0].GridLines.Minor.Visible = (TurnOn && PForm.DisplayPreference.UseGridLinesMinor);
			PForm.GridOn = TurnOn;
		}
		internal void TreeView1_AfterSelect_1(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			{
				PForm.currentgraph = Graph;
				// With nothing selected, the root node is used. Its Index is 0, so the cursors
				// bind to the first channel if one exists.
				if(this.TreeView1.SelectedNode == null)
				{
					this.TreeView1.SelectedNode = this.TreeView1.Nodes[0];
				}
				// Only nodes whose position has a matching plot channel move the cursors. Both
				// cursors bind by channel name, taken from the node text.
				if(this.WaveformGraph1.Channels.Count > this.TreeView1.SelectedNode.Index)
				{
					((Iocomp.Classes.PlotDataCursorChannel)this.WaveformGraph1.DataCursors[0]).ChannelName = this.TreeView1.SelectedNode.Text;
					((Iocomp.Classes.PlotDataCursorChannel)this.WaveformGraph1.DataCursors[1]).ChannelName = this.TreeView1.SelectedNode.Text;
					if(PForm.DisplayPreference.CursorasTrace && 
						((Iocomp.Classes.PlotDataCursorChannel)this.WaveformGraph1.DataCursors[0]).Channel !=null)
					{
						this.WaveformGraph1.DataCursors[0].Color = ((Iocomp.Classes.PlotDataCursorChannel)this.WaveformGraph1.DataCursors[0]).Channel.Color;
					}
					else
					{
						this.WaveformGraph1.DataCursors[0].Color = PForm.DisplayPreference.CursorColor;
					}
					this.WaveformGraph1.DataCursors[1].Color = this.WaveformGraph1.DataCursors[0].Color;
					((Iocomp.Classes.PlotAnnotationLine)this.WaveformGraph1.Annotations[0]).Pen.Color = this.WaveformGraph1.DataCursors[0].Color;
				}
			}
			PForm.Graphs.CurrentIndex = Graph;
			PForm.StatusBar1.Panels[2].Text = this.TreeView1.SelectedNode.Text;
			// Re-runs the active cursor's property-changed handler with a synthetic event so it
			// reflects the newly selected channel.
			if(selectedcursor==0)// we are setting the first cursor
			{
				Pointer10_PropertyChanged(this,new Iocomp.Classes.PropertyChangedEventArgs("change"));
			}
			else// we are setting the second cursor
			{
				Pointer11_PropertyChanged(this,new Iocomp.Classes.PropertyChangedEventArgs("change"));
			}
		}
		private void WaveformGraph1_PlotAreaMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}
		private void WaveformGraph1_PlotAreaMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Clicking in the plot makes this graph PForm's current graph.
			PForm.currentgraph = Graph;
		}
		private void WaveformGraph1_PlotAreaMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}
		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			PForm.currentgraph = Graph;
			// A fixed-trigger scope with raw data is exported as tab-separated text. Other cases
			// fall back to the plot toolbar's own copy.
			if((Type== Scope.ScopeModes.FixedTrigger) && myGraph.Processing.Buffer.RawData !=null)
			{
				// Text pieces are chained as a linked list of StringNode, and ln sums their
				// lengths so the StringBuilder below is allocated once at full size.
				StringNode H = new StringNode("");
				StringNode HI = H;
				int ln = 0;
				try
				{
					// Pass i = -1 writes the header row of name(X) and name(Y) pairs. Each later
					// pass writes one sample row across the live channels only, since file
					// channels are excluded from the column count.
					for(int i=-1;i<myGraph.Processing.Buffer.RawData.Length/myGraph.Channels.Count;i++)
					{
						for(int j=0;j<this.WaveformGraph1.Channels.Count-this.myGraph.FileChannels.Count;j++)
						{
							Iocomp.Classes.PlotChannelBase chn = this.WaveformGraph1.Channels[j];
							if(i >= 0) // we are appending data
							{
								if (myGraph.Axes.Y.Mode == Scope.YAxisModes.Logic) 
								{
									// In logic mode, column j is bit j of the sample value. For
									// example, value 5 with j = 2 gives 5/4 = 1, and 1 % 2 = 1.
									// The time is (i - pretrigger) times TimeBetweenUpdates, so
									// pretrigger samples get negative times.
									HI.nextstring =new StringNode((i-pretrigger)*myGraph.Display.TimeBetweenUpdates+"\t"+(((int)myGraph.Processing.Buffer.RawData[i]/(int)System.Math.Pow(2,j))%2).ToString());
									HI = HI.nextstring;
									ln+= HI.Value.Length;
								}
								else
								{
									double inc = 2d*myGraph.Processing.Buffer.RawData.Length / myGraph.Channels.Count*PForm.RawData.TimeBetweenUpdates;
									if (myGraph.Axes.Y.Mode != Scope.YAxisModes.AnalogFFT &&
										myGraph.Axes.Y.Mode != Scope.YAxisModes.AnalogSpectrum)
									{
										// Raw data is interleaved by channel. For example, with 3
										// channels, sample 2 of channel 1 is at index 2*3+1 = 7.
										HI.nextstring = new StringNode((i-pretrigger)*myGraph.Display.TimeBetweenUpdates+"\t"+myGraph.Processing.Buffer.RawData[i*myGraph.Channels.Count+j]);
									}
									else // in spectrum/fft mode
									{
										HI.nextstring = new StringNode((i-pretrigger)*secondsassumptionerr/inc+"\t"+myGraph.Processing.Buffer.RawData[i*myGraph.Channels.Count+j]);
									}
									HI = HI.nextstring; 
									ln += HI.Value.Length;	
								}
							}
							else
							{
								// The first header cell fills the empty head node instead of
								// adding a node, so the list never starts with an empty entry.
								if(H.Value.Length==0)
								{
									H.Value=chn.Name+"(X)\t"+chn.Name+"(Y)";
								}
								else
								{
									HI.nextstring =new StringNode(chn.Name+"(X)\t"+chn.Name+"(Y)");
									HI = HI.nextstring;
								}
								ln +=HI.Value.Length;
							}
							// A tab separates channel column pairs, with none after the last live
							// channel.
							if(j!=this.WaveformGraph1.Channels.Count-this.myGraph.FileChannels.Count-1)
							{
								HI.nextstring=new StringNode("\t");
								HI = HI.nextstring;
								ln +=HI.Value.Length;
							}
						}
						if (i != myGraph.Processing.Buffer.RawData.Length - 1)
						{
							HI.nextstring = new StringNode("\r\n");
							HI = HI.nextstring;
							ln += HI.Value.Length;
						}
					}
				}
				catch(Exception err)
				{
					// After an error the method does not return, so whatever text was built so far
					// is still copied.
					PForm.ErrorBox.Show(err.Message+"\r\n"+err.StackTrace);
				}
				StringBuilder oString = new StringBuilder(ln);
				HI=H;        
				while(HI!=null)
				{
					oString.Append(HI.Value,0,HI.Value.Length);
					HI =HI.nextstring;  
				}
				// Passing true asks the clipboard to keep the text after the application exits.
				Clipboard.SetDataObject(oString.ToString(),true);
			}
			else 
			{
				this.WaveformGraph1.ToolBarAdapter.DoButtonClickCopyData();
			}
		}
		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			PForm.currentgraph = Graph;
			// Marks this graph current, then copies the plot image through the toolbar adapter.
			this.WaveformGraph1.ToolBarAdapter.DoButtonClickCopyPicture();
		}
		internal void RemoveChannel(int ScanListIndex)
		{
			int drops = 0;
			// The Delete key handler is simulated to remove each node tagged with ScanListIndex,
			// and i is decremented so the same position is checked again.
			for(int i=0;i<this.TreeView1.Nodes[0].Nodes.Count-myGraph.FileChannels.Count;i++)
			{
				TreeNode tn = this.TreeView1.Nodes[0].Nodes[i];
				if(int.Parse(tn.Tag.ToString())==ScanListIndex)
				{
					TreeView1.SelectedNode = tn;
					TreeView1_KeyDown(this,new KeyEventArgs(Keys.Delete));
					i--;
				}
				else
				{
					// Tags above the removed scan-list entry shift down by one so they still match
					// scan-list positions. For example, tags 1, 3 and 4 become 1, 2 and 3 after
					// removing 2.
					if(int.Parse(tn.Tag.ToString())>ScanListIndex)
					{
						tn.Tag = int.Parse(tn.Tag.ToString())-1;
					}
					map[i] = map[i+drops];
				}
			}
		}
		internal void ExcludeChannel(int ScanListIndex)
		{
			int drops = 0;
			// Same removal as RemoveChannel, but other tags are left alone, because the scan list
			// itself keeps its entries.
			for(int i=0;i<this.TreeView1.Nodes[0].Nodes.Count-myGraph.FileChannels.Count;i++)
			{
				TreeNode tn = this.TreeView1.Nodes[0].Nodes[i];
				if(int.Parse(tn.Tag.ToString())==ScanListIndex)
				{
					TreeView1.SelectedNode = tn;
					TreeView1_KeyDown(this,new KeyEventArgs(Keys.Delete));
					i--;
				}
				else
				{
					map[i] = map[i+drops];
				}
			}
		}
		internal void AddedChannel(int ScanListIndex)
		{
			int drops = 0;
			for(int i=0;i<this.TreeView1.Nodes[0].Nodes.Count-myGraph.FileChannels.Count;i++)
			{
				TreeNode tn = this.TreeView1.Nodes[0].Nodes[i];
				// Makes room for a scan-list entry inserted at ScanListIndex. For example,
				// inserting at 2 turns tags 1, 2 and 3 into 1, 3 and 4.
				if(int.Parse(tn.Tag.ToString())>=ScanListIndex)
				{
					tn.Tag = int.Parse(tn.Tag.ToString())+1;
				}
				map[i] = map[i+drops];
			}
		}
		internal void FinalizeChannelChanges()
		{
			// The units check is skipped in logic, FFT and spectrum modes, whose axes are not in
			// channel units, and when no live channel node exists.
			if(myGraph.Axes.Y.Mode == Scope.YAxisModes.Logic || 
				myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogFFT ||
				myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogSpectrum ||
				this.TreeView1.Nodes[0].Nodes.Count-myGraph.FileChannels.Count<1)
			{
				return;
			}
			TreeNode tn = this.TreeView1.Nodes[0].Nodes[0];
			int index = int.Parse(tn.Tag.ToString());
			string value = PForm.Channels.Item[index].Units;
			bool match = true;
			// Compares every channel's Units with the first channel's, found through each node's
			// Tag into PForm.Channels.
			for(int i=1;i<myGraph.Channels.Count;i++)
			{
				tn = this.TreeView1.Nodes[0].Nodes[i];
				index = int.Parse(tn.Tag.ToString());
				if(value!=PForm.Channels.Item[index].Units)
				{
					match = false;
					break;
				}
			}
			if(match) // they all match...
			{
				 // Identical units become the Y axis title and the graph's label.
				 this.WaveformGraph1.YAxes[0].TitleText = value;
				myGraph.Axes.Y.Label = value;
			}
			else // check if extra units exist
			{
				// Mixed units drop every channel whose units differ from the current axis title. i
				// is decremented after each exclusion so the node that takes its place is checked
				// too.
				for(int i=0;i<myGraph.Channels.Count;i++)
				{
					tn = this.TreeView1.Nodes[0].Nodes[i];
					index = int.Parse(tn.Tag.ToString());
					if(this.WaveformGraph1.YAxes[0].TitleText!=PForm.Channels.Item[index].Units)
					{
						ExcludeChannel(index);
						i--;
					}
				}
			}
		}
		internal void ChangeChannelInfo(int ScanListIndex, string Name, string Units,int scanlist)
		{
			for(int i=0;i<this.TreeView1.Nodes[0].Nodes.Count-this.myGraph.FileChannels.Count;i++)
			{
				TreeNode tn = this.TreeView1.Nodes[0].Nodes[i];
				// Matches nodes on the scanlist argument. A changed name is copied to the plot
				// channel at the node's position so the cursor binding by name still finds it.
				if(int.Parse(tn.Tag.ToString())==scanlist)
				{
					if(tn.Text!=Name)
					{
						this.WaveformGraph1.Channels[tn.Index].Name = Name;
						tn.Text = Name;
					}
					// Stores the Tag back as an int when it already matches, so the tag holds an
					// integer rather than its text form.
					if(tn.Tag.ToString().Equals(scanlist.ToString()))
					{
						tn.Tag = scanlist;
					}
				}
			}
		}
		internal void RemoveAllChannels()
		{
			// Clears the tree children and plot channels and hides both cursors and annotations 0
			// to 2, the same reset as a mode switch, but it leaves myGraph.Channels.Count as it
			// is.
			this.TreeView1.Nodes[0].Nodes.Clear();
			this.WaveformGraph1.Channels.Clear();
			this.WaveformGraph1.DataCursors[0].Visible = false;
			this.WaveformGraph1.DataCursors[1].Visible = false;
			this.WaveformGraph1.Annotations[0].Visible = false;
			this.WaveformGraph1.Annotations[1].Visible = false;
			this.WaveformGraph1.Annotations[2].Visible = false;
		}
	}
}
