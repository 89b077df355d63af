// A small working stand-in for the plotting library Iocomp, written from its callers in 006_VScope.
// Axes: the range (Min, Span, Max), its change event, fitting to the data, and the display parts
// the plot draws with.
using System;
using System.Drawing;
using Iocomp.Delegates;

namespace Iocomp.Classes
{
	public abstract class PlotAxis : PlotObject
	{
		double min, span = 10;

		protected PlotAxis()
		{
			ScaleRange = new PlotScaleRange();
			Tracking = new PlotAxisTracking(this);
			ScaleDisplay = new PlotScaleDisplay { owner = this };
			Title = new PlotAxisTitle { owner = this };
			GridLines = new PlotGridLines(this);
		}

		internal abstract bool IsX { get; }
		Color color = Color.White;
		public Color Color { get => color; set { color = value; Changed(); } }
		public PlotScaleRange ScaleRange { get; }
		public PlotAxisTracking Tracking { get; }
		public PlotScaleDisplay ScaleDisplay { get; }
		public PlotAxisTitle Title { get; }
		public PlotGridLines GridLines { get; }
		public override string TitleText { get => Title.Text; set => Title.Text = value; }

		public double Min { get => min; set => SetRange(value, span); }
		public double Span { get => span; set => SetRange(min, value); }
		public double Max => min + span;
		/// <summary>The value at a fraction 0..1 of the axis.</summary>
		public double PercentToValue(double percent) { return min + percent * span; }
		/// <summary>The axis's extent on the plot in pixels.</summary>
		public Rectangle Bounds => plot == null ? Rectangle.Empty : plot.AxisBounds(this);

		/// <summary>Sets both, then raises ScaleRange.PropertyChanged for "Min" and "Span" if they changed.</summary>
		internal void SetRange(double newMin, double newSpan)
		{
			if (ScaleRange.LimitSpanLowerEnabled && !(newSpan >= ScaleRange.LimitSpanLowerValue)) newSpan = ScaleRange.LimitSpanLowerValue;
			bool minChanged = !min.Equals(newMin), spanChanged = !span.Equals(newSpan);
			min = newMin;
			span = newSpan;
			if (minChanged) ScaleRange.Raise("Min");
			if (spanChanged) ScaleRange.Raise("Span");
			if (minChanged || spanChanged) Changed();
		}

		/// <summary>Scales the span by factor about the centre.</summary>
		internal void Zoom(double factor)
		{
			SetRange(min + span * (1 - factor) / 2, span * factor);
		}

		/// <summary>Fits the range to the data of all channels (Y: only points inside the X range if inView).</summary>
		internal void Fit(bool inView)
		{
			if (plot == null) return;
			double lo = double.PositiveInfinity, hi = double.NegativeInfinity;
			PlotAxis window = inView && !IsX && plot.XAxes.Count > 0 ? plot.XAxes[0] : null;
			foreach (PlotChannelBase c in plot.Channels) c.Extent(IsX, window, ref lo, ref hi);
			if (lo > hi) return;
			if (hi - lo > 0) SetRange(lo, hi - lo);
			else SetRange(lo - 0.5, 1);
		}
	}

	public class PlotXAxis : PlotAxis { internal override bool IsX => true; }
	public class PlotYAxis : PlotAxis { internal override bool IsX => false; }

	public class PlotScaleRange
	{
		public event PropertyChangeEventHandler PropertyChanged;
		/// <summary>With LimitSpanLowerEnabled, the span is never set below this.</summary>
		public double LimitSpanLowerValue { get; set; }
		public bool LimitSpanLowerEnabled { get; set; }
		internal void Raise(string name) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name)); }
	}

	public class PlotAxisTracking
	{
		readonly PlotAxis axis;
		internal PlotAxisTracking(PlotAxis axis) { this.axis = axis; }
		public void ZoomToFitAll() { axis.Fit(false); }
		public void ZoomToFitInView() { axis.Fit(true); }
	}

	public class PlotGridLines : PlotPart
	{
		Color color = Color.Gray;
		internal PlotGridLines(PlotObject owner)
		{
			this.owner = owner;
			Major = new PlotPen { Style = Iocomp.Types.PlotPenStyle.Dot, owner = owner };
			Minor = new PlotPen { Style = Iocomp.Types.PlotPenStyle.Dot, Visible = false, owner = owner };
		}
		public Color Color { get => color; set => Set(ref color, value); }
		public PlotPen Major { get; }
		public PlotPen Minor { get; }
	}

	public class PlotScaleGenerator
	{
		public int MajorCount { get; set; } = 5;
		public int MinorCount { get; set; } = 1;
	}

	public class PlotTextFormatting
	{
		public int Precision { get; set; } = 7;
		public Iocomp.Types.PrecisionStyle PrecisionStyle { get; set; }
	}

	public class PlotScaleTick { public int TextMargin { get; set; } }

	public class PlotScaleDisplay : PlotPart
	{
		bool visible = true;
		public bool Visible { get => visible; set => Set(ref visible, value); }
		public PlotScaleGenerator GeneratorAuto { get; } = new PlotScaleGenerator();
		public PlotScaleGenerator GeneratorFixed { get; } = new PlotScaleGenerator();
		public PlotTextFormatting TextFormatting { get; } = new PlotTextFormatting();
		public PlotScaleTick TickMajor { get; } = new PlotScaleTick();
		public bool LineInnerVisible { get; set; }
		public int Margin { get; set; }
		public bool TextWidthMinAuto { get; set; }
	}

	public class PlotTextAlignment { public double Margin { get; set; } }

	public class PlotTextLayout
	{
		public PlotTextAlignment AlignmentHorizontal { get; } = new PlotTextAlignment();
		public PlotTextAlignment AlignmentVertical { get; } = new PlotTextAlignment();
	}

	public class PlotAxisTitle : PlotPart
	{
		string text = "";
		bool visible = true;
		public string Text { get => text; set => Set(ref text, value); }
		public bool Visible { get => visible; set => Set(ref visible, value); }
		public double MarginSpacing { get; set; }
		public PlotTextLayout TextLayout { get; } = new PlotTextLayout();
	}
}
