/*
 * Updates the parent form's status bar readouts whenever one of the two data cursors on the
 * waveform graph moves. Both handlers take the same path. They make sure a tree node is selected,
 * put the cursor's channel name in panel 2, the X value in panel 3 and the interpolated Y value in
 * panel 4, then fill panels 5 to 9 according to the Y axis mode. Analog modes show either
 * plot-channel statistics or values from a Scope.Channel chosen by the selected node's index.
 * Logic mode reads the raw sample buffer and computes a duty cycle between the two cursors. Each
 * handler stores which cursor moved last in selectedcursor and marks this graph as the form's
 * current one.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Text;
using Iocomp.Classes;
using Iocomp.Instrumentation.Plotting;
using WeifenLuo.WinFormsUI.Docking;
using NationalInstruments;
using Microsoft.VisualBasic;
using NationalInstruments.Analysis;

namespace VScope
{
	internal partial class GraphInterface : UserControl
	{
		/// <summary>
		/// Refreshes the status bar when cursor 1 moves. The value is read at the cursor's own time.
		/// The statistics come from the selected tree node.
		/// </summary>
		private void Pointer11_PropertyChanged(object sender, Iocomp.Classes.PropertyChangedEventArgs e)
		{
			// SelectedNode.Index and SelectedImageIndex are read further down, so when nothing is
			// selected the first top-level node is selected instead. This keeps those reads from
			// hitting a null node.
			if (TreeView1.SelectedNode == null)
			{
				TreeView1.SelectedNode = TreeView1.Nodes[0];
			}
			// Tells the parent form that this graph is the one the status bar now describes.
			PForm.currentgraph = Graph;
			// Panel 9 is filled only by the harmonic spectrum branch, so it is blanked first;
			// otherwise a THD reading would stay after a change of mode or channel. The reset
			// happens even when the cursor has no channel.
			PForm.StatusBar1.Panels[9].ToolTipText = "";
			PForm.StatusBar1.Panels[9].Text = "";
			PForm.StatusBar1.Panels[9].BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
			// A cursor not attached to a plot channel leaves panels 2 to 8 as they were, since
			// there is nothing to interpolate.
			if (((PlotDataCursorChannelBase)WaveformGraph1.DataCursors[1]).Channel != null)
			{
				// Shared with the rest of the class as the cursor moved last; the cursor 0 handler
				// sets it to 0.
				selectedcursor = 1;
				PForm.StatusBar1.Panels[2].Text = ((PlotDataCursorChannelBase)WaveformGraph1.DataCursors[1]).ChannelName;
				// PercentToValue turns the pointer's position, a percentage of the axis span, into
				// an X axis value. The custom format ".000000" gives six decimals and drops the
				// leading zero, so 0.25 shows as ".250000".
				PForm.StatusBar1.Panels[3].Text = "Time: " + WaveformGraph1.XAxes[0].PercentToValue(WaveformGraph1.DataCursors[1].Pointer1.Position).ToString(".000000");
				// In FFT and spectrum modes the X axis holds frequency, so the time label just
				// written is replaced.
				if (myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogFFT || myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogSpectrum)
				{
					PForm.StatusBar1.Panels[3].Text = "Freq: " + WaveformGraph1.XAxes[0].PercentToValue(WaveformGraph1.DataCursors[1].Pointer1.Position).ToString(".000000");
				}
				// Y is the channel's value interpolated at the cursor's X, so it can fall between
				// stored points.
				double Y;
				((PlotDataCursorChannelBase)WaveformGraph1.DataCursors[1]).Channel.GetYInterpolated(WaveformGraph1.XAxes[0].PercentToValue(WaveformGraph1.DataCursors[1].Pointer1.Position), out Y);
				PForm.StatusBar1.Panels[4].Text = "Value: " + Y.ToString(".000000");
				// Analog modes fill panels 5 to 8 with statistics, while logic mode, further down,
				// shows a port value and a duty cycle instead.
				if (myGraph.Axes.Y.Mode != Scope.YAxisModes.Logic)
				{
					// The plot-channel shortcut is considered only when there is no raw buffer or
					// when the node's image index lies below iidTrace1.
					if (myGraph.Processing.Buffer.RawData == null || TreeView1.SelectedNode.SelectedImageIndex < (int)DCIconList.iidTrace1)
					{
						// True for nodes ahead of the last FileChannels.Count children of the
						// first node. With 6 child nodes and 2 file channels, 6 - i > 2 holds for
						// indexes 0 to 3, so only the first four nodes take this path.
						if (TreeView1.Nodes[0].Nodes.Count - TreeView1.SelectedNode.Index > myGraph.FileChannels.Count)
						{
							// These figures come from the plotted channel the cursor is on, not
							// from a Scope.Channel. The return below skips every mode-specific
							// branch, so panel 9 stays blank.
							PForm.StatusBar1.Panels[7].Text = "Max: " + ((PlotDataCursorChannelBase)WaveformGraph1.DataCursors[1]).Channel.YMax.ToString(".000000");
							PForm.StatusBar1.Panels[6].Text = "Min: " + ((PlotDataCursorChannelBase)WaveformGraph1.DataCursors[1]).Channel.YMin.ToString(".000000");
							PForm.StatusBar1.Panels[5].Text = "Avg: " + ((PlotDataCursorChannelBase)WaveformGraph1.DataCursors[1]).Channel.YMean.ToString(".000000");
							PForm.StatusBar1.Panels[8].Text = "";
							PForm.StatusBar1.Panels[7].BorderStyle = StatusBarPanelBorderStyle.Sunken;
							PForm.StatusBar1.Panels[8].BorderStyle = StatusBarPanelBorderStyle.None;
							PForm.StatusBar1.Panels[5].ToolTipText = "Average (Mean)";
							PForm.StatusBar1.Panels[6].ToolTipText = "Min";
							PForm.StatusBar1.Panels[7].ToolTipText = "Max";
							PForm.StatusBar1.Panels[8].ToolTipText = "";
							return;
						}
					}
					if (myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogSpectrum)
					{
						PForm.StatusBar1.Panels[3].ToolTipText = "Frequency";
						// The selected node's index picks the Scope.Channel: indexes below
						// Channels.Count are live channels, and higher ones map into FileChannels.
						int index = TreeView1.SelectedNode.Index;
						Scope.Channel channel;
						if (index >= myGraph.Channels.Count)
						{
							// Maps the node index onto FileChannels by counting back from the end
							// of the node list. With 6 child nodes and 2 file channels, index 5
							// gives 5 - 6 + 2 = 1, the last file channel, and index 4 gives 0.
							channel = myGraph.FileChannels.Item[index - TreeView1.Nodes[0].Nodes.Count + myGraph.FileChannels.Count];
						}
						else
						{
							channel = myGraph.Channels.Item[index];
						}
						// The AC and DC estimates, peak frequency and peak power are read
						// ready-made from the channel; this handler only formats them.
						PForm.StatusBar1.Panels[5].Text = "AC: " + channel.acest.ToString(".000000");
						PForm.StatusBar1.Panels[6].Text = "DC: " + channel.dcest.ToString(".000000");
						PForm.StatusBar1.Panels[7].Text = "Peak: " + channel.FreqPeak.ToString(".000000");
						PForm.StatusBar1.Panels[8].Text = "Power: " + channel.PowerPeak.ToString(".000000");
						PForm.StatusBar1.Panels[7].BorderStyle = StatusBarPanelBorderStyle.Sunken;
						PForm.StatusBar1.Panels[8].BorderStyle = StatusBarPanelBorderStyle.Sunken;
						PForm.StatusBar1.Panels[5].ToolTipText = "AC estimate";
						PForm.StatusBar1.Panels[6].ToolTipText = "DC estimate";
						PForm.StatusBar1.Panels[7].ToolTipText = "Peak Frequency";
						PForm.StatusBar1.Panels[8].ToolTipText = "Peak Power";
						// THD plus noise is shown only for a harmonic power spectrum. For other
						// spectrum types panel 9 keeps the blank set at the top.
						if (myGraph.Processing.PowerSpectrum.Type == Scope.SpecType.Harmonic)
						{
							PForm.StatusBar1.Panels[9].ToolTipText = "THD + Noise";
							PForm.StatusBar1.Panels[9].Text = "THD: " + channel.thdNoise.ToString(".000000") + "%";
							PForm.StatusBar1.Panels[9].BorderStyle = StatusBarPanelBorderStyle.Sunken;
						}
					}
					else if (myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogFFT)
					{
						// FFT mode uses the same node-to-channel mapping as spectrum mode, but
						// shows the channel's Max and Min where spectrum mode shows the AC and DC
						// estimates.
						PForm.StatusBar1.Panels[3].ToolTipText = "Frequency";
						int fftIndex = TreeView1.SelectedNode.Index;
						Scope.Channel fftChannel;
						if (fftIndex >= myGraph.Channels.Count)
						{
							fftChannel = myGraph.FileChannels.Item[fftIndex - TreeView1.Nodes[0].Nodes.Count + myGraph.FileChannels.Count];
						}
						else
						{
							fftChannel = myGraph.Channels.Item[fftIndex];
						}
						PForm.StatusBar1.Panels[5].Text = "Max: " + fftChannel.Value.Max.ToString(".000000");
						PForm.StatusBar1.Panels[6].Text = "Min: " + fftChannel.Value.Min.ToString(".000000");
						PForm.StatusBar1.Panels[7].Text = "Peak: " + fftChannel.FreqPeak.ToString(".000000");
						PForm.StatusBar1.Panels[8].Text = "Power: " + fftChannel.PowerPeak.ToString(".000000");
						PForm.StatusBar1.Panels[7].BorderStyle = StatusBarPanelBorderStyle.Sunken;
						PForm.StatusBar1.Panels[8].BorderStyle = StatusBarPanelBorderStyle.Sunken;
						PForm.StatusBar1.Panels[5].ToolTipText = "Max";
						PForm.StatusBar1.Panels[6].ToolTipText = "Min";
						PForm.StatusBar1.Panels[7].ToolTipText = "Peak Frequency";
						PForm.StatusBar1.Panels[8].ToolTipText = "Peak Power";
					}
					else
					{
						// Time-domain analog mode. Live channels report their own Value
						// statistics, including RMS, while nodes past the live channels use the
						// plotted channel's Y statistics.
						int channelIndex = TreeView1.SelectedNode.Index;
						if (channelIndex >= myGraph.Channels.Count)
						{
							// No RMS figure exists for this case, so panel 8 is cleared and its
							// border removed.
							PForm.StatusBar1.Panels[7].Text = "Max: " + ((PlotDataCursorChannelBase)WaveformGraph1.DataCursors[1]).Channel.YMax.ToString(".000000");
							PForm.StatusBar1.Panels[6].Text = "Min: " + ((PlotDataCursorChannelBase)WaveformGraph1.DataCursors[1]).Channel.YMin.ToString(".000000");
							PForm.StatusBar1.Panels[5].Text = "Avg: " + ((PlotDataCursorChannelBase)WaveformGraph1.DataCursors[1]).Channel.YMean.ToString(".000000");
							PForm.StatusBar1.Panels[8].Text = "";
							PForm.StatusBar1.Panels[7].BorderStyle = StatusBarPanelBorderStyle.Sunken;
							PForm.StatusBar1.Panels[8].BorderStyle = StatusBarPanelBorderStyle.None;
							PForm.StatusBar1.Panels[5].ToolTipText = "Average (Mean)";
							PForm.StatusBar1.Panels[6].ToolTipText = "Min";
							PForm.StatusBar1.Panels[7].ToolTipText = "Max";
							PForm.StatusBar1.Panels[8].ToolTipText = "";
						}
						else
						{
							// Node indexes below Channels.Count map one to one onto live channels.
							Scope.Channel liveChannel = myGraph.Channels.Item[channelIndex];
							PForm.StatusBar1.Panels[7].Text = "Max: " + liveChannel.Value.Max.ToString(".000000");
							PForm.StatusBar1.Panels[6].Text = "Min: " + liveChannel.Value.Min.ToString(".000000");
							PForm.StatusBar1.Panels[5].Text = "Avg: " + liveChannel.Value.Avg.ToString(".000000");
							PForm.StatusBar1.Panels[8].Text = "RMS: " + liveChannel.Value.RMS.ToString(".000000");
							PForm.StatusBar1.Panels[7].BorderStyle = StatusBarPanelBorderStyle.Sunken;
							PForm.StatusBar1.Panels[8].BorderStyle = StatusBarPanelBorderStyle.Sunken;
							PForm.StatusBar1.Panels[5].ToolTipText = "Average (Mean)";
							PForm.StatusBar1.Panels[6].ToolTipText = "Min";
							PForm.StatusBar1.Panels[7].ToolTipText = "Max";
							PForm.StatusBar1.Panels[8].ToolTipText = "RMS";
						}
					}
				}
				else if (myGraph.Processing.Buffer.RawData != null)
				{
					// Logic mode with a raw buffer. Each cursor's X value is divided by
					// TimeBetweenUpdates and the int cast cuts off the fraction to give a sample
					// index. With X = 0.0025 and TimeBetweenUpdates = 0.001 this gives 2.
					int cursorSample = (int)(WaveformGraph1.XAxes[0].PercentToValue(WaveformGraph1.DataCursors[1].Pointer1.Position) / myGraph.Display.TimeBetweenUpdates);
					int otherSample = (int)(WaveformGraph1.XAxes[0].PercentToValue(WaveformGraph1.DataCursors[0].Pointer1.Position) / myGraph.Display.TimeBetweenUpdates);
					// The pretrigger offset moves X values, which count from the trigger, onto
					// buffer positions; with pretrigger = 100 the index 2 becomes 102.
					cursorSample += pretrigger;
					otherSample += pretrigger;
					// Both indexes are clamped into the range 0 to RawData.Length - 1, so the
					// RawData read below stays in range wherever the cursors sit.
					if (cursorSample < 0)
					{
						cursorSample = 0;
					}
					if (cursorSample >= myGraph.Processing.Buffer.RawData.Length)
					{
						cursorSample = myGraph.Processing.Buffer.RawData.Length - 1;
					}
					if (otherSample < 0)
					{
						otherSample = 0;
					}
					if (otherSample >= myGraph.Processing.Buffer.RawData.Length)
					{
						otherSample = myGraph.Processing.Buffer.RawData.Length - 1;
					}
					// The raw sample at the moved cursor is cast to int and written in uppercase
					// hex, so 10 shows as "A".
					PForm.StatusBar1.Panels[6].Text = "Port Value(Hex): " + ((int)myGraph.Processing.Buffer.RawData[cursorSample]).ToString("X");
					// The port value is already written, so it always reflects the moved cursor.
					// Unless dual cursors are on and shown, the duty cycle instead spans the whole
					// buffer, from sample 0 to the last.
					if (PForm.DisplayPreference.CursorMode != Scope.CursorModes.DualCursor || !PForm.DisplayPreference.ShowCursors)
					{
						otherSample = myGraph.Processing.Buffer.RawData.Length - 1;
						cursorSample = 0;
					}
					// Duty cycle is the absolute difference of the selected node's highs entries
					// at the two samples, divided by the distance between the samples, times 100,
					// with two decimals. Entries 40 and 10 at samples 100 and 40 give 30 / 60 *
					// 100, shown as "50.00%".
					PForm.StatusBar1.Panels[5].Text = "Duty Cycle: " + ((double)Math.Abs(highs[TreeView1.SelectedNode.Index, cursorSample] - highs[TreeView1.SelectedNode.Index, otherSample]) / (double)Math.Abs(cursorSample - otherSample) * 100.0).ToString(".00") + "%";
					// Panels 7 and 8 carry no logic-mode reading, so their text and borders are
					// cleared.
					PForm.StatusBar1.Panels[7].Text = "";
					PForm.StatusBar1.Panels[7].BorderStyle = StatusBarPanelBorderStyle.None;
					PForm.StatusBar1.Panels[8].Text = "";
					PForm.StatusBar1.Panels[8].BorderStyle = StatusBarPanelBorderStyle.None;
					PForm.StatusBar1.Panels[5].ToolTipText = "DutyCycle";
					PForm.StatusBar1.Panels[6].ToolTipText = "Port Value(Hex)";
					PForm.StatusBar1.Panels[7].ToolTipText = "";
					PForm.StatusBar1.Panels[8].ToolTipText = "";
				}
				else
				{
					// Logic mode without a raw buffer keeps the labels but shows no values.
					PForm.StatusBar1.Panels[5].Text = "Duty Cycle: ";
					PForm.StatusBar1.Panels[6].Text = "Port Value(Hex): ";
					PForm.StatusBar1.Panels[7].Text = "";
					PForm.StatusBar1.Panels[7].BorderStyle = StatusBarPanelBorderStyle.None;
					PForm.StatusBar1.Panels[8].Text = "";
					PForm.StatusBar1.Panels[8].BorderStyle = StatusBarPanelBorderStyle.None;
					PForm.StatusBar1.Panels[5].ToolTipText = "DutyCycle";
					PForm.StatusBar1.Panels[6].ToolTipText = "Port Value(Hex)";
					PForm.StatusBar1.Panels[7].ToolTipText = "";
					PForm.StatusBar1.Panels[8].ToolTipText = "";
				}
			}
		}
		/// <summary>
		/// Handler for cursor 0, laid out like the cursor 1 handler. It reads the value at the
		/// cursor's own time and treats cursor 0 as the active one.
		/// </summary>
		private void Pointer10_PropertyChanged(object sender, Iocomp.Classes.PropertyChangedEventArgs e)
		{
			// Same guard as in the cursor 1 handler: the node's index and image index are read
			// later.
			if (TreeView1.SelectedNode == null)
			{
				TreeView1.SelectedNode = TreeView1.Nodes[0];
			}
			// Marks this graph as the one the status bar describes.
			PForm.currentgraph = Graph;
			PForm.StatusBar1.Panels[9].ToolTipText = "";
			PForm.StatusBar1.Panels[9].Text = "";
			PForm.StatusBar1.Panels[9].BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
			// From here on every read goes through DataCursors[0]; the steps match the cursor 1
			// handler.
			if (((PlotDataCursorChannelBase)WaveformGraph1.DataCursors[0]).Channel != null)
			{
				// Records that cursor 0 was moved last.
				selectedcursor = 0;
				PForm.StatusBar1.Panels[2].Text = ((PlotDataCursorChannelBase)WaveformGraph1.DataCursors[0]).ChannelName;
				// Position is a percentage of the axis, turned into an X value before formatting.
				PForm.StatusBar1.Panels[3].Text = "Time: " + WaveformGraph1.XAxes[0].PercentToValue(WaveformGraph1.DataCursors[0].Pointer1.Position).ToString(".000000");
				if (myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogFFT || myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogSpectrum)
				{
					PForm.StatusBar1.Panels[3].Text = "Freq: " + WaveformGraph1.XAxes[0].PercentToValue(WaveformGraph1.DataCursors[0].Pointer1.Position).ToString(".000000");
				}
				double Y;
				((PlotDataCursorChannelBase)WaveformGraph1.DataCursors[0]).Channel.GetYInterpolated(WaveformGraph1.XAxes[0].PercentToValue(WaveformGraph1.DataCursors[0].Pointer1.Position), out Y);
				PForm.StatusBar1.Panels[4].Text = "Value: " + Y.ToString(".000000");
				// Logic mode is handled after the analog branches.
				if (myGraph.Axes.Y.Mode != Scope.YAxisModes.Logic)
				{
					// The same plot-channel shortcut as for cursor 1, with an early return that
					// leaves panel 9 blank.
					if (myGraph.Processing.Buffer.RawData == null || TreeView1.SelectedNode.SelectedImageIndex < (int)DCIconList.iidTrace1)
					{
						// True only for nodes ahead of the trailing file-channel nodes.
						if (TreeView1.Nodes[0].Nodes.Count - TreeView1.SelectedNode.Index > myGraph.FileChannels.Count)
						{
							PForm.StatusBar1.Panels[7].Text = "Max: " + ((PlotDataCursorChannelBase)WaveformGraph1.DataCursors[0]).Channel.YMax.ToString(".000000");
							PForm.StatusBar1.Panels[6].Text = "Min: " + ((PlotDataCursorChannelBase)WaveformGraph1.DataCursors[0]).Channel.YMin.ToString(".000000");
							PForm.StatusBar1.Panels[5].Text = "Avg: " + ((PlotDataCursorChannelBase)WaveformGraph1.DataCursors[0]).Channel.YMean.ToString(".000000");
							PForm.StatusBar1.Panels[8].Text = "";
							PForm.StatusBar1.Panels[7].BorderStyle = StatusBarPanelBorderStyle.Sunken;
							PForm.StatusBar1.Panels[8].BorderStyle = StatusBarPanelBorderStyle.None;
							PForm.StatusBar1.Panels[5].ToolTipText = "Average (Mean)";
							PForm.StatusBar1.Panels[6].ToolTipText = "Min";
							PForm.StatusBar1.Panels[7].ToolTipText = "Max";
							PForm.StatusBar1.Panels[8].ToolTipText = "";
							return;
						}
					}
					// Spectrum mode shows estimates and peak figures of the Scope.Channel picked
					// by the node index.
					if (myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogSpectrum)
					{
						PForm.StatusBar1.Panels[3].ToolTipText = "Frequency";
						int index = TreeView1.SelectedNode.Index;
						Scope.Channel channel;
						if (index >= myGraph.Channels.Count)
						{
							// Counts back from the end of the node list, as in the cursor 1
							// handler.
							channel = myGraph.FileChannels.Item[index - TreeView1.Nodes[0].Nodes.Count + myGraph.FileChannels.Count];
						}
						else
						{
							channel = myGraph.Channels.Item[index];
						}
						PForm.StatusBar1.Panels[5].Text = "AC: " + channel.acest.ToString(".000000");
						PForm.StatusBar1.Panels[6].Text = "DC: " + channel.dcest.ToString(".000000");
						PForm.StatusBar1.Panels[7].Text = "Peak: " + channel.FreqPeak.ToString(".000000");
						PForm.StatusBar1.Panels[8].Text = "Power: " + channel.PowerPeak.ToString(".000000");
						PForm.StatusBar1.Panels[7].BorderStyle = StatusBarPanelBorderStyle.Sunken;
						PForm.StatusBar1.Panels[8].BorderStyle = StatusBarPanelBorderStyle.Sunken;
						PForm.StatusBar1.Panels[5].ToolTipText = "AC estimate";
						PForm.StatusBar1.Panels[6].ToolTipText = "DC estimate";
						PForm.StatusBar1.Panels[7].ToolTipText = "Peak Frequency";
						PForm.StatusBar1.Panels[8].ToolTipText = "Peak Power";
						// Panel 9 gets THD plus noise only for a harmonic power spectrum.
						if (myGraph.Processing.PowerSpectrum.Type == Scope.SpecType.Harmonic)
						{
							PForm.StatusBar1.Panels[9].ToolTipText = "THD + Noise";
							PForm.StatusBar1.Panels[9].Text = "THD: " + channel.thdNoise.ToString(".000000") + "%";
							PForm.StatusBar1.Panels[9].BorderStyle = StatusBarPanelBorderStyle.Sunken;
						}
					}
					else if (myGraph.Axes.Y.Mode == Scope.YAxisModes.AnalogFFT)
					{
						// FFT mode picks its channel the same way as spectrum mode.
						PForm.StatusBar1.Panels[3].ToolTipText = "Frequency";
						int fftIndex = TreeView1.SelectedNode.Index;
						Scope.Channel fftChannel;
						if (fftIndex >= myGraph.Channels.Count)
						{
							fftChannel = myGraph.FileChannels.Item[fftIndex - TreeView1.Nodes[0].Nodes.Count + myGraph.FileChannels.Count];
						}
						else
						{
							fftChannel = myGraph.Channels.Item[fftIndex];
						}
						PForm.StatusBar1.Panels[6].Text = "Max: " + fftChannel.Value.Max.ToString(".000000");
						PForm.StatusBar1.Panels[5].Text = "Min: " + fftChannel.Value.Min.ToString(".000000");
						PForm.StatusBar1.Panels[7].Text = "Peak: " + fftChannel.FreqPeak.ToString(".000000");
						PForm.StatusBar1.Panels[8].Text = "Power: " + fftChannel.PowerPeak.ToString(".000000");
						PForm.StatusBar1.Panels[7].BorderStyle = StatusBarPanelBorderStyle.Sunken;
						PForm.StatusBar1.Panels[8].BorderStyle = StatusBarPanelBorderStyle.Sunken;
						PForm.StatusBar1.Panels[6].ToolTipText = "Max";
						PForm.StatusBar1.Panels[5].ToolTipText = "Min";
						PForm.StatusBar1.Panels[7].ToolTipText = "Peak Frequency";
						PForm.StatusBar1.Panels[8].ToolTipText = "Peak Power";
					}
					else
					{
						// Live channels come first among the nodes, so the index alone decides the
						// source.
						int channelIndex = TreeView1.SelectedNode.Index;
						// Nodes past the live channels use the plotted channel's Y statistics.
						if (channelIndex >= myGraph.Channels.Count)
						{
							PForm.StatusBar1.Panels[7].Text = "Max: " + ((PlotDataCursorChannelBase)WaveformGraph1.DataCursors[0]).Channel.YMax.ToString(".000000");
							PForm.StatusBar1.Panels[6].Text = "Min: " + ((PlotDataCursorChannelBase)WaveformGraph1.DataCursors[0]).Channel.YMin.ToString(".000000");
							PForm.StatusBar1.Panels[5].Text = "Avg: " + ((PlotDataCursorChannelBase)WaveformGraph1.DataCursors[0]).Channel.YMean.ToString(".000000");
							PForm.StatusBar1.Panels[8].Text = "";
							PForm.StatusBar1.Panels[7].BorderStyle = StatusBarPanelBorderStyle.Sunken;
							PForm.StatusBar1.Panels[8].BorderStyle = StatusBarPanelBorderStyle.None;
							PForm.StatusBar1.Panels[5].ToolTipText = "Average (Mean)";
							PForm.StatusBar1.Panels[6].ToolTipText = "Min";
							PForm.StatusBar1.Panels[7].ToolTipText = "Max";
							PForm.StatusBar1.Panels[8].ToolTipText = "";
						}
						else
						{
							// A live channel supplies Max, Min, Avg and RMS from its Value.
							Scope.Channel liveChannel = myGraph.Channels.Item[channelIndex];
							PForm.StatusBar1.Panels[7].Text = "Max: " + liveChannel.Value.Max.ToString(".000000");
							PForm.StatusBar1.Panels[6].Text = "Min: " + liveChannel.Value.Min.ToString(".000000");
							PForm.StatusBar1.Panels[5].Text = "Avg: " + liveChannel.Value.Avg.ToString(".000000");
							PForm.StatusBar1.Panels[8].Text = "RMS: " + liveChannel.Value.RMS.ToString(".000000");
							PForm.StatusBar1.Panels[7].BorderStyle = StatusBarPanelBorderStyle.Sunken;
							PForm.StatusBar1.Panels[8].BorderStyle = StatusBarPanelBorderStyle.Sunken;
							PForm.StatusBar1.Panels[5].ToolTipText = "Average (Mean)";
							PForm.StatusBar1.Panels[6].ToolTipText = "Min";
							PForm.StatusBar1.Panels[7].ToolTipText = "Max";
							PForm.StatusBar1.Panels[8].ToolTipText = "RMS";
						}
					}
				}
				else if (myGraph.Processing.Buffer.RawData != null)
				{
					// Here cursor 0 is the active sample and cursor 1 the other end of the span.
					// Each X value is divided by TimeBetweenUpdates and shifted by pretrigger to get a
					// sample index.
					int cursorSample = (int)(WaveformGraph1.XAxes[0].PercentToValue(WaveformGraph1.DataCursors[0].Pointer1.Position) / myGraph.Display.TimeBetweenUpdates) + pretrigger;
					int otherSample = (int)(WaveformGraph1.XAxes[0].PercentToValue(WaveformGraph1.DataCursors[1].Pointer1.Position) / myGraph.Display.TimeBetweenUpdates) + pretrigger;
					// Clamping keeps the RawData lookup in range even when a cursor sits before
					// the trigger or past the last sample.
					if (cursorSample < 0)
					{
						cursorSample = 0;
					}
					if (cursorSample >= myGraph.Processing.Buffer.RawData.Length)
					{
						cursorSample = myGraph.Processing.Buffer.RawData.Length - 1;
					}
					if (otherSample < 0)
					{
						otherSample = 0;
					}
					if (otherSample >= myGraph.Processing.Buffer.RawData.Length)
					{
						otherSample = myGraph.Processing.Buffer.RawData.Length - 1;
					}
					// Here the port value comes from cursor 0's sample.
					PForm.StatusBar1.Panels[6].Text = "Port Value(Hex): " + ((int)myGraph.Processing.Buffer.RawData[cursorSample]).ToString("X");
					// Outside dual-cursor mode, or with cursors hidden, the span falls back to the
					// whole buffer.
					if (PForm.DisplayPreference.CursorMode != Scope.CursorModes.DualCursor || !PForm.DisplayPreference.ShowCursors)
					{
						otherSample = myGraph.Processing.Buffer.RawData.Length - 1;
						cursorSample = 0;
					}
					// Same duty cycle formula as for cursor 1. Because both differences are taken
					// as absolute values, swapping which cursor is active gives the same
					// percentage.
					PForm.StatusBar1.Panels[5].Text = "Duty Cycle: " + ((double)Math.Abs(highs[TreeView1.SelectedNode.Index, cursorSample] - highs[TreeView1.SelectedNode.Index, otherSample]) / (double)Math.Abs(cursorSample - otherSample) * 100.0).ToString(".00") + "%";
					PForm.StatusBar1.Panels[7].Text = "";
					PForm.StatusBar1.Panels[7].BorderStyle = StatusBarPanelBorderStyle.None;
					PForm.StatusBar1.Panels[8].Text = "";
					PForm.StatusBar1.Panels[8].BorderStyle = StatusBarPanelBorderStyle.None;
					PForm.StatusBar1.Panels[5].ToolTipText = "DutyCycle";
					PForm.StatusBar1.Panels[6].ToolTipText = "Port Value(Hex)";
					PForm.StatusBar1.Panels[7].ToolTipText = "";
					PForm.StatusBar1.Panels[8].ToolTipText = "";
				}
				else
				{
					// No raw buffer: labels only, with panels 7 and 8 cleared.
					PForm.StatusBar1.Panels[5].Text = "Duty Cycle: ";
					PForm.StatusBar1.Panels[6].Text = "Port Value(Hex): ";
					PForm.StatusBar1.Panels[7].Text = "";
					PForm.StatusBar1.Panels[7].BorderStyle = StatusBarPanelBorderStyle.None;
					PForm.StatusBar1.Panels[8].Text = "";
					PForm.StatusBar1.Panels[8].BorderStyle = StatusBarPanelBorderStyle.None;
					PForm.StatusBar1.Panels[5].ToolTipText = "DutyCycle";
					PForm.StatusBar1.Panels[6].ToolTipText = "Port Value(Hex)";
					PForm.StatusBar1.Panels[7].ToolTipText = "";
					PForm.StatusBar1.Panels[8].ToolTipText = "";
				}
			}
		}
	}
}
