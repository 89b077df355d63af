/*
 * Handles user input on a graph panel: deleting selected trace nodes from the channel tree with
 * Delete or Backspace, running toolbar buttons chosen by their tooltip text, and shifting or
 * resizing the Y range. A deletion keeps several parallel structures in step: the tree's child
 * nodes, the plot's channels, the acquired channel count and interleaved raw buffer, the file
 * channel list and the block scrollbar. Acquired channels come first under the root node and file
 * channels last, so a child index below Nodes.Count minus FileChannels.Count marks an acquired
 * channel. Every Y-range helper goes through ChangeRangeY, which holds the form's
 * ProcessingScaleChange flag while it writes the axis, so range calls made while the flag is set
 * do nothing.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using System.Diagnostics;
using Iocomp.Instrumentation.Plotting;
using Iocomp.Classes;
using WeifenLuo.WinFormsUI.Docking;

namespace VScope
{
	internal partial class GraphInterface : UserControl
	{
        /// <summary>
        /// Accepts a drag only when the payload is an ArrayList whose first element is a TreeNode,
        /// showing Move; any other payload shows None.
        /// </summary>
        private void TreeView1_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// The format is matched by its type name string, and autoConvert is true, so data that
			// can be converted to that format also counts.
			if (!e.Data.GetDataPresent("System.Collections.ArrayList", true))
			{
				e.Effect = DragDropEffects.None;
				return;
			}
			ArrayList selectedNodes = (ArrayList) e.Data.GetData("System.Collections.ArrayList");
			// Only the first element is checked, by its full type name.
			if (selectedNodes[0].GetType().FullName.Equals("System.Windows.Forms.TreeNode"))
			{
				e.Effect = DragDropEffects.Move;
				return;
			}
			e.Effect = DragDropEffects.None;
			return;
		}

		/// <summary>
		/// On Delete or Backspace, removes each selected child of the root node and keeps the plot,
		/// channel counts, raw buffer and block scrollbar in step with the tree; any other key
		/// returns at once.
		/// </summary>
		private void TreeView1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Delete && e.KeyCode != Keys.Back)
			{
				return;
			}
			// The loop works on a shallow copy, because removing nodes and moving the selection
			// would change the live collection while it is being walked.
			ArrayList arrayList = (ArrayList) TreeView1.SelectedNodes.Clone();
			TreeView1.SelectedNode = TreeView1.TopNode;
			foreach (TreeNode myTreeNode in arrayList)
			{
				// The root node holds all channels and is never deleted.
				if (object.ReferenceEquals(myTreeNode, TreeView1.Nodes[0]))
				{
					continue;
				}
				PForm.currentgraph = Graph;
				PForm.Cursor = Cursors.WaitCursor;
				if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
				{
					// The key is ignored unless the form's ToolBarButton4 is enabled or the
					// display is continuous.
					if (PForm.ToolBarButton4.Enabled || myGraph.Display.Mode == Scope.DisplayModes.ContinuousDisplay)
					{
						// First branch: no raw buffer outside continuous display, or a direct
						// child of root whose own icon (or its first child's icon) is below
						// iidTrace1. Other direct children of root fall to the else-if below.
						if (myGraph.Processing.Buffer.RawData == null && myGraph.Display.Mode != Scope.DisplayModes.ContinuousDisplay || !object.ReferenceEquals(myTreeNode, TreeView1.Nodes[0]) && object.ReferenceEquals(myTreeNode.Parent, TreeView1.Nodes[0]) && (myTreeNode.Nodes.Count == 0 && myTreeNode.ImageIndex < (int)DCIconList.iidTrace1 || myTreeNode.Nodes.Count > 0 && myTreeNode.Nodes[0].ImageIndex < (int)DCIconList.iidTrace1))
						{
							// In Logic mode, deleting any node clears every channel and tree node,
							// hides both data cursors and all three annotations, and resets the
							// counts and raw buffer.
							if (myGraph.Axes.Y.Mode == Scope.YAxisModes.Logic)
							{
                                WaveformGraph1.Channels.Clear();
								TreeView1.Nodes[0].Nodes.Clear();
								WaveformGraph1.DataCursors[0].Visible = false;
								WaveformGraph1.DataCursors[1].Visible = false;
								WaveformGraph1.Annotations[0].Visible = false;
								WaveformGraph1.Annotations[1].Visible = false;
								WaveformGraph1.Annotations[2].Visible = false;
								myGraph.Channels.Count = 0;
								myGraph.Processing.Buffer.RawData = null;
								PForm.Cursor = Cursors.Default;
								myGraph.FileChannels.Count = 0;
							}
							else
							{
								// Acquired channel: Channels.Count goes down only when the node
								// shows a trace icon (iidTrace1 or above).
								if (myTreeNode.Index < TreeView1.Nodes[0].Nodes.Count - myGraph.FileChannels.Count)
								{
									if (myTreeNode.SelectedImageIndex >= (int)DCIconList.iidTrace1)
									{
										myGraph.Channels.Count--;
									}
								}
								else
								{
									// firstFile is the tree index of the first file node. Example:
									// 5 children with 2 file channels gives firstFile 3, so
									// deleting node 4 starts the shift at k = 1.
									int firstFile = TreeView1.Nodes[0].Nodes.Count - myGraph.FileChannels.Count;
									// The count drops before the loop, so the loop runs only over
									// the entries that move down.
									myGraph.FileChannels.Count--;
									int maxBlocks = 0;
									// Later file entries move down one slot; the second bound
									// keeps k + 1 inside the Item array.
									for (int k = myTreeNode.Index - firstFile; k < myGraph.FileChannels.Count && k < myGraph.FileChannels.Item.Length - 1; k++)
									{
										myGraph.FileChannels.Item[k] = myGraph.FileChannels.Item[k + 1];
										// The icons of the following file nodes step down one so
										// that each icon stays tied to its position.
										TreeView1.Nodes[0].Nodes[k + 1 + firstFile].SelectedImageIndex--;
										TreeView1.Nodes[0].Nodes[k + 1 + firstFile].ImageIndex--;
										// After the RemoveAt below, plot channel k + 1 + firstFile moves
										// to k + firstFile, so it takes that slot's color now.
										WaveformGraph1.Channels[k + 1 + firstFile].Color = PForm.DisplayPreference.TraceColors[k + firstFile];
										if (myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogSpectrum || myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogFFT || myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogWindowedTime || myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogFilter)
										{
											// Block count for a shifted file, rounded down: 2048
											// scans with blocksize 1024 give 2047 / 1024 = 1.
											int numScans = ((FileChannel)myGraph.FileChannels.Item[k]).NumScans;
											numScans = (numScans - 1) / myGraph.Processing.blocksize;
											if (maxBlocks < numScans)
											{
												maxBlocks = numScans;
											}
										}
									}
									if (myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogSpectrum || myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogFFT || myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogWindowedTime || myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogFilter)
									{
										// Files before the deleted one are counted with a
										// near-ceiling: 2048 scans with blocksize 1024 give 1.999
										// + 0.9999999999, truncated to 2.
										for (int m = 0; m < myTreeNode.Index - firstFile; m++)
										{
											int blocks = ((FileChannel)myGraph.FileChannels.Item[m]).NumScans;
											blocks = (int)(((double)blocks - 1) / myGraph.Processing.blocksize + 0.9999999999);
											if (maxBlocks < blocks)
											{
												maxBlocks = blocks;
											}
										}
									}
									// A count of 1 or less hides the block panel and sets its
									// maximum to 1. A larger count updates the scrollbar and label
									// only when it differs from the current maximum.
									if (maxBlocks <= 1)
									{
										hScrollBar1.Maximum = 1;
										label1.Text = "of " + hScrollBar1.Maximum + " blocks";
										panel1.Visible = false;
									}
									else if (maxBlocks != hScrollBar1.Maximum)
									{
										hScrollBar1.Maximum = maxBlocks;
										label1.Text = "of " + hScrollBar1.Maximum + " blocks";
										panel1.Visible = true;
									}
								}
								// This removal relies on plot channel positions matching tree
								// child positions. The plot channel goes before the tree node,
								// while myTreeNode.Index still gives the old position.
								WaveformGraph1.Channels.RemoveAt(myTreeNode.Index);
								myTreeNode.Remove();
								PForm.Cursor = Cursors.Default;
							}
						}
						else if (!object.ReferenceEquals(myTreeNode, TreeView1.Nodes[0]) && object.ReferenceEquals(myTreeNode.Parent, TreeView1.Nodes[0]))
						{
							// The icon is saved before removal, because continuous mode renumbers
							// every trace whose icon is above it.
							int imageIndex = myTreeNode.ImageIndex;
							// In this branch the plot channel is removed first, so the later color
							// updates use positions that are already shifted.
							WaveformGraph1.Channels.RemoveAt(myTreeNode.Index);
							if (myGraph.Axes.Y.Mode == Scope.YAxisModes.Logic)
							{
								WaveformGraph1.Channels.Clear();
								TreeView1.Nodes[0].Nodes.Clear();
								WaveformGraph1.DataCursors[0].Visible = false;
								WaveformGraph1.DataCursors[1].Visible = false;
								WaveformGraph1.Annotations[0].Visible = false;
								WaveformGraph1.Annotations[1].Visible = false;
								WaveformGraph1.Annotations[2].Visible = false;
								myGraph.Channels.Count = 0;
								myGraph.Processing.Buffer.RawData = null;
								PForm.Cursor = Cursors.Default;
								myGraph.FileChannels.Count = 0;
							}
							else
							{
								// Continuous display: each node whose icon is above the removed
								// one steps down one trace icon. Example: with T = iidTrace1, a
								// removed icon of T+2 and a node at T+4 give offset 4 - 1 = 3, so
								// the node becomes T+3 and gets TraceColors[3].
								if (myGraph.Display.Mode == Scope.DisplayModes.ContinuousDisplay)
								{
									for (int n = 0; n <= WaveformGraph1.Channels.Count; n++)
									{
										if (TreeView1.Nodes[0].Nodes[n].SelectedImageIndex > imageIndex)
										{
											int selectedImageIndex = TreeView1.Nodes[0].Nodes[n].SelectedImageIndex - (int)DCIconList.iidTrace1 - 1;
											TreeView1.Nodes[0].Nodes[n].SelectedImageIndex = (int)DCIconList.iidTrace1 + selectedImageIndex;
											TreeView1.Nodes[0].Nodes[n].ImageIndex = TreeView1.Nodes[0].Nodes[n].SelectedImageIndex;
											// The n != 15 test keeps n + 1 from reaching 16. The
											// next channel's ScanListIndex moves down into slot n.
											if (n != 15 && myGraph.Channels.Item[n] != null && myGraph.Channels.Item[n + 1] != null)
											{
												myGraph.Channels.Item[n].ScanListIndex = myGraph.Channels.Item[n + 1].ScanListIndex;
											}
											// The color goes to plot channel n - 1, because the
											// plot list has already lost one entry; n = 0 has no
											// earlier plot channel.
											if (n != 0)
											{
												WaveformGraph1.Channels[n - 1].Color = PForm.DisplayPreference.TraceColors[selectedImageIndex];
											}
										}
									}
								}
								else if (myTreeNode.Index < TreeView1.Nodes[0].Nodes.Count - myGraph.FileChannels.Count)
								{
									// Deleting an acquired channel outside continuous display
									// moves map entries above it down by one, up to slot 15.
									for (int o = myTreeNode.Index; o < 15; o++)
									{
										map[o] = map[o + 1];
									}
									// The raw buffer is interleaved, so sample i belongs to
									// channel i % Count. Example: 3 channels and 12 samples,
									// deleting index 1 drops samples 1, 4, 7 and 10 and keeps 8.
									if (myGraph.Channels.Count != 1 && myGraph.Axes.Y.Mode != Scope.YAxisModes.Logic && myTreeNode.Index < TreeView1.Nodes[0].Nodes.Count - myGraph.FileChannels.Count)
									{
										int sample = 0;
										int kept = 0;
										// The new length is the total minus one channel's share,
										// which is total / Count.
										float[] rawData = new float[myGraph.Processing.Buffer.RawData.Length - (myGraph.Processing.Buffer.RawData.Length / myGraph.Channels.Count)];
										for (sample = 0; sample < myGraph.Processing.Buffer.RawData.Length; sample++)
										{
											if (sample % myGraph.Channels.Count != myTreeNode.Index)
											{
												rawData[kept++] = myGraph.Processing.Buffer.RawData[sample];
											}
										}
										myGraph.Processing.Buffer.RawData = null;
										myGraph.Processing.Buffer.RawData = rawData;
										rawData = null;
									}
									else
									{
										// With a single acquired channel, the buffer is dropped
										// instead of rebuilt.
										myGraph.Processing.Buffer.RawData = null;
									}
								}
								// The same count and file-shift bookkeeping as the first branch,
								// but the plot channel was already removed here.
								if (myTreeNode.Index < TreeView1.Nodes[0].Nodes.Count - myGraph.FileChannels.Count)
								{
									if (myTreeNode.SelectedImageIndex >= (int)DCIconList.iidTrace1)
									{
										myGraph.Channels.Count--;
									}
								}
								else
								{
									int firstFile = TreeView1.Nodes[0].Nodes.Count - myGraph.FileChannels.Count;
									myGraph.FileChannels.Count--;
									int maxBlocks = 0;
									for (int p = myTreeNode.Index - firstFile; p < myGraph.FileChannels.Count && p < myGraph.FileChannels.Item.Length - 1; p++)
									{
										myGraph.FileChannels.Item[p] = myGraph.FileChannels.Item[p + 1];
										TreeView1.Nodes[0].Nodes[p + 1 + firstFile].SelectedImageIndex--;
										TreeView1.Nodes[0].Nodes[p + 1 + firstFile].ImageIndex--;
										// Here the plot channel was already removed at the top of
										// this branch, so p + firstFile is already the shifted
										// position.
										WaveformGraph1.Channels[p + firstFile].Color = PForm.DisplayPreference.TraceColors[p + firstFile];
										if (myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogSpectrum || myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogFFT || myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogWindowedTime || myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogFilter)
										{
											int numScans = ((FileChannel)myGraph.FileChannels.Item[p]).NumScans;
											numScans = (numScans - 1) / myGraph.Processing.blocksize;
											if (maxBlocks < numScans)
											{
												maxBlocks = numScans;
											}
										}
									}
									if (myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogSpectrum || myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogFFT || myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogWindowedTime || myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogFilter)
									{
										for (int q = 0; q < myTreeNode.Index - firstFile; q++)
										{
											int blocks = ((FileChannel)myGraph.FileChannels.Item[q]).NumScans;
											blocks = (int)(((double)blocks - 1) / myGraph.Processing.blocksize + 0.999999999999);
											if (maxBlocks < blocks)
											{
												maxBlocks = blocks;
											}
										}
									}
									if (maxBlocks <= 1)
									{
										hScrollBar1.Maximum = 1;
										label1.Text = "of " + hScrollBar1.Maximum + " blocks";
										panel1.Visible = false;
									}
									else if (maxBlocks != hScrollBar1.Maximum)
									{
										hScrollBar1.Maximum = maxBlocks;
										label1.Text = "of " + hScrollBar1.Maximum + " blocks";
										panel1.Visible = true;
									}
								}
								// The tree node is removed last, so every Index read above still
								// gives its old position.
								myTreeNode.Remove();
								// Once no channel nodes remain, the cursors and annotations are
								// hidden because there is nothing for them to read.
								if (TreeView1.Nodes[0].Nodes.Count == 0)
								{
									WaveformGraph1.DataCursors[0].Visible = false;
									WaveformGraph1.DataCursors[1].Visible = false;
									WaveformGraph1.Annotations[0].Visible = false;
									WaveformGraph1.Annotations[1].Visible = false;
									WaveformGraph1.Annotations[2].Visible = false;
								}
							}
						}
					}
				}
			}
			// Each deletion sets the wait cursor; it is restored once after the whole selection is
			// processed.
			TreeView1.SelectedNode = TreeView1.TopNode;
			PForm.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Runs toolbar clicks by their tooltip text, so changing a button's tooltip unhooks it. A
		/// null tooltip or an unknown text does nothing beyond marking this graph as current.
		/// </summary>
		private void HandleGButtons(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			PForm.currentgraph = Graph;
			string toolTip = e.Button.ToolTipText;
			if (toolTip == null)
			{
				return;
			}
			switch (toolTip)
			{
				case "Edit Display":
				{
					// The tab index starts at 1 and counts the non-null graphs before this one.
					// Example: Graph 2 with graphs 0 and 1 present opens tab 3.
					int tab = 1;
					for (int i = 0; i < Graph; i++)
					{
						if (PForm.Graphs.Item[i] != null)
						{
							tab++;
						}
					}
					// The form's shared objects are handed to the options dialog before it is
					// shown modally.
					PForm.FormOptions.Channels = PForm.Channels;
					PForm.FormOptions.Trigger = PForm.Trigger;
					PForm.FormOptions.RawData = PForm.RawData;
					PForm.FormOptions.Graphs = PForm.Graphs;
					PForm.FormOptions.DisplayPreference = PForm.DisplayPreference;
					PForm.FormOptions.TabControl1.SelectedIndex = tab;
					PForm.FormOptions.ShowDialog(PForm);
					break;
				}
				case "Resume":
				{
					// Resume and Pause only swap which of the two buttons is enabled.
					toolBarButton11.Enabled = false;
					toolBarButton12.Enabled = true;
					break;
				}
				case "Pause":
				{
					toolBarButton11.Enabled = true;
					toolBarButton12.Enabled = false;
					break;
				}
				case "Copy to Clipboard":
				{
					menuItem1_Click(this, new System.EventArgs());
					break;
				}
				case "Auto-Scale X-Axis":
				{
					// Live data path: needs a raw buffer, no data being added, and at least one
					// acquired channel.
					if (myGraph.Processing.Buffer.RawData != null && !addingdata && myGraph.Channels.Count != 0)
					{
						if (myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogFFT || myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogSpectrum)
						{
							WaveformGraph1.XAxes[0].Min = 0;
							// FFT and spectrum show 0 up to half the sample rate. Example:
							// TimeBetweenUpdates 0.001 gives a span of 500.
							WaveformGraph1.XAxes[0].Span = 1 / (2 * PForm.RawData.TimeBetweenUpdates);
						}
						else
						{
							// factor is how many raw samples each plotted point stands for in
							// averaged, decimated or RMS modes; it is 1 otherwise.
							int factor = 1;
							if (myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogAveraged)
							{
								factor = myGraph.Processing.Averaging.DataPointsToAverage;
								if (myGraph.Processing.Averaging.HostAvg && PForm.RawData.InAvgMode)
								{
									factor = PForm.RawData.AvgAmount;
								}
							}
							else if (myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogDecimate)
							{
								factor = myGraph.Processing.Decimation.DecimateInterval;
							}
							else if (myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogRMS)
							{
								factor = myGraph.Processing.RMS.DataPointsToRMS;
							}
							// The axis starts pretrigger samples before zero.
							WaveformGraph1.XAxes[0].Min = -pretrigger * PForm.RawData.TimeBetweenUpdates;
							// The span is samples per channel times factor times the sample
							// period. Example: 4000 samples, 2 channels, factor 1 and period 0.001
							// give 2 seconds.
							WaveformGraph1.XAxes[0].Span = (double)myGraph.Processing.Buffer.RawData.Length * factor / myGraph.Channels.Count * PForm.RawData.TimeBetweenUpdates;
						}
					}
					else if (WaveformGraph1.Channels.Count == myGraph.FileChannels.Count || (myGraph.Axes.Y.Mode == Scope.YAxisModes.Logic && myGraph.FileChannels.Count > 0))
					{
						double xMin = double.PositiveInfinity;
						double xMax = double.NegativeInfinity;
						if (myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogFFT || myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogSpectrum)
						{
							for (int j = 0; j < myGraph.FileChannels.Count; j++)
							{
								FileChannel fileChannel = (FileChannel)myGraph.FileChannels.Item[j];
								// The span is the largest half scan rate among the files.
								if (xMax < 0.5 * (double)fileChannel.ScanRate)
								{
									xMax = 0.5 * (double)fileChannel.ScanRate;
								}
							}
							WaveformGraph1.XAxes[0].Span = xMax;
							WaveformGraph1.XAxes[0].Min = 0;
						}
						else if (myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogWindowedTime || myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogFilter)
						{
							for (int k = 0; k < myGraph.FileChannels.Count; k++)
							{
								FileChannel fileChannel = (FileChannel)myGraph.FileChannels.Item[k];
								// blockstart is clamped to the start of the file's last block.
								// Example: 2500 scans with blocksize 1024 give 2499 / 1024 * 1024
								// = 2048.
								int firstScan = this.blockstart;
								if (firstScan >= fileChannel.NumScans)
								{
									firstScan = (fileChannel.NumScans - 1) / myGraph.Processing.blocksize * myGraph.Processing.blocksize;
								}
								if (xMin > (double)(firstScan - fileChannel.Pretrigger) / fileChannel.ScanRate)
								{
									xMin = (double)(firstScan - fileChannel.Pretrigger) / fileChannel.ScanRate;
								}
								// A negative start is rescaled by ScanRate / PretriggerScanRate,
								// so the pretrigger part is timed at its own rate.
								if (xMin < 0)
								{
									xMin = xMin * fileChannel.ScanRate / fileChannel.PretriggerScanRate;
								}
								// The window ends at firstScan plus the length of the transformed
								// data.
								if (xMax < (double)((firstScan + fileChannel.transformdata.Length - fileChannel.Pretrigger)) / fileChannel.ScanRate)
								{
									xMax = (double)(firstScan + fileChannel.transformdata.Length - fileChannel.Pretrigger) / fileChannel.ScanRate;
								}
							}
							WaveformGraph1.XAxes[0].Span = xMax - xMin;
							WaveformGraph1.XAxes[0].Min = xMin;
						}
						else
						{
							for (int l = 0; l < myGraph.FileChannels.Count; l++)
							{
								FileChannel fileChannel = (FileChannel)myGraph.FileChannels.Item[l];
								// Pretrigger samples are timed at PretriggerScanRate and the
								// samples after the trigger at ScanRate; the axis covers the
								// widest file.
								if (xMin > (double)(-fileChannel.Pretrigger) / fileChannel.PretriggerScanRate)
								{
									xMin = (double)(-fileChannel.Pretrigger) / fileChannel.PretriggerScanRate;
								}
								if (xMax < (double)(fileChannel.NumScans - fileChannel.Pretrigger) / fileChannel.ScanRate)
								{
									xMax = (double)(fileChannel.NumScans - fileChannel.Pretrigger) / fileChannel.ScanRate;
								}
							}
							WaveformGraph1.XAxes[0].Span = xMax - xMin;
							WaveformGraph1.XAxes[0].Min = xMin;
						}
					}
					else if (WaveformGraph1.Channels.Count > 0)
					{
						// Strip chart: shows the last displayseconds ending at the first channel's
						// XMax. Min is pinned to 0 when it goes negative or the scope is not
						// scrolling.
						WaveformGraph1.XAxes[0].Span = myGraph.Processing.StripChart.displayseconds;
						WaveformGraph1.XAxes[0].Min = (WaveformGraph1.Channels[0].XMax - WaveformGraph1.XAxes[0].Span);
						if (WaveformGraph1.XAxes[0].Min < 0 || Type != Scope.ScopeModes.ScrollingUpdate)
						{
							WaveformGraph1.XAxes[0].Min = 0;
						}
					}
					// A Min of 1E+299 or more is reset to 0. For example, with no file channels
					// xMin stays at positive infinity.
					if (WaveformGraph1.XAxes[0].Min >= 1E+299)
					{
						WaveformGraph1.XAxes[0].Min = 0;
					}
					break;
				}
				case "Auto-Scale Y-Axis":
				{
					// Simple mode fits all the data; the other modes fit only what is in view.
					if (Type == Scope.ScopeModes.Simple)
					{
						WaveformGraph1.YAxes[0].Tracking.ZoomToFitAll();
					}
					else
					{
						WaveformGraph1.YAxes[0].Tracking.ZoomToFitInView();
					}
					// The channel extremes are scanned only to detect flat data.
					double yMin = double.PositiveInfinity;
					double yMax = double.NegativeInfinity;
					foreach (PlotChannelBase plotChannel in WaveformGraph1.Channels)
					{
						if (plotChannel.YMax > yMax)
						{
							yMax = plotChannel.YMax;
						}
						if (plotChannel.YMin >= yMin)
						{
							continue;
						}
						yMin = plotChannel.YMin;
					}
					// Flat data gets a span of 1: from 0 in Logic mode, otherwise centred on the
					// first channel's value.
					if (yMin == yMax)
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
					// Pads the range by 0.01% of the span. Example: a span of 10 lowers Min by
					// 0.001 and grows the span to 10.001.
					WaveformGraph1.YAxes[0].Min -= WaveformGraph1.YAxes[0].Span * 0.0001;
					WaveformGraph1.YAxes[0].Span += WaveformGraph1.YAxes[0].Span * 0.0001;
					break;
				}
				case "Select":
				{
					// Switches the plot's own tool mode, flips CursorsOn, and mirrors the plot
					// toolbar's pushed states onto this toolbar.
					WaveformGraph1.ToolBarAdapter.DoButtonClickDataCursor();
					PForm.CursorsOn = !PForm.CursorsOn;
					PForm.CursorToggle();
					toolBarButton3.Pushed = plotToolBarButton11.Pushed;
					toolBarButton4.Pushed = plotToolBarButton12.Pushed;
					break;
				}
				case "Zoom-Box":
				{
					WaveformGraph1.ToolBarAdapter.DoButtonClickZoomBox();
					PForm.CursorsOn = !PForm.CursorsOn;
					PForm.CursorToggle();
					toolBarButton3.Pushed = plotToolBarButton11.Pushed;
					toolBarButton4.Pushed = plotToolBarButton10.Pushed;
					break;
				}
				case "Zoom-In":
				{
					if (toolBarButton5.Pushed)
					{
						// A selectedcursor outside 0 or 1 falls back to cursor 0.
						if (selectedcursor != 0 && selectedcursor != 1)
						{
							selectedcursor = 0;
						}
						// Pointer positions are fractions of the axis span, and the view is moved
						// so the cursor sits at 0.5. Example: span 10 and position 0.7 move Min by
						// 2.
						double position = WaveformGraph1.DataCursors[selectedcursor].Pointer1.Position;
						double yPosition = WaveformGraph1.DataCursors[selectedcursor].Pointer2.Position;
						WaveformGraph1.XAxes[0].Min += WaveformGraph1.XAxes[0].Span * position - WaveformGraph1.XAxes[0].Span * 0.5;
						WaveformGraph1.YAxes[0].Min += WaveformGraph1.YAxes[0].Span * yPosition - WaveformGraph1.YAxes[0].Span * 0.5;
						WaveformGraph1.DataCursors[selectedcursor].Pointer1.Position = 0.5;
						WaveformGraph1.DataCursors[selectedcursor].Pointer2.Position = 0.5;
					}
					WaveformGraph1.ToolBarAdapter.DoButtonClickZoomIn();
					break;
				}
				case "Preview":
				{
					try
					{
						WaveformGraph1.ToolBarAdapter.DoButtonClickPrintPreview();
					}
					catch (Exception)
					{
						// Any exception from the preview is reported as a missing printer.
						PForm.ErrorBox.Show("You must have a Printer Set up First");
					}
					break;
				}
				case "Print":
				{
					WaveformGraph1.ToolBarAdapter.DoButtonClickPrint();
					break;
				}
				case "Zoom In on Cursor":
				{
					// Turns the cursors on when this button is pushed while they are off.
					if (!PForm.CursorsOn && e.Button.Pushed)
					{
						PForm.CursorToggle();
					}
					break;
				}
			}
		}

		private void PerformZoom()
		{
			WaveformGraph1.ToolBarAdapter.DoButtonClickZoomIn();
		}

		private void UnZoom()
		{
			WaveformGraph1.ToolBarAdapter.DoButtonClickZoomOut();
		}

		/// <summary>
		/// Moves the Y window up by 1% of its width. Example: 0..10 becomes 0.1..10.1.
		/// </summary>
		private void AdjustRangeUPY()
		{
			if (PForm.GraphsInitialized & !PForm.ProcessingScaleChange)
			{
				double step = (myGraph.Axes.Y.Maximum - myGraph.Axes.Y.Minimum) * 0.01;
				ChangeRangeY(myGraph.Axes.Y.Minimum + step, myGraph.Axes.Y.Maximum + step);
			}
		}

		/// <summary>
		/// Moves the Y window down by 1% of its width. Example: 0..10 becomes -0.1..9.9.
		/// </summary>
		private void AdjustRangeDOWNY()
		{
			if (PForm.GraphsInitialized & !PForm.ProcessingScaleChange)
			{
				double step = (myGraph.Axes.Y.Maximum - myGraph.Axes.Y.Minimum) * 0.01;
				ChangeRangeY(myGraph.Axes.Y.Minimum - step, myGraph.Axes.Y.Maximum - step);
			}
		}

		/// <summary>
		/// Widens the range by 10% of its width on each side. Example: 0..10 becomes -1..11.
		/// </summary>
		private void IncreaseRangeY()
		{
			if (PForm.GraphsInitialized & !PForm.ProcessingScaleChange)
			{
				double step = (myGraph.Axes.Y.Maximum - myGraph.Axes.Y.Minimum) * 0.1;
				ChangeRangeY(myGraph.Axes.Y.Minimum - step, myGraph.Axes.Y.Maximum + step);
			}
		}

		/// <summary>
		/// Narrows the range by 10% on each side. Example: 0..10 becomes 1..9. Nothing happens once
		/// the width is 0.001 or less.
		/// </summary>
		private void DecreaseRangeY()
		{
			if (PForm.GraphsInitialized & !PForm.ProcessingScaleChange)
			{
				double step = (myGraph.Axes.Y.Maximum - myGraph.Axes.Y.Minimum) * 0.1;
				double width = myGraph.Axes.Y.Maximum - myGraph.Axes.Y.Minimum;
				if (width > 0.001)
				{
					ChangeRangeY(myGraph.Axes.Y.Minimum + step, myGraph.Axes.Y.Maximum - step);
				}
			}
		}

		/// <summary>
		/// Writes a new Y range with 4 major divisions and minor divisions at half a major.
		/// Example: 0..8 gives major 2 and minor 1. A range with RangeMin not below RangeMax is
		/// ignored.
		/// </summary>
		internal void ChangeRangeY(double RangeMin, double RangeMax)
		{
			try
			{
				if (PForm.GraphsInitialized & !PForm.ProcessingScaleChange)
				{
					PForm.ProcessingScaleChange = true;
					if (RangeMin < RangeMax)
					{
						myGraph.Axes.Y.Minimum = RangeMin;
						myGraph.Axes.Y.Maximum = RangeMax;
						myGraph.Axes.Y.UnitsPerMajorDiv = (RangeMax - RangeMin) / 4;
						myGraph.Axes.Y.UnitsPerMinorDiv = myGraph.Axes.Y.UnitsPerMajorDiv / 2;
					}
					PForm.ProcessingScaleChange = false;
				}
			}
			catch (Exception exception)
			{
				PForm.ErrorBox.Show(exception.Message + exception.StackTrace);
			}
		}

		/// <summary>
		/// Fits the Y axis to the first plot channel only, so at least one channel must exist.
		/// </summary>
		private void AutoScaleY()
		{
			WaveformGraph1.YAxes[0].Min = WaveformGraph1.Channels[0].YMin;
			WaveformGraph1.YAxes[0].Span = WaveformGraph1.Channels[0].YMax - WaveformGraph1.Channels[0].YMin;
		}

		/// <summary>
		/// Each mode menu marks this graph as current before switching, so the form acts on the
		/// right graph.
		/// </summary>
		private void MenuItem30_Click(object sender, System.EventArgs e)
		{
			PForm.currentgraph = Graph;
			SwitchToAnalogMode();
		}

		private void MenuItem31_Click(object sender, System.EventArgs e)
		{
			PForm.currentgraph = Graph;
			SwitchToCountsMode();
		}

		private void MenuItem32_Click(object sender, System.EventArgs e)
		{
			PForm.currentgraph = Graph;
			SwitchToLogicMode();
		}
    }
}
