/*
 * Rebuilds and annotates the scope plot for one graph when the user zooms, scrolls or moves a
 * cursor. Raw samples come in as one interleaved array, indexed sample * channel count + channel.
 * ScaleRange_PropertyChanged turns the visible X range into sample indices and a decimation
 * factor. It then calls Process or LoadLogicData only when the factor changes or the view leaves
 * the cached window held in mindisp and maxdisp. Process records the factor it used in
 * currentfactor, and every path ends by refreshing the delta annotation through
 * Pointer1_PropertyChanged.
 */
using System;

using System.ComponentModel;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Iocomp.Instrumentation.Plotting;
using Iocomp.Classes;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Soap;
using System.Xml.Serialization;

namespace VScope
{
	internal partial class GraphInterface : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Plots samples premin..premax, which are relative to the trigger, from the interleaved
		/// buffer. When the reduced factor is above 2 it plots the min and max of each bucket,
		/// otherwise every sample, and at the end it stores the factor used in currentfactor.
		/// </summary>
		private void Process(float[] info,int factor,int premin,int premax)
		{
			WaveformGraph1.BeginUpdate();

			try
			{
				// premin and premax are relative to the trigger; adding pretrigger turns them into
				// sample rows of the buffer.
				int min=pretrigger+premin;
				int max=pretrigger+premax;

				int i;

				// In harmonic spectrum mode the buffer holds numHarmonics rows of Y values
				// followed by numHarmonics rows of X values, and they are plotted as XY pairs.
				if(myGraph.Axes.Y.Mode==Scope.YAxisModes.AnalogSpectrum)
				{
					if(myGraph.Processing.PowerSpectrum.Type==Scope.SpecType.Harmonic)
					{
						for(int j=0;j<myGraph.Channels.Count;j++)
						{
							for(i=0;i<myGraph.Processing.PowerSpectrum.numHarmonics;i++)
							{
								// A zero X value marks an unused harmonic slot, so that point is
								// not added.
								if(info[(i+myGraph.Processing.PowerSpectrum.numHarmonics)*myGraph.Channels.Count+j]!=0)
								{
									WaveformGraph1.Channels[j].AddXY(info[(i+myGraph.Processing.PowerSpectrum.numHarmonics)*myGraph.Channels.Count+j],info[i*myGraph.Channels.Count+j]);
								}
							}
						}
						// This early return skips the EndUpdate at the end, so the update must be
						// closed here.
						WaveformGraph1.EndUpdate();
						return;
					}
				}
				// Number of raw samples that one processed sample represents in averaged,
				// decimated or RMS modes; in every other mode it stays 1.
				int analogaverage=1;

				switch(myGraph.Axes.Y.Mode)
				{
					case Scope.YAxisModes.AnalogAveraged:
						analogaverage=(int)myGraph.Processing.Averaging.DataPointsToAverage;
						if(myGraph.Processing.Averaging.HostAvg && PForm.RawData.InAvgMode)
						{
							analogaverage=PForm.RawData.AvgAmount;
						}
						break;
					case Scope.YAxisModes.AnalogDecimate:
						analogaverage=(int)myGraph.Processing.Decimation.DecimateInterval;
						break;
					case Scope.YAxisModes.AnalogRMS:
						analogaverage=(int)myGraph.Processing.RMS.DataPointsToRMS;
						break;
				}

				// Integer division. For example, a factor of 20 with 4-point averaging gives 5
				// processed samples per bucket.
				factor/=analogaverage;

				if(factor>2)
				{
					// Each bucket of factor samples yields two points, its minimum and its
					// maximum, so data holds twice the bucket count.
					int size=(max-min)/factor;
					float[] data;
					try
					{
						data=new float[size*2];
					}
					catch (System.Exception e)
					{
						// The sizes are shown with the error before it is rethrown to the outer
						// handler, so an out-of-range allocation can be traced.
						PForm.ErrorBox.Show(e.Message+System.Environment.NewLine+e.StackTrace+System.Environment.NewLine+size.ToString()+" "+(max-min)+" "+factor+" "+analogaverage);
						throw e;
					}
					for(int j=0;j<myGraph.Channels.Count;j++)
					{
						int k;
						int lowspot;
						int highspot;
						for(i=0;i<size;i++)
						{
							lowspot=0;
							highspot=0;
							// Finds the offsets of the lowest and highest sample in this bucket
							// for channel j. Reads outside the buffer are swallowed and simply
							// leave the offsets unchanged.
							for(k=0;k<factor&&i*factor+k<info.Length;k++)
							{
								try
								{
									// lowspot ends at the smallest value in the bucket and highspot at
									// the largest.
									if(info[(i*factor+min+lowspot)*myGraph.Channels.Count+j]>info[(i*factor+min+k)*myGraph.Channels.Count+j])
									{
										lowspot=k;
									}
									else if(info[(i*factor+min+highspot)*myGraph.Channels.Count+j]<info[(i*factor+min+k)*myGraph.Channels.Count+j])
									{
										highspot=k;
									}
								}
								catch{}
							}
							// The min and max are written in the order they occur in time, so a
							// falling edge is drawn falling and a rising edge rising.
							if(highspot>lowspot)
							{
								try
								{
									data[i*2]=info[(i*factor+min+lowspot)*myGraph.Channels.Count+j];
									data[i*2+1]=info[(i*factor+min+highspot)*myGraph.Channels.Count+j];
								}
								catch
								{
								}
							}
							else
							{
								try
								{
									data[i*2+1]=info[(i*factor+min+lowspot)*myGraph.Channels.Count+j];
									data[i*2]=info[(i*factor+min+highspot)*myGraph.Channels.Count+j];
								}
								catch
								{
								}
							}
						}
						if(myGraph.Axes.Y.Mode==Scope.YAxisModes.AnalogFFT||myGraph.Axes.Y.Mode==Scope.YAxisModes.AnalogSpectrum)
						{
							// In FFT and spectrum modes the X axis is frequency, so the point
							// spacing is divided by the frequency per bin instead of using the
							// sample period.
							double freqperbin=2.0*info.Length/myGraph.Channels.Count*PForm.RawData.TimeBetweenUpdates;
							WaveformGraph1.Channels[j].AddDataArray(premin*myGraph.Display.TimeBetweenUpdates,secondsassumptionerr*factor/2*analogaverage/freqperbin,data);
						}
						else
						{
							// Each pair covers factor samples, so each point is spaced factor/2
							// sample periods apart, scaled back up by analogaverage. For example,
							// with factor 10, analogaverage 1 and a period of 1 ms, the spacing is
							// 5 ms.
							WaveformGraph1.Channels[j].AddDataArray(premin*myGraph.Display.TimeBetweenUpdates,myGraph.Display.TimeBetweenUpdates*factor/2*analogaverage,data);
						}
						// A trace is drawn thicker when the channel's value goes past an enabled
						// upper or lower limit, and at normal width otherwise.
						if(myGraph.Channels[j].Value.Max>(myGraph.Processing.Limits.UpperLim)&&myGraph.Processing.Limits.UseUpper)	WaveformGraph1.Channels.Trace[j].Trace.Thickness=3;
						else if(myGraph.Channels[j].Value.Min<(myGraph.Processing.Limits.LowerLim)&&myGraph.Processing.Limits.UseLower)	WaveformGraph1.Channels.Trace[j].Trace.Thickness=3;
						else WaveformGraph1.Channels.Trace[j].Trace.Thickness=1;
					}
				}
				else
				{
					int size=0;
					// Forcing factor to 2 makes the spacing below factor/2 * analogaverage, which
					// is exactly one point per processed sample.
					factor=2;

					float[] data;
					try
					{
						size=max-min;
						data=new float[size];
					}
					catch (System.Exception e)
					{
						PForm.ErrorBox.Show(size.ToString());
						throw e;
					}

					for(int j=0;j<myGraph.Channels.Count;j++)
					{
						for(i=0;i<size;i++)
						{
							try
							{
								// Copies channel j's samples out of the interleaved buffer; rows
								// past the end are skipped and leave zero in data.
								data[i]=info[(i+min)*myGraph.Channels.Count+j];
							}
							catch{}
						}
						if(myGraph.Axes.Y.Mode==Scope.YAxisModes.AnalogFFT||myGraph.Axes.Y.Mode==Scope.YAxisModes.AnalogSpectrum)
						{
							double freqperbin=2.0*info.Length/myGraph.Channels.Count*PForm.RawData.TimeBetweenUpdates;
							WaveformGraph1.Channels[j].AddDataArray(min*myGraph.Display.TimeBetweenUpdates,secondsassumptionerr*factor/2*analogaverage/freqperbin,data);
						}
						else
						{
							WaveformGraph1.Channels[j].AddDataArray(premin*myGraph.Display.TimeBetweenUpdates,myGraph.Display.TimeBetweenUpdates*factor/2*analogaverage,data);
						}
						if(myGraph.Channels[j].Value.Max>(myGraph.Processing.Limits.UpperLim)&&myGraph.Processing.Limits.UseUpper)	WaveformGraph1.Channels.Trace[j].Trace.Thickness=3;
						else if(myGraph.Channels[j].Value.Min<(myGraph.Processing.Limits.LowerLim)&&myGraph.Processing.Limits.UseLower)	WaveformGraph1.Channels.Trace[j].Trace.Thickness=3;
						else WaveformGraph1.Channels.Trace[j].Trace.Thickness=1;
					}
				}
				currentfactor=factor;
			}
			catch(System.Exception e)
			{
				// Any failure is only reported, and EndUpdate below still runs so the graph is not
				// left stuck in update mode.
				PForm.ErrorBox.Show(e.Message+e.StackTrace);
			}

			WaveformGraph1.EndUpdate();

		}

