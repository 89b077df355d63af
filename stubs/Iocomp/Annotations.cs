// A small working stand-in for the plotting library Iocomp, written from its callers in 006_VScope.
// Annotations in axis units: a line between two points, a text and a rectangle (centre X, Y and
// size Width, Height).
using System;
using System.Drawing;

namespace Iocomp.Classes
{
	public abstract class PlotAnnotationBase : PlotObject
	{
		double x, y, width, height;
		public virtual double X { get => x; set { x = value; Changed(); } }
		public virtual double Y { get => y; set { y = value; Changed(); } }
		public virtual double Width { get => width; set { width = value; Changed(); } }
		public virtual double Height { get => height; set { height = value; Changed(); } }
		internal abstract void Draw(Graphics g, PlotMapping m, Font font);

		internal RectangleF Box(PlotMapping m)
		{
			float x0 = m.Px(X - Width / 2), x1 = m.Px(X + Width / 2), y0 = m.Py(Y + Height / 2), y1 = m.Py(Y - Height / 2);
			return RectangleF.FromLTRB(Math.Min(x0, x1), Math.Min(y0, y1), Math.Max(x0, x1), Math.Max(y0, y1));
		}
	}

	/// <summary>X, Y are the midpoint of the two points and Width, Height their differences (may be negative).</summary>
	public class PlotAnnotationLine : PlotAnnotationBase
	{
		double p1x, p1y, p2x, p2y;
		public PlotAnnotationLine() { Pen = new PlotPen { Color = Color.Yellow, owner = this }; }
		public PlotPen Pen { get; }
		public double Point1X { get => p1x; set { p1x = value; Changed(); } }
		public double Point1Y { get => p1y; set { p1y = value; Changed(); } }
		public double Point2X { get => p2x; set { p2x = value; Changed(); } }
		public double Point2Y { get => p2y; set { p2y = value; Changed(); } }
		public override double X { get => (p1x + p2x) / 2; set => SetX(value, Width); }
		public override double Y { get => (p1y + p2y) / 2; set => SetY(value, Height); }
		public override double Width { get => p2x - p1x; set => SetX(X, value); }
		public override double Height { get => p2y - p1y; set => SetY(Y, value); }
		void SetX(double centre, double w) { p1x = centre - w / 2; Point2X = centre + w / 2; }
		void SetY(double centre, double h) { p1y = centre - h / 2; Point2Y = centre + h / 2; }

		internal override void Draw(Graphics g, PlotMapping m, Font font)
		{
			using (Pen p = Pen.Make(Pen.Color)) g.DrawLine(p, m.Px(p1x), m.Py(p1y), m.Px(p2x), m.Py(p2y));
		}
	}

	public class PlotAnnotationText : PlotAnnotationBase
	{
		string text = "";
		public string Text { get => text; set { text = value; Changed(); } }
		public Color ForeColor { get; set; } = Color.Black;
		public bool FixedSize { get; set; }

		internal override void Draw(Graphics g, PlotMapping m, Font font)
		{
			using (Brush b = new SolidBrush(ForeColor))
			using (StringFormat f = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
				g.DrawString(text, font, b, m.Px(X), m.Py(Y), f);
		}
	}

	public class PlotAnnotationRectangle : PlotAnnotationBase
	{
		public PlotFill Fill { get; } = new PlotFill();

		internal override void Draw(Graphics g, PlotMapping m, Font font)
		{
			RectangleF r = Box(m);
			if (Fill.Visible) using (Brush b = new SolidBrush(Fill.Brush.SolidColor)) g.FillRectangle(b, r);
			using (Pen p = Fill.Pen.Make(Fill.Pen.Color)) g.DrawRectangle(p, r.X, r.Y, r.Width, r.Height);
		}
	}

	/// <summary>Maps axis values to pixels inside the data rectangle D.</summary>
	internal sealed class PlotMapping
	{
		internal Rectangle D;
		internal double XMin, XSpan, YMin, YSpan;
		internal bool Valid => XSpan > 0 && YSpan > 0 && !double.IsInfinity(XSpan + YSpan + XMin + YMin);
		internal float Px(double v) { return Clamp(D.Left + (v - XMin) / XSpan * D.Width); }
		internal float Py(double v) { return Clamp(D.Bottom - (v - YMin) / YSpan * D.Height); }
		internal double ValueX(float px) { return XMin + (px - D.Left) * XSpan / D.Width; }
		internal double ValueY(float py) { return YMin + (D.Bottom - py) * YSpan / D.Height; }
		static float Clamp(double p) { return (float)(double.IsNaN(p) || p < -1e5 ? -1e5 : p > 1e5 ? 1e5 : p); }
	}
}
