// A small working stand-in for the plotting library Iocomp, written from its callers in 006_VScope.
// Channels keep the points they are given and answer statistics and interpolation from them.
// Data may be added from another thread than the plot's: every access to the points takes the
// channel's lock, and redraws are passed to the plot's own thread (Plot.Redraw).
using System;
using System.Collections.Generic;
using System.Drawing;
using Iocomp.Instrumentation.Plotting;

namespace Iocomp.Classes
{
	public abstract class PlotChannelBase : PlotObject
	{
		internal readonly object sync = new object();
		// Points are xs[first..] / ys[first..]; a NaN y is an empty point (a gap).
		internal readonly List<double> xs = new List<double>(), ys = new List<double>();
		internal int first;

		Color color = Color.Lime;
		protected PlotChannelBase() { Trace = new PlotPen { owner = this }; }
		public Color Color { get => color; set { color = value; Changed(); } }
		public string LegendName { get; set; }
		public bool VisibleInLegend { get; set; }
		/// <summary>When above 0, only the newest RingBufferCount points are kept.</summary>
		public int RingBufferCount { get; set; }
		public PlotPen Trace { get; }

		internal int Count => xs.Count - first;
		internal double X(int i) => xs[first + i];
		internal double Y(int i) => ys[first + i];
		/// <summary>The Y at which a data value is drawn (digital channels map 0/1 to their levels).</summary>
		internal virtual double DrawY(double y) => y;
		internal virtual bool Steps => false;

		public int AddXY(double x, double y)
		{
			int n;
			lock (sync) { Append(x, y); n = Count - 1; }
			Changed();
			return n;
		}

		public int AddEmpty(double x) { return AddXY(x, double.NaN); }

		public void AddDataArray(double startX, double interval, float[] yArray)
		{
			lock (sync) for (int i = 0; i < yArray.Length; i++) Append(startX + i * interval, yArray[i]);
			Changed();
		}

		public void AddDataArray(double startX, double interval, double[] yArray)
		{
			lock (sync) for (int i = 0; i < yArray.Length; i++) Append(startX + i * interval, yArray[i]);
			Changed();
		}

		void Append(double x, double y)
		{
			xs.Add(x);
			ys.Add(y);
			int cap = RingBufferCount;
			if (cap > 0 && Count > cap)
			{
				first = xs.Count - cap;
				if (first >= Math.Max(cap, 1024))
				{
					xs.RemoveRange(0, first);
					ys.RemoveRange(0, first);
					first = 0;
				}
			}
		}

		public virtual void Clear()
		{
			lock (sync) { xs.Clear(); ys.Clear(); first = 0; }
			Changed();
		}

		public double XMax => Stat(0);
		public double YMin => Stat(1);
		public double YMax => Stat(2);
		public double YMean => Stat(3);

		/// <summary>0: largest X, 1: smallest Y, 2: largest Y, 3: mean Y, over the non-empty points; 0 with none.</summary>
		double Stat(int which)
		{
			double xmax = double.NegativeInfinity, ymin = double.PositiveInfinity, ymax = double.NegativeInfinity, sum = 0;
			int n = 0;
			lock (sync)
				for (int i = first; i < xs.Count; i++)
				{
					double y = ys[i];
					if (double.IsNaN(y)) continue;
					if (xs[i] > xmax) xmax = xs[i];
					if (y < ymin) ymin = y;
					if (y > ymax) ymax = y;
					sum += y;
					n++;
				}
			if (n == 0) return 0;
			return which == 0 ? xmax : which == 1 ? ymin : which == 2 ? ymax : sum / n;
		}

		/// <summary>The value at x: linear between neighbours (steps for digital channels); 0 and false outside the data.</summary>
		public bool GetYInterpolated(double x, out double y)
		{
			y = 0;
			lock (sync)
			{
				int n = Count;
				if (n == 0 || x < X(0) || x > X(n - 1)) return false;
				int lo = 0, hi = n - 1;         // last point with X <= x
				while (lo < hi)
				{
					int mid = (lo + hi + 1) / 2;
					if (X(mid) <= x) lo = mid; else hi = mid - 1;
				}
				double y0 = Y(lo);
				if (Steps || lo == n - 1 || X(lo + 1) == X(lo)) y = y0;
				else
				{
					double y1 = Y(lo + 1);
					if (double.IsNaN(y0)) y = y1;
					else if (double.IsNaN(y1)) y = y0;
					else y = y0 + (y1 - y0) * (x - X(lo)) / (X(lo + 1) - X(lo));
				}
				if (double.IsNaN(y)) { y = 0; return false; }
				return true;
			}
		}