		/// <summary>
		/// Right-click selects the node under the pointer and picks a context menu for it;
		/// left-click re-runs the selection handler.
		/// </summary>
		private void TreeView1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			PForm.currentgraph=Graph;
			if(e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				TreeView1.SelectedNode=TreeView1.GetNodeAt(e.X, e.Y);
				// For no node, a "Bit" node, the root node, or a stopped non-continuous display,
				// the panel's tree menu is used. The tree's own menu is cleared so it does not
				// show instead.
				if(TreeView1.SelectedNode==null||TreeView1.SelectedNode.Text.StartsWith("Bit")|| TreeView1.SelectedNode == TreeView1.Nodes[0] || (!PForm.ToolBarButton4.Enabled&&myGraph.Display.Mode!=Scope.DisplayModes.ContinuousDisplay))
				{
					PanelTree.ContextMenu=TreeContextMenu;
					TreeView1.ContextMenu=null;
				}
				else
				{
					TreeView1.ContextMenu=contextMenu2;
				}
			}
			else if(e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				this.TreeView1_AfterSelect_1(TreeView1,new System.Windows.Forms.TreeViewEventArgs(this.TreeView1.SelectedNode));
			}
		}
		private void MenuItem38_Click(object sender, System.EventArgs e)
		{//tree
			PForm.currentgraph=Graph;
			// Delete from the menu goes through the same path as pressing the Delete key in the
			// tree.
			this.TreeView1_KeyDown(this,new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Delete));
		}

		/// <summary>
		/// In dual-cursor mode with deltas shown, this draws a line between the two cursors and
		/// labels it with the X and Y distance. It then resizes and places the label so it stays
		/// inside the plot.
		/// </summary>
		private void Pointer1_PropertyChanged(object sender, Iocomp.Classes.PropertyChangedEventArgs e)
		{
			PForm.currentgraph=Graph;
			try
			{
				if(PForm.DisplayPreference.CursorMode==Scope.CursorModes.DualCursor&&PForm.DisplayPreference.ShowDelta)
				{
					((PlotAnnotationLine)WaveformGraph1.Annotations[0]).Point1X=WaveformGraph1.XAxes[0].PercentToValue(WaveformGraph1.DataCursors[0].Pointer1.Position);
					double tempyvalue;
					((PlotDataCursorChannel)WaveformGraph1.DataCursors[0]).Channel.GetYInterpolated(((PlotAnnotationLine)WaveformGraph1.Annotations[0]).Point1X,out tempyvalue);
					((PlotAnnotationLine)WaveformGraph1.Annotations[0]).Point1Y=tempyvalue;

					((PlotAnnotationLine)WaveformGraph1.Annotations[0]).Point2X=WaveformGraph1.DataCursors[1].XAxis.PercentToValue(WaveformGraph1.DataCursors[1].Pointer1.Position);
					((PlotDataCursorChannel)WaveformGraph1.DataCursors[0]).Channel.GetYInterpolated(((PlotAnnotationLine)WaveformGraph1.Annotations[0]).Point2X,out tempyvalue);
					((PlotAnnotationLine)WaveformGraph1.Annotations[0]).Point2Y=tempyvalue;

					string XPos=String.Format("{0:F6}",WaveformGraph1.Annotations[0].Width);
					string YPos=String.Format("{0:F6}",WaveformGraph1.Annotations[0].Height);

					if(myGraph.Axes.Y.Mode==Scope.YAxisModes.Logic)
					{
						try
						{
							// Logic traces are stacked in lanes, so the Y value is mapped into the
							// lane of the selected bit and both ends get the same height.
							tempyvalue=(TreeView1.SelectedNode.Index+tempyvalue*0.8)/TreeView1.Nodes[0].Nodes[0].Nodes.Count;
							((PlotAnnotationLine)WaveformGraph1.Annotations[0]).Point2Y=tempyvalue;
							((PlotAnnotationLine)WaveformGraph1.Annotations[0]).Point1Y=tempyvalue;

							// Cursor times become buffer rows by dividing by the sample period and
							// adding pretrigger, then each is clamped into the raw buffer.
							int end=(int)(WaveformGraph1.XAxes[0].PercentToValue(WaveformGraph1.DataCursors[1].Pointer1.Position)/myGraph.Display.TimeBetweenUpdates);
							int start=(int)(WaveformGraph1.XAxes[0].PercentToValue(WaveformGraph1.DataCursors[0].Pointer1.Position)/myGraph.Display.TimeBetweenUpdates);
							end+=pretrigger;
							start+=pretrigger;
							if(end<0)end=0;
							if(end>=myGraph.Processing.Buffer.RawData.Length)end=myGraph.Processing.Buffer.RawData.Length-1;
							if(start<0)start=0;
							if(start>=myGraph.Processing.Buffer.RawData.Length)start=myGraph.Processing.Buffer.RawData.Length-1;
							PForm.StatusBar1.Panels[6].Text="Port Value(Hex): "+((int)this.myGraph.Processing.Buffer.RawData[end]).ToString("X");
							if(PForm.DisplayPreference.CursorMode!=Scope.CursorModes.DualCursor||!PForm.DisplayPreference.ShowCursors)
							{
								// Without visible dual cursors, the measurement spans the whole
								// buffer from row 0 to the last row.
								start=end=myGraph.Processing.Buffer.RawData.Length-1;
								end=0;
							}
							// The Y label becomes the change in highs for the selected bit divided
							// by the number of rows, given as a percentage. For example, a change
							// of 250 over 1000 rows gives 25.00%.
							YPos=""+((int)Math.Abs(highs[TreeView1.SelectedNode.Index,end]-highs[TreeView1.SelectedNode.Index,start])/(double)Math.Abs(end-start)*100).ToString(".00")+"%";
						}
						catch
						{
						}
					}

					// The label is sized in axis units from pixels: 19 pixels tall, and 6 pixels
					// per character plus two.
					WaveformGraph1.Annotations[1].Height=WaveformGraph1.YAxes[0].Span/WaveformGraph1.YAxes[0].Bounds.Height*19;
					WaveformGraph1.Annotations[1].Width=WaveformGraph1.XAxes[0].Span/WaveformGraph1.XAxes[0].Bounds.Width*6*(XPos.Length+YPos.Length+2);
					((PlotAnnotationRectangle)WaveformGraph1.Annotations[2]).Height=WaveformGraph1.Annotations[1].Height;
					((PlotAnnotationRectangle)WaveformGraph1.Annotations[2]).Width=WaveformGraph1.Annotations[1].Width;

					((PlotAnnotationText)WaveformGraph1.Annotations[1]).X=WaveformGraph1.Annotations[0].X+(WaveformGraph1.Annotations[1].Width/2);
					((PlotAnnotationText)WaveformGraph1.Annotations[1]).Y=WaveformGraph1.Annotations[0].Y+(WaveformGraph1.Annotations[1].Height/2);
					// The rectangle annotation sits at the same spot and size as the text, as its
					// background.
					WaveformGraph1.Annotations[2].X=WaveformGraph1.Annotations[1].X;
					WaveformGraph1.Annotations[2].Y=WaveformGraph1.Annotations[1].Y;		
					((PlotAnnotationText)WaveformGraph1.Annotations[1]).Text=string.Format(XPos+','+YPos);

					// When the line's height and width have the same nonzero sign, the label is
					// moved down one label height.
					if(WaveformGraph1.Annotations[0].Height*WaveformGraph1.Annotations[0].Width>0)
					{
						((PlotAnnotationText)WaveformGraph1.Annotations[1]).Y-=WaveformGraph1.Annotations[1].Height;
						WaveformGraph1.Annotations[2].Y=((PlotAnnotationText)WaveformGraph1.Annotations[1]).Y;
					}
					
					// Keeps the label's centre at least half its height inside the Y range and
					// half its width inside the X range.
					if(WaveformGraph1.Annotations[1].Y>WaveformGraph1.YAxes[0].Max-0.5*WaveformGraph1.Annotations[1].Height)
					{
						WaveformGraph1.Annotations[1].Y=WaveformGraph1.YAxes[0].Max-0.5*WaveformGraph1.Annotations[1].Height;
						WaveformGraph1.Annotations[2].Y=WaveformGraph1.Annotations[1].Y;
					}
					else if(WaveformGraph1.Annotations[1].Y<WaveformGraph1.YAxes[0].Min+0.5*WaveformGraph1.Annotations[1].Height)
					{
						WaveformGraph1.Annotations[1].Y=WaveformGraph1.YAxes[0].Min+0.5*WaveformGraph1.Annotations[1].Height;
						WaveformGraph1.Annotations[2].Y=WaveformGraph1.Annotations[1].Y;
					}

					if(WaveformGraph1.Annotations[1].X>WaveformGraph1.XAxes[0].Max-0.5*WaveformGraph1.Annotations[1].Width)
					{
						WaveformGraph1.Annotations[1].X=WaveformGraph1.XAxes[0].Max-0.5*WaveformGraph1.Annotations[1].Width;
						WaveformGraph1.Annotations[2].X=WaveformGraph1.Annotations[1].X;
					}
					else if(WaveformGraph1.Annotations[1].X<WaveformGraph1.XAxes[0].Min+0.5*WaveformGraph1.Annotations[1].Width)
					{
						WaveformGraph1.Annotations[1].X=WaveformGraph1.XAxes[0].Min+0.5*WaveformGraph1.Annotations[1].Width;
						WaveformGraph1.Annotations[2].X=WaveformGraph1.Annotations[1].X;
					}
					
				}
			}
			catch
			{
				((PlotAnnotationText)WaveformGraph1.Annotations[1]).Text="Select a Channel";
			}
		}

		/// <summary>
		/// Handles changes to the X axis range: it syncs the scroll bar, redraws file channels and
		/// reprocesses raw data when needed, and then refreshes the cursor readouts. DontMove is
		/// set for the whole call and cleared on every exit.
		/// </summary>
		private void ScaleRange_PropertyChanged(object sender, Iocomp.Classes.PropertyChangedEventArgs e)
		{
			PForm.currentgraph=Graph;
			DontMove=true;
			// Rerun on the form's thread; the scroll bar, plot and buffers are touched below.
			if(this.PForm.InvokeRequired)
			{
				// The handler is re-invoked on the form's thread, so this call ends after it
				// returns.
				ScaleRangedel d1=new ScaleRangedel(ScaleRange_PropertyChanged);
				this.PForm.Invoke(d1,new object [] {sender,e});
				DontMove=false;
				return;
			}

			if(e.Name.StartsWith("Min"))
			{
				// Maps the axis minimum onto 0..100 across MinVal..MaxVal. For example, with
				// MinVal 0, MaxVal 10 and Min 2.5, the scroll bar is set to 25.
				int value=(int)((WaveformGraph1.XAxes[0].Min-MinVal)/(MaxVal-MinVal)*100);
				if(value<0)value=0;
				else if(value>100) value=100;
				this.hScrollBar2.Value=value;
			}

			// While data is being added or displayed, only the scroll bar is synced.
			if(addingdata||displaying)
			{
				DontMove=false;
				return;
			}

			try
			{

				if(e.Name.StartsWith("Span")||e.Name.StartsWith("Min"))
				{
					if(myGraph.FileChannels.Count>0)
					{
						displayAllFiles(WaveformGraph1.XAxes[0].Min,WaveformGraph1.XAxes[0].Max);
					}
				}
				
				if(e.Name.StartsWith("Span")||e.Name.StartsWith("Min"))
				{
					if(myGraph.Processing.Buffer.RawData!=null)
					{
						{

							// Converts the visible range from seconds to sample rows relative to
							// the trigger; in FFT and spectrum modes it is scaled from frequency
							// instead.
							long span=(long)(WaveformGraph1.XAxes[0].Span/myGraph.Display.TimeBetweenUpdates);
							long min=(long)(WaveformGraph1.XAxes[0].Min/myGraph.Display.TimeBetweenUpdates);
							long max=(long)(WaveformGraph1.XAxes[0].Max/myGraph.Display.TimeBetweenUpdates);
							if(myGraph.Axes.Y.Mode==Scope.YAxisModes.AnalogFFT||myGraph.Axes.Y.Mode==Scope.YAxisModes.AnalogSpectrum)
							{
								min=(long)(this.secondsassumptionerr*WaveformGraph1.XAxes[0].Min*myGraph.Display.TimeBetweenUpdates*(2.0*myGraph.Processing.Buffer.RawData.Length/myGraph.Channels.Count));
								max=(long)(this.secondsassumptionerr*WaveformGraph1.XAxes[0].Max*myGraph.Display.TimeBetweenUpdates*(2.0*myGraph.Processing.Buffer.RawData.Length/myGraph.Channels.Count));
								span=(long)(this.secondsassumptionerr*WaveformGraph1.XAxes[0].Span*myGraph.Display.TimeBetweenUpdates*(2.0*myGraph.Processing.Buffer.RawData.Length/myGraph.Channels.Count));
							}
							// The factor aims for about 1000 buckets across the view. For example,
							// a span of 50000 samples gives 50, and never less than 2.
							int factor=(int)(span/1000);
							if(factor<2) factor=2;
							if(min<-pretrigger)min=-pretrigger;
							try
							{
								// Limits max to the last sample per channel; if the per-channel
								// division throws, the whole buffer length is used instead.
								if(max>myGraph.Processing.Buffer.RawData.Length/myGraph.Channels.Count-pretrigger)max=myGraph.Processing.Buffer.RawData.Length/myGraph.Channels.Count-pretrigger;
							}
							catch
							{
								if(max>myGraph.Processing.Buffer.RawData.Length/1-pretrigger)max=myGraph.Processing.Buffer.RawData.Length/1-pretrigger;
							}
							// Reprocessing happens only when the factor changes or the view moves
							// outside the window already loaded.
							if(currentfactor!=factor || min<mindisp || max>maxdisp)
							{
								if(max<=min){DontMove=false;return;}
								currentfactor=factor;
								// Only the first channels are cleared; the last FileChannels.Count
								// plot channels belong to file data and are left alone.
								for(int i=0;i<WaveformGraph1.Channels.Count-myGraph.FileChannels.Count;i++)
								{
									WaveformGraph1.Channels[i].Clear();
								}
								// The new loaded window reaches one span past each side of the
								// view. For example, a view of 2..3 s loads 1..4 s, clamped to the
								// buffer.
								mindisp=(int)((WaveformGraph1.XAxes[0].Min-WaveformGraph1.XAxes[0].Span)/myGraph.Display.TimeBetweenUpdates);
								maxdisp=(int)((WaveformGraph1.XAxes[0].Max+WaveformGraph1.XAxes[0].Span)/myGraph.Display.TimeBetweenUpdates);
								if(myGraph.Axes.Y.Mode==Scope.YAxisModes.AnalogFFT||myGraph.Axes.Y.Mode==Scope.YAxisModes.AnalogSpectrum)
								{
									mindisp=(int)((WaveformGraph1.XAxes[0].Min-WaveformGraph1.XAxes[0].Span)*myGraph.Display.TimeBetweenUpdates*(2.0*myGraph.Processing.Buffer.RawData.Length/myGraph.Channels.Count));
									maxdisp=(int)((WaveformGraph1.XAxes[0].Max+WaveformGraph1.XAxes[0].Span)*myGraph.Display.TimeBetweenUpdates*(2.0*myGraph.Processing.Buffer.RawData.Length/myGraph.Channels.Count));
								}
								if(mindisp<-pretrigger)mindisp=-pretrigger;
								if(maxdisp>myGraph.Processing.Buffer.RawData.Length/myGraph.Channels.Count-pretrigger)maxdisp=myGraph.Processing.Buffer.RawData.Length/myGraph.Channels.Count-pretrigger;
								if(myGraph.Axes.Y.Mode==Scope.YAxisModes.Logic)
								{
									LoadLogicData(mindisp,maxdisp);
								}
								else
								{
									Process(myGraph.Processing.Buffer.RawData,currentfactor,mindisp,maxdisp);
								}
							}
						}
					}
				}
				// The delta label and the active cursor's readout are refreshed for the new range.
				Pointer1_PropertyChanged(sender,e);
				if(selectedcursor==1)
				{
					Pointer11_PropertyChanged(sender,e);
				}
				else
				{
					Pointer10_PropertyChanged(sender,e);
				}
			}
			catch(System.Exception exc)
			{
				PForm.ErrorBox.Show(exc.Message+exc.StackTrace);
			}

			DontMove=false;
		}
	}
}
