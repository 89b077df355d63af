using System;
using System.Windows.Forms;

namespace VScope
{
	internal partial class GraphInterface : UserControl
	{
		/// <summary>
		/// Draws a Logic display's block for sample offsets start..end around the trigger, one
		/// digital trace per bit, as Process does for analog traces. Before the first draw of a
		/// capture it fills highs: highs[b, s] counts the samples 0..s of the whole capture,
		/// pretrigger included, whose bit b is set, so a difference of two entries over their
		/// distance is the duty cycle between them.
		/// </summary>
		private void LoadLogicData(int start, int end)
		{
			float[] raw = myGraph.Processing.Buffer.RawData;
			int nch = (int)myGraph.Channels.Count;
			if (raw == null || nch == 0)
			{
				return;
			}
			int bits = TreeView1.Nodes[0].Nodes[0].Nodes.Count;
			int n = raw.Length / nch;
			if (highs == null || highs.GetLength(0) != bits)
			{
				highs = new int[bits, n];
				for (int b = 0; b < bits; b++)
				{
					// Bit b of a sample, as addforchart takes it: 6 gives 0, 1, 1 for bits 0, 1, 2.
					for (int s = 0, run = 0; s < n; s++)
					{
						highs[b, s] = run += (int)(raw[s * nch] / Math.Pow(2, b)) % 2;
					}
				}
			}
			int min = Math.Max(pretrigger + start, 0);
			int max = Math.Min(pretrigger + end, n);
			if (max <= min)
			{
				return;
			}
			// Over 3000 samples, each bucket of factor samples becomes two points: the bit at the
			// bucket's start and, if the bit changes inside it, the other level, so no edge is
			// lost. Otherwise every sample is a point.
			int factor = (max - min) / 1000;
			if (factor <= 2)
			{
				factor = 1;
			}
			int size = factor == 1 ? max - min : (max - min) / factor * 2;
			double dt = myGraph.Display.TimeBetweenUpdates;
			WaveformGraph1.BeginUpdate();
			for (int b = 0; b < bits && b < WaveformGraph1.Channels.Count; b++)
			{
				float[] data = new float[size];
				for (int i = 0; i < size; i++)
				{
					int s = factor == 1 ? min + i : min + i / 2 * factor;
					int bit = highs[b, s] - (s > 0 ? highs[b, s - 1] : 0);
					int inbucket = highs[b, s + factor - 1] - (s > 0 ? highs[b, s - 1] : 0);
					data[i] = i % 2 == 0 || factor == 1 || inbucket == 0 || inbucket == factor ? bit : 1 - bit;
				}
				WaveformGraph1.Channels[b].AddDataArray((min - pretrigger) * dt, factor == 1 ? dt : dt * factor / 2, data);
			}
			WaveformGraph1.EndUpdate();
		}
	}
}
