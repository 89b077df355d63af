/*
 * Handles dropping scan-list tree nodes onto a chart's tree and turns each into a plotted channel.
 * DragOver moves the selection under the pointer and refuses a drop onto the dragged node or its
 * descendants. DragDrop checks the payload, clones each dragged node into TreeView1's root,
 * decides whether it is a live or file channel and works out its index, then calls
 * HandleDroppedNode and removes the clone if that returns false. HandleDroppedNode checks the
 * channel against the graph's Y-axis mode, adds Iocomp plot channels to WaveformGraph1, records
 * the channel in myGraph's live or file list, and keeps live entries ahead of file entries.
 * Outside logic mode, the root's i-th child and WaveformGraph1.Channels[i] describe the same
 * channel.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Iocomp.Classes;

namespace VScope
{
	internal partial class GraphInterface : UserControl
	{
		/// <summary>
		/// Only drags whose payload is an ArrayList with a TreeNode as its first element are
		/// handled. For each dragged node, this adds a clone to this chart's root unless a node
		/// with the same text is already there, then hands it to HandleDroppedNode with the index
		/// that method needs.
		/// </summary>
		private void TreeView1_DragDrop(object sender, DragEventArgs e)
		{
			System.Windows.Forms.TreeNode treeNode;
			if (!e.Data.GetDataPresent("System.Collections.ArrayList", autoConvert: true))
			{
				return;
			}
			ArrayList arrayList = (ArrayList)e.Data.GetData("System.Collections.ArrayList");
			// Only the first element's type is checked; the loop below then treats every element
			// as a TreeNode.
			if (!arrayList[0].GetType().FullName.Equals("System.Windows.Forms.TreeNode"))
			{
				return;
			}
			foreach (System.Windows.Forms.TreeNode item in (ArrayList)e.Data.GetData("System.Collections.ArrayList"))
			{
				// Channel nodes sit at least three levels deep in the scan list tree. A shallower
				// node, such as the root or a group, ends the whole loop, so any later nodes in
				// the same drag are skipped as well.
				if (item.Parent == null || item.Parent.Parent == null || item.Parent.Parent.Parent == null)
				{
					break;
				}
				// Live channels are the children of the first group's first subgroup, and a node
				// anywhere else counts as a file channel. When the cache is empty, every node
				// counts as a file channel.
				bool isFile = !PForm.ScanListTreeView.Nodes[0].Nodes[0].Nodes[0].Nodes.Contains(item);
				if (PForm.pScope.Cache.Count == 0L)
				{
					isFile = true;
				}
				// The clone, not the original, goes into this tree, so the scan list keeps its own
				// node.
				treeNode = (System.Windows.Forms.TreeNode)item.Clone();
				treeNode.ForeColor = TreeView1.ForeColor;
				treeNode.BackColor = TreeView1.BackColor;
				long channelIndex;
				// A file node keeps its position within its own parent here, and that is turned
				// into a FileChannels index below. For a live node, the clone's tag indexes the
				// cache, and the cache entry gives the scan list index.
				if (isFile)
				{
					channelIndex = item.Index;
				}
				else
				{
					channelIndex = PForm.pScope.Cache.Item[Convert.ToInt32(treeNode.Tag)].ScanListIndex;
				}
				// The tag is rewritten as the index string; HandleDroppedNode parses it back for
				// scrolling graphs.
				treeNode.Tag = channelIndex + "";
				bool duplicate = false;
				// Names are compared by display text only. Each match shows the error box again,
				// and the node is then skipped.
				foreach (System.Windows.Forms.TreeNode node in TreeView1.Nodes[0].Nodes)
				{
					if (node.Text.Equals(treeNode.Text))
					{
						PForm.ErrorBox.Show("A channel with that name is already in this chart", false);
						duplicate = true;
					}
				}
				if (!duplicate)
				{
					TreeView1.Nodes[0].Nodes.Add(treeNode);
					item.EnsureVisible();
					TreeView1.SelectedNode = item;
					int scanListChannel = (int)channelIndex;
					bool found = false;
					if (isFile)
					{
						// Turns the in-parent index into a flat index over all file channels:
						// subtract the live channel count, then add the size of every leaf group
						// before the one holding the node. Example: 4 live channels in the first
						// group, then a group of 3, with the node at index 1 of the next group: 1
						// - 4 + 4 + 3 = 4.
						scanListChannel -= PForm.pScope.Channels.Count;
						for (int i = 0; i < PForm.ScanListTreeView.Nodes[0].Nodes.Count; i++)
						{
							for (int j = 0; j < PForm.ScanListTreeView.Nodes[0].Nodes[i].Nodes.Count; j++)
							{
								if (PForm.ScanListTreeView.Nodes[0].Nodes[i].Nodes[j].Nodes.Contains(item))
								{
									found = true;
									break;
								}
								scanListChannel += PForm.ScanListTreeView.Nodes[0].Nodes[i].Nodes[j].Nodes.Count;
							}
							if (found)
							{
								break;
							}
						}
					}
					// On refusal the clone is removed again, so the tree keeps matching the plot
					// channels.
					if (!HandleDroppedNode(scanListChannel, isFile))
					{
						treeNode.Remove();
					}
					// After each node the chart's first child becomes the selection, replacing the
					// selection set above.
					TreeView1.Nodes[0].ExpandAll();
					if (TreeView1.Nodes[0].Nodes.Count > 0)
					{
						TreeView1.SelectedNode = TreeView1.Nodes[0].Nodes[0];
					}
					if (isFile)
					{
						PForm.CursorToggle();
						PForm.CursorToggle();
					}
				}
			}
		}

		/// <summary>
		/// Checks the channel behind the last root child against the graph mode, creates its plot
		/// channel or channels, and records it in myGraph. ScanListChannel indexes PForm.Channels
		/// for live channels and pScope.FileChannels for file channels. Any rejection shows a
		/// message and returns false. The caller must already have added the tree node, because the
		/// counts and names read here include it.
		/// </summary>
		internal bool HandleDroppedNode(long ScanListChannel, bool File)
		{
			Scope.YAxisModes mode = myGraph.Axes.Y.Mode;
			// This is set before any check, so the graph becomes current even when the channel is
			// rejected.
			PForm.currentgraph = Graph;
			// File channels are accepted only in BlockUpdate mode, whose value FixedTrigger and Simple share.
			if (File && Type != Scope.ScopeModes.BlockUpdate)
			{
				PForm.ErrorBox.Show("You cannot add File Channels to real time data graphs", false);
				return false;
			}
			Scope.Channel channel;
			if (File)
			{
				// A missing channel is reported with only its index as the message.
				if (PForm.pScope.FileChannels.Item[(int)ScanListChannel] == null)
				{
					PForm.ErrorBox.Show(ScanListChannel.ToString());
					return false;
				}
				channel = PForm.pScope.FileChannels.Item[(int)ScanListChannel];
			}
			else
			{
				if (PForm.Channels.Item[(int)ScanListChannel] == null)
				{
					PForm.ErrorBox.Show(ScanListChannel.ToString());
					return false;
				}
				channel = PForm.Channels.Item[(int)ScanListChannel];
			}
			switch (mode)
			{
			case Scope.YAxisModes.Logic:
			{
				if (channel.Type != ChannelTypes.Digital)
				{
					PForm.ErrorBox.Show("Only Digital Channels can be Added to a Logic Display", false);
					return false;
				}
				// The dropped node is already in the tree, so a count above one means another
				// channel is present.
				if (TreeView1.Nodes[0].Nodes.Count > 1)
				{
					PForm.ErrorBox.Show("You may only view 1 digital channel on a single graph", false);
					return false;
				}
				// The bit count is log2 of the number of distinct values, truncated. A range of 0
				// to 255 gives log2(256) = 8 bit traces, and 0 to 6 gives log2(7) ≈ 2.8, so 2. A
				// zero-width range gives 0 and adds no bit traces.
				int bits = (int)(channel.Range.High - channel.Range.Low);
				bits = (int)System.Math.Log(bits + 1, 2.0);
				for (int i = 0; i < bits; i++)
				{
					System.Windows.Forms.TreeNode bitNode = new System.Windows.Forms.TreeNode
					{
						Text = "Bit " + i,
						ImageIndex = (int)DCIconList.iidPort,
						Tag = i
					};
					// Bit nodes become children of the dropped channel node, and each bit gets its
					// own digital plot channel. In this mode the plot channel count therefore
					// differs from the number of root children.
					TreeView1.Nodes[0].Nodes[TreeView1.Nodes[0].Nodes.Count - 1].Nodes.Add(bitNode);
					WaveformGraph1.Channels.Add(new PlotChannelDigital());
					WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1].Name = "Bit " + i;
					WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1].TitleText = "Bit " + i;
					WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1].Color = PForm.DisplayPreference.TraceColors[WaveformGraph1.Channels.Count - 1];
					WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1].LegendName = WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1].Name;
					WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1].VisibleInLegend = true;
					WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1].Layer = 101;
					if (Type == Scope.ScopeModes.ScrollingUpdate)
					{
						// Ring buffer length is history time divided by the update interval,
						// floored at zero. Example: a history of 10 with an interval of 0.01 gives
						// 1000 points.
						int ringSize = (int)(myGraph.Processing.StripChart.historysize / PForm.RawData.TimeBetweenUpdates);
						if (ringSize < 0)
						{
							ringSize = 0;
						}
						WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1].RingBufferCount = ringSize;
						bitNode.SelectedImageIndex = (int)DCIconList.iidTrace1 + i;
						bitNode.ImageIndex = bitNode.SelectedImageIndex;
						// In scrolling mode the icon and colour are indexed by bit number. The
						// icon is then set again below, depending on File.
						WaveformGraph1.Channels[i].Color = PForm.DisplayPreference.TraceColors[i];
					}
					if (File)
					{
						bitNode.SelectedImageIndex = (int)DCIconList.iidTrace1 + i;
					}
					else
					{
						bitNode.SelectedImageIndex = (int)DCIconList.iidPort;
					}
					bitNode.ImageIndex = bitNode.SelectedImageIndex;
					((PlotChannelDigital)WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1]).Fill.Visible = false;
					((PlotChannelDigital)WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1]).ReferenceHigh = (i + 0.8) / bits;
					((PlotChannelDigital)WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1]).ReferenceLow = (double)i / (double)bits;
				}
				// The axis is fixed at 0..1 so those bands fill the plot.
				myGraph.Axes.Y.Minimum = 0.0;
				myGraph.Axes.Y.Maximum = 1.0;
				break;
			}
			case Scope.YAxisModes.Analog:
			case Scope.YAxisModes.AnalogAveraged:
			case Scope.YAxisModes.AnalogDecimate:
			case Scope.YAxisModes.AnalogRMS:
			case Scope.YAxisModes.AnalogWindowedTime:
			case Scope.YAxisModes.AnalogFilter:
			case Scope.YAxisModes.AnalogFFT:
			case Scope.YAxisModes.AnalogSpectrum:
			{
				// The count includes the new node, so up to NumTraces channels are allowed.
				if (TreeView1.Nodes[0].Nodes.Count > PForm.AuthRestrictions.NumTraces)
				{
					PForm.ErrorBox.Show("You may only view " + PForm.AuthRestrictions.NumTraces + " channels on a single graph", false);
					return false;
				}
				if (channel.Type != ChannelTypes.Analog)
				{
					PForm.ErrorBox.Show("Only Analog Channels can be Added to an Analog Display", false);
					return false;
				}
				// The first channel on a graph sets the Y-axis units, and later channels must
				// match them. FFT and spectrum displays skip this check.
				if (channel.Units != WaveformGraph1.YAxes[0].TitleText && myGraph.Axes.Y.Mode != Scope.YAxisModes.AnalogFFT && myGraph.Axes.Y.Mode != Scope.YAxisModes.AnalogSpectrum)
				{
					if (WaveformGraph1.Channels.Count == 0)
					{
						WaveformGraph1.YAxes[0].TitleText = channel.Units;
						myGraph.Axes.Y.Label = channel.Units;
					}
					else
					{
						PForm.ErrorBox.Show("This Scope Displays " + WaveformGraph1.YAxes[0].TitleText + " not " + channel.Units + "\r\nYou must add this to a Scope with the Correct Units", false);
						return false;
					}
				}
				// The Y range only widens to take in each channel's range; it never shrinks here.
				if (channel.Range.High > myGraph.Axes.Y.Maximum)
				{
					myGraph.Axes.Y.Maximum = channel.Range.High;
				}
				if (channel.Range.Low < myGraph.Axes.Y.Minimum)
				{
					myGraph.Axes.Y.Minimum = channel.Range.Low;
				}
				if (Type == Scope.ScopeModes.ScrollingBlockOverlay || Type == Scope.ScopeModes.ScrollingBlockUpdate)
				{
					double sweepInterval;
					WaveformGraph1.Channels.Add(new PlotChannelSweepInterval());
					((PlotChannelSweepInterval)WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1]).SweepXStart = 0.0;
					((PlotChannelSweepInterval)WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1]).SweepYDefaultNull = true;
					try
					{
						// Double division by zero gives infinity rather than throwing, and the cap
						// below then limits infinity. The catch covers exceptions raised while
						// reaching TimeBetweenUpdates.
						sweepInterval = 1.0 / PForm.pScope.RawData.TimeBetweenUpdates;
					}
					catch
					{
						sweepInterval = 1.0;
					}
					// These steps leave the interval equal to TimeBetweenUpdates unless the rate
					// exceeds 5000 divided by the plot channel count, using integer 500/count. In
					// that case the interval becomes about count/5000. Example: 0.0001 s with one
					// channel gives 10000, then 1000, which is over 500, so 500, then 5, then
					// 5000, giving 0.0002 s. With 3 channels the cap is 166, giving about 0.000602
					// s.
					sweepInterval /= 1000.0;
					sweepInterval *= 100.0;
					if (sweepInterval > (double)(500 / WaveformGraph1.Channels.Count))
					{
						sweepInterval = 500 / WaveformGraph1.Channels.Count;
					}
					sweepInterval /= 100.0;
					sweepInterval *= 1000.0;
					sweepInterval = 1.0 / sweepInterval;
					((PlotChannelSweepInterval)WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1]).SweepCount = (int)(myGraph.Processing.StripChart.historysize / sweepInterval);
					((PlotChannelSweepInterval)WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1]).SweepXInterval = sweepInterval;
					((PlotChannelSweepInterval)WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1]).RetraceLine.Visible = false;
					((PlotChannelSweepInterval)WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1]).ClearOnRetrace = (Type == Scope.ScopeModes.ScrollingBlockUpdate);
					// The leading break is 1% of the sweep count, with a floor of one point.
					// ClearOnRetrace is set only for ScrollingBlockUpdate.
					int leadingBreak = (int)(((PlotChannelSweepInterval)WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1]).SweepCount * 0.01);
					if (leadingBreak < 1)
					{
						leadingBreak = 1;
					}
					((PlotChannelSweepInterval)WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1]).SweepLeadingBreakCount = leadingBreak;
				}
				else
				{
					WaveformGraph1.Channels.Add(new PlotChannelTrace());
				}
				// The last root child is the node just dropped, so it names the new plot channel.
				// Trace colours are chosen by plot channel position.
				WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1].Name = TreeView1.Nodes[0].Nodes[TreeView1.Nodes[0].Nodes.Count - 1].Text;
				WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1].TitleText = TreeView1.Nodes[0].Nodes[TreeView1.Nodes[0].Nodes.Count - 1].Text;
				WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1].Color = PForm.DisplayPreference.TraceColors[WaveformGraph1.Channels.Count - 1];
				WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1].LegendName = WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1].Name;
				WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1].VisibleInLegend = true;
				WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1].Layer = 101;
				if (myGraph.Display.Mode == Scope.DisplayModes.ContinuousDisplay)
				{
					// Same ring buffer length as in logic mode: history divided by interval,
					// floored at zero.
					int ringSize = (int)(myGraph.Processing.StripChart.historysize / PForm.RawData.TimeBetweenUpdates);
					if (ringSize < 0)
					{
						ringSize = 0;
					}
					WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1].RingBufferCount = ringSize;
				}
				break;
			}
			case Scope.YAxisModes.Counts:
			case Scope.YAxisModes.CountsFrequency:
			{
				if (TreeView1.Nodes[0].Nodes.Count > PForm.AuthRestrictions.NumTraces)
				{
					PForm.ErrorBox.Show("You may only view " + PForm.AuthRestrictions.NumTraces + " channels on a single graph", false);
					return false;
				}
				// Every channel type except Analog is accepted.
				if (channel.Type == ChannelTypes.Analog)
				{
					PForm.ErrorBox.Show("Only Counter and Digital Channels can be Added to a Counts Display", false);
					return false;
				}
				if (channel.Units != WaveformGraph1.YAxes[0].TitleText)
				{
					if (WaveformGraph1.Channels.Count == 0)
					{
						WaveformGraph1.YAxes[0].TitleText = channel.Units;
						myGraph.Axes.Y.Label = channel.Units;
					}
					else
					{
						PForm.ErrorBox.Show("This Displays " + WaveformGraph1.YAxes[0].TitleText + " not " + channel.Units + "\r\nYou must add this to a Display with the Correct Units or an empty Display", false);
						return false;
					}
				}
				if (channel.Range.High > myGraph.Axes.Y.Maximum)
				{
					myGraph.Axes.Y.Maximum = channel.Range.High;
				}
				if (channel.Range.Low < myGraph.Axes.Y.Minimum)
				{
					myGraph.Axes.Y.Minimum = channel.Range.Low;
				}
				if (Type == Scope.ScopeModes.ScrollingBlockOverlay || Type == Scope.ScopeModes.ScrollingBlockUpdate)
				{
					double sweepInterval;
					WaveformGraph1.Channels.Add(new PlotChannelSweepInterval());
					// This first SweepCount is replaced further down by history / sweepInterval.
					int sweepCount = (int)(myGraph.Processing.StripChart.historysize / PForm.RawData.TimeBetweenUpdates);
					if (sweepCount < 0)
					{
						sweepCount = 0;
					}
					((PlotChannelSweepInterval)WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1]).SweepCount = sweepCount;
					((PlotChannelSweepInterval)WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1]).SweepLeadingBreakCount = 1;
					((PlotChannelSweepInterval)WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1]).SweepXStart = 0.0;
					((PlotChannelSweepInterval)WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1]).SweepYDefaultNull = true;
					((PlotChannelSweepInterval)WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1]).RetraceLine.Visible = false;
					try
					{
						sweepInterval = 1.0 / PForm.pScope.RawData.TimeBetweenUpdates;
					}
					catch
					{
						sweepInterval = 1.0;
					}
					// This is the same rate cap as in the analog branch: the interval stays at
					// TimeBetweenUpdates unless the rate exceeds 5000 divided by the plot channel
					// count.
					sweepInterval /= 1000.0;
					sweepInterval *= 100.0;
					if (sweepInterval > (double)(500 / WaveformGraph1.Channels.Count))
					{
						sweepInterval = 500 / WaveformGraph1.Channels.Count;
					}
					sweepInterval /= 100.0;
					sweepInterval *= 1000.0;
					sweepInterval = 1.0 / sweepInterval;
					((PlotChannelSweepInterval)WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1]).SweepCount = (int)(myGraph.Processing.StripChart.historysize / sweepInterval);
					((PlotChannelSweepInterval)WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1]).SweepXInterval = sweepInterval;
					((PlotChannelSweepInterval)WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1]).ClearOnRetrace = (Type == Scope.ScopeModes.ScrollingBlockUpdate);
				}
				else
				{
					WaveformGraph1.Channels.Add(new PlotChannelTrace());
				}
				WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1].Name = TreeView1.Nodes[0].Nodes[TreeView1.Nodes[0].Nodes.Count - 1].Text;
				WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1].TitleText = TreeView1.Nodes[0].Nodes[TreeView1.Nodes[0].Nodes.Count - 1].Text;
				WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1].Color = PForm.DisplayPreference.TraceColors[WaveformGraph1.Channels.Count - 1];
				WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1].LegendName = WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1].Name;
				WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1].VisibleInLegend = true;
				WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1].Layer = 101;
				// A non-positive interval is replaced with 1.0 in the shared RawData itself. This
				// also keeps the ring buffer division below away from zero and negative sizes.
				if (PForm.RawData.TimeBetweenUpdates <= 0.0)
				{
					PForm.RawData.TimeBetweenUpdates = 1.0;
				}
				if (myGraph.Display.Mode == Scope.DisplayModes.ContinuousDisplay)
				{
					WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1].RingBufferCount = (int)(myGraph.Processing.StripChart.historysize / PForm.RawData.TimeBetweenUpdates);
				}
				break;
			}
			}
			// On live scrolling graphs the channel takes the next free slot in myGraph.Channels,
			// and its scan list index is read back from the tag DragDrop stored. liveCount also
			// serves as the tree and plot index of the new node.
			if (Type == Scope.ScopeModes.ScrollingUpdate)
			{
				int liveCount = myGraph.Channels.Count;
				myGraph.Channels.Item[liveCount].ScanListIndex = int.Parse(TreeView1.Nodes[0].Nodes[liveCount].Tag.ToString());
				if (myGraph.Axes.Y.Mode != Scope.YAxisModes.Logic)
				{
					// Icon and colour indices are offset by the number of file channels.
					TreeView1.Nodes[0].Nodes[liveCount].ImageIndex = (int)DCIconList.iidTrace1 + liveCount + myGraph.FileChannels.Count;
					TreeView1.Nodes[0].Nodes[liveCount].SelectedImageIndex = TreeView1.Nodes[0].Nodes[liveCount].ImageIndex;
					WaveformGraph1.Channels[liveCount].Color = PForm.DisplayPreference.TraceColors[liveCount + myGraph.FileChannels.Count];
					if (liveCount > 0 && PForm.ToolBarButton5.Enabled)
					{
						// When this is not the first trace and ToolBarButton5 is enabled, the new
						// trace gets an empty point at the first trace's current XMax.
						WaveformGraph1.Channels[liveCount].AddEmpty(WaveformGraph1.Channels[0].XMax);
					}
				}
				myGraph.Channels.Count++;
			}
			if (File)
			{
				try
				{
					// The clone goes into the next free file slot. Count is raised only after
					// displayFile, so Item[Count] below still refers to this new channel.
					int slot = myGraph.FileChannels.Count;
					myGraph.FileChannels.Item[slot] = ((FileChannel)PForm.pScope.FileChannels.Item[ScanListChannel]).Clone();
					// This works out to the root child count minus one, which is the position of
					// the new node and its plot channel.
					slot += TreeView1.Nodes[0].Nodes.Count - (myGraph.FileChannels.Count + 1);
					if (myGraph.Axes.Y.Mode != Scope.YAxisModes.Logic)
					{
						TreeView1.Nodes[0].Nodes[slot].ImageIndex = (int)DCIconList.iidTrace1 + slot;
						TreeView1.Nodes[0].Nodes[slot].SelectedImageIndex = TreeView1.Nodes[0].Nodes[slot].ImageIndex;
						WaveformGraph1.Channels[slot].Color = PForm.DisplayPreference.TraceColors[slot];
					}
					// Transform modes work on one block of the file at a time, starting at
					// blockstart.
					if (myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogSpectrum || myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogFFT || myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogWindowedTime || myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogFilter)
					{
						FileChannel fileChannel = (FileChannel)myGraph.FileChannels.Item[myGraph.FileChannels.Count];
						fileChannel.ScanListIndex = myGraph.FileChannels.Count;
						int index = blockstart;
						if (index >= fileChannel.NumScans)
						{
							// A start past the end of the data snaps to the start of the last
							// block. With 1000 scans and a blocksize of 256, 999/256 = 3, so the
							// start is 768.
							index = (fileChannel.NumScans - 1) / myGraph.Processing.blocksize * myGraph.Processing.blocksize;
						}
						fileChannel.BeginUpdate();
						fileChannel.transformdata = fileChannel.GetData(index, index + myGraph.Processing.blocksize);
						fileChannel.EndUpdate();
						double[] block = new double[fileChannel.transformdata.Length];
						Array.Copy(fileChannel.transformdata, block, block.Length);
						ApplyFunction(ref block, fileChannel.ScanListIndex);
						//The transformdata may have changed, copy back.
						fileChannel.transformdata = new float[block.Length];
						for (int k = 0; k < block.Length; k++)
						{
							fileChannel.transformdata[k] = (float)block[k];
						}
						// The block count is (NumScans - 1)/blocksize rounded up by adding just
						// under one: 1000 scans with a blocksize of 256 gives 3.9 + 0.99…, so 4.
						// The scroll bar limit is reset when no file channel was present, or
						// raised when this file has more blocks. The panel is shown only when
						// there is more than one block.
						if (myGraph.FileChannels.Count == 0L || (int)((double)(fileChannel.NumScans - 1) / (double)myGraph.Processing.blocksize + 0.99999999999) > hScrollBar1.Maximum)
						{
							if ((int)((double)(fileChannel.NumScans - 1) / (double)myGraph.Processing.blocksize + 0.9999999999999) > 1)
							{
								hScrollBar1.Maximum = (int)((double)(fileChannel.NumScans - 1) / (double)myGraph.Processing.blocksize + 0.99999999999);
								label1.Text = "of " + hScrollBar1.Maximum + " blocks";
								panel1.Visible = true;
							}
							else
							{
								hScrollBar1.Maximum = 1;
								label1.Text = "of " + hScrollBar1.Maximum + " blocks";
								panel1.Visible = false;
							}
						}
					}
					FileChannel fileChannel2 = (FileChannel)myGraph.FileChannels.Item[myGraph.FileChannels.Count];
					double xMin = 0.0;
					double xMax = 0.0;
					if (myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogFFT || myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogSpectrum)
					{
						// Spectral modes span 0 to half the scan rate.
						xMax = 0.5 * fileChannel2.ScanRate;
					}
					else if (myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogWindowedTime || myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogFilter)
					{
						int firstScan = blockstart;
						if (firstScan >= fileChannel2.NumScans)
						{
							firstScan = (fileChannel2.NumScans - 1) / myGraph.Processing.blocksize * myGraph.Processing.blocksize;
						}
						// Times are measured from the trigger. A negative start lies in pretrigger
						// data and is rescaled to the pretrigger rate. Example: first scan 0,
						// pretrigger 100, ScanRate 1000 and PretriggerScanRate 500 turn -0.1 into
						// -0.2.
						xMin = (firstScan - fileChannel2.Pretrigger) / fileChannel2.ScanRate;
						if (xMin < 0.0)
						{
							xMin = xMin * fileChannel2.ScanRate / fileChannel2.PretriggerScanRate;
						}
						xMax = (firstScan + fileChannel2.transformdata.Length - fileChannel2.Pretrigger) / fileChannel2.ScanRate;
					}
					else
					{
						// Starting from zero, the range widens to cover pretrigger time at the
						// pretrigger rate and the remaining scans at the main rate. Example: 100
						// pretrigger scans at 500/s and 1100 scans at 1000/s give -0.2 to 1.0.
						if (xMin > (double)(-fileChannel2.Pretrigger) / fileChannel2.PretriggerScanRate)
						{
							xMin = (double)(-fileChannel2.Pretrigger) / fileChannel2.PretriggerScanRate;
						}
						if (xMax < (double)(fileChannel2.NumScans - fileChannel2.Pretrigger) / fileChannel2.ScanRate)
						{
							xMax = (double)(fileChannel2.NumScans - fileChannel2.Pretrigger) / fileChannel2.ScanRate;
						}
					}
					// MinVal and MaxVal only ever widen as file channels are added.
					if (xMin < MinVal)
					{
						MinVal = xMin;
					}
					if (xMax > MaxVal)
					{
						MaxVal = xMax;
					}
					// Only the chart's first and only channel sets the X axis window; channels
					// added later keep it.
					if (TreeView1.Nodes[0].Nodes.Count == 1)
					{
						FileChannel fileChannel3 = (FileChannel)myGraph.FileChannels.Item[myGraph.FileChannels.Count];
						int index2 = blockstart;
						if (index2 >= fileChannel3.NumScans)
						{
							index2 = (fileChannel3.NumScans - 1) / myGraph.Processing.blocksize * myGraph.Processing.blocksize;
						}
						switch (myGraph.Axes.Y.Mode)
						{
						case Scope.YAxisModes.AnalogSpectrum:
						case Scope.YAxisModes.AnalogFFT:
							WaveformGraph1.XAxes[0].Min = 0.0;
							WaveformGraph1.XAxes[0].Span = 0.5 * fileChannel3.ScanRate;
							break;
						case Scope.YAxisModes.AnalogWindowedTime:
						case Scope.YAxisModes.AnalogFilter:
						{
							WaveformGraph1.XAxes[0].Min = (0.0 - fileChannel3.Pretrigger + index2) / fileChannel3.ScanRate;
							WaveformGraph1.XAxes[0].Span = fileChannel3.transformdata.Length / fileChannel3.ScanRate;
							break;
						}
						default:
						{
							WaveformGraph1.XAxes[0].Min = 0.0 - fileChannel3.Pretrigger / fileChannel3.ScanRate;
							WaveformGraph1.XAxes[0].Span = fileChannel3.NumScans / fileChannel3.ScanRate;
							break;
						}
						}
					}
					// The new channel is drawn from its slot, since Count has not been raised yet,
					// across the current X axis window.
					displayFile(myGraph.FileChannels.Count, WaveformGraph1.XAxes[0].Min, WaveformGraph1.XAxes[0].Max);
					myGraph.FileChannels.Count++;
					// The Y autoscale zoom applies only when this is the chart's only channel.
					if (TreeView1.Nodes[0].Nodes.Count == 1 && myGraph.Axes.Y.AutoScale)
					{
						WaveformGraph1.YAxes[0].Tracking.ZoomToFitAll();
					}
				}
				catch (Exception ex)
				{
					// Errors in this block are shown but not rethrown, so the method still returns
					// true and the node stays in the tree.
					PForm.ErrorBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
				}
			}
			// A newly added live channel's tree node and plot channel move together in front of
			// the file channels, so both lists keep live entries first. Example: [L0, F0, F1, L1]
			// has 3 nodes after the removal, insertAt = 3 - 2 = 1, giving [L0, L1, F0, F1].
			if (!File && myGraph.FileChannels.Count > 0L)
			{
				System.Windows.Forms.TreeNode treeNode = TreeView1.Nodes[0].Nodes[TreeView1.Nodes[0].Nodes.Count - 1];
				PlotChannelBase item = WaveformGraph1.Channels[WaveformGraph1.Channels.Count - 1];
				treeNode.Remove();
				WaveformGraph1.Channels.Remove(item);
				int insertAt = TreeView1.Nodes[0].Nodes.Count - myGraph.FileChannels.Count;
				TreeView1.Nodes[0].Nodes.Insert(insertAt, treeNode);
				WaveformGraph1.Channels.Insert(insertAt, item);
			}
			return true;
		}

		/// <summary>
		/// Sets a move effect for drags carrying a TreeNode ArrayList, and no effect when the node
		/// under the pointer is the one read from the TreeNode format or lies beneath it. The
		/// ancestor walk runs only when the pointer reaches a node other than the selected one;
		/// otherwise Move is set directly.
		/// </summary>
		private void TreeView1_DragOver(object sender, DragEventArgs e)
		{
			if (!e.Data.GetDataPresent("System.Collections.ArrayList", autoConvert: true))
			{
				return;
			}
			ArrayList arrayList = (ArrayList)e.Data.GetData("System.Collections.ArrayList");
			if (!arrayList[0].GetType().FullName.Equals("System.Windows.Forms.TreeNode"))
			{
				return;
			}
			System.Windows.Forms.TreeView treeView = (System.Windows.Forms.TreeView)sender;
			System.Drawing.Point point = ((Control)sender).PointToClient(new System.Drawing.Point(e.X, e.Y));
			System.Windows.Forms.TreeNode nodeAt = treeView.GetNodeAt(point);
			// The selection follows the node under the pointer.
			if (treeView.SelectedNode != nodeAt)
			{
				treeView.SelectedNode = nodeAt;
				System.Windows.Forms.TreeNode treeNode = (System.Windows.Forms.TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");
				// Walks from the node under the pointer up through its ancestors, so dropping onto
				// any descendant of the dragged node is refused as well.
				do
				{
					if (nodeAt == treeNode)
					{
						e.Effect = DragDropEffects.None;
						return;
					}
					nodeAt = nodeAt.Parent;
				}
				while (nodeAt != null);
			}
			e.Effect = DragDropEffects.Move;
		}
	}
}