		/// <summary>Widens lo..hi by the drawn X (x true) or Y of the points, optionally only those inside xWindow.</summary>
		internal void Extent(bool x, PlotAxis xWindow, ref double lo, ref double hi)
		{
			lock (sync)
				for (int i = first; i < xs.Count; i++)
				{
					if (double.IsNaN(ys[i])) continue;
					if (xWindow != null && (xs[i] < xWindow.Min || xs[i] > xWindow.Max)) continue;
					double v = x ? xs[i] : DrawY(ys[i]);
					if (v < lo) lo = v;
					if (v > hi) hi = v;
				}
		}
	}

	public class PlotChannelTrace : PlotChannelBase { }

	public class PlotChannelDigital : PlotChannelBase
	{
		public double ReferenceHigh { get; set; } = 0.8;
		public double ReferenceLow { get; set; }
		public PlotFill Fill { get; } = new PlotFill();
		internal override double DrawY(double y) => y >= 0.5 ? ReferenceHigh : ReferenceLow;
		internal override bool Steps => true;
	}

	/// <summary>
	/// A sweep of SweepCount slots at SweepXStart + k*SweepXInterval. Add writes the next slot and
	/// wraps to slot 0 after the last (retrace); ClearOnRetrace empties the old sweep when the new
	/// one starts, and SweepLeadingBreakCount slots ahead of the write position are left empty.
	/// </summary>
	public class PlotChannelSweepInterval : PlotChannelBase
	{
		int pos;
		bool wrapped;
		public double SweepXStart { get; set; }
		public double SweepXInterval { get; set; } = 1;
		public int SweepCount { get; set; } = 100;
		public int SweepLeadingBreakCount { get; set; }
		public bool SweepYDefaultNull { get; set; }
		public bool ClearOnRetrace { get; set; }
		public PlotPen RetraceLine { get; } = new PlotPen();

		double Empty => SweepYDefaultNull ? double.NaN : 0;

		public int Add(double y)
		{
			int k;
			lock (sync)
			{
				int n = SweepCount;
				if (n <= 0) return -1;
				if (xs.Count != n || first != 0)
				{
					xs.Clear(); ys.Clear(); first = 0; pos = 0; wrapped = false;
					for (int i = 0; i < n; i++) { xs.Add(SweepXStart + i * SweepXInterval); ys.Add(Empty); }
				}
				if (pos == 0 && wrapped && ClearOnRetrace)
					for (int i = 0; i < n; i++) ys[i] = Empty;
				ys[k = pos] = y;
				for (int b = 1; b <= SweepLeadingBreakCount && b < n; b++) ys[(pos + b) % n] = double.NaN;
				if (++pos == n) { pos = 0; wrapped = true; }
			}
			Changed();
			return k;
		}

		public override void Clear()
		{
			lock (sync) { pos = 0; wrapped = false; }
			base.Clear();
		}
	}

	/// <summary>Gives Channels[i] as a given channel type (Channels.Trace[i], Channels.SweepInterval[i]).</summary>
	public class PlotChannelAccessor<T> where T : PlotChannelBase
	{
		readonly PlotChannelCollection owner;
		internal PlotChannelAccessor(PlotChannelCollection owner) { this.owner = owner; }
		public T this[int index] => (T)owner[index];
	}

	public class PlotChannelCollection : PlotCollection<PlotChannelBase>
	{
		internal PlotChannelCollection(Plot plot) : base(plot)
		{
			Trace = new PlotChannelAccessor<PlotChannelTrace>(this);
			SweepInterval = new PlotChannelAccessor<PlotChannelSweepInterval>(this);
		}
		/// <summary>The channel with this Name, or null.</summary>
		public PlotChannelBase this[string name]
		{
			get { foreach (PlotChannelBase c in ToArray()) if (c.Name == name) return c; return null; }
		}
		public PlotChannelAccessor<PlotChannelTrace> Trace { get; }
		public PlotChannelAccessor<PlotChannelSweepInterval> SweepInterval { get; }
	}
}
