// A small working stand-in for the plotting library Iocomp, written from its callers in 006_VScope.
// Enums, the change delegate and its event args, small shared parts, and the namespaces that the
// callers only import.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Iocomp.Instrumentation.Plotting;

namespace Iocomp.Types
{
	public enum PlotPenStyle { Solid, Dash, Dot, DashDot, DashDotDot }
	public enum PlotCopyToClipboardFormat { BITMAP }
	public enum PrecisionStyle { SIGFIG }
	/// <summary>What a PlotToolBarButton does when clicked on a PlotToolBarStandard.</summary>
	public enum PlotToolBarCommandStyle { None, Select, ZoomBox, DataCursor, ZoomIn, ZoomOut, CopyPicture, CopyData, Print, PrintPreview }
}

namespace Iocomp.Delegates
{
	public delegate void PropertyChangeEventHandler(object sender, Iocomp.Classes.PropertyChangedEventArgs e);
}

namespace Iocomp.Classes
{
	public class PropertyChangedEventArgs : EventArgs
	{
		public PropertyChangedEventArgs(string name) { Name = name; }
		public string Name { get; }
	}

	/// <summary>Base of everything a Plot holds in its collections.</summary>
	public abstract class PlotObject
	{
		internal Plot plot;
		bool visible = true;
		public string Name { get; set; } = "";
		public virtual string TitleText { get; set; } = "";
		public int Layer { get; set; }
		public int DockOrder { get; set; }
		public bool UserCanEdit { get; set; }
		public bool Visible { get => visible; set { visible = value; Changed(); } }
		internal void Changed() { if (plot != null) plot.Redraw(); }
	}

	/// <summary>An ordered list of plot objects; index order is Add/Insert order.</summary>
	public class PlotCollection<T> : IEnumerable where T : PlotObject
	{
		internal readonly List<T> list = new List<T>();
		readonly Plot plot;
		internal PlotCollection(Plot plot) { this.plot = plot; }
		public int Count { get { lock (list) return list.Count; } }
		public T this[int index] { get { lock (list) return list[index]; } }
		public int Add(T item) { int i; lock (list) { list.Add(item); i = list.Count - 1; } item.plot = plot; plot.Redraw(); return i; }
		public void Insert(int index, T item) { lock (list) list.Insert(index, item); item.plot = plot; plot.Redraw(); }
		public void Remove(T item) { lock (list) list.Remove(item); plot.Redraw(); }
		public void RemoveAt(int index) { lock (list) list.RemoveAt(index); plot.Redraw(); }
		public void Clear() { lock (list) list.Clear(); plot.Redraw(); }
		public IEnumerator GetEnumerator() { return ToArray().GetEnumerator(); }
		internal T[] ToArray() { lock (list) return list.ToArray(); }
	}

	/// <summary>A drawn part of a plot object; changing it redraws the owner's plot.</summary>
	public abstract class PlotPart
	{
		internal PlotObject owner;
		internal void Set<T>(ref T field, T value) { field = value; if (owner != null) owner.Changed(); }
	}

	public class PlotPen : PlotPart
	{
		Color color = Color.White;
		Iocomp.Types.PlotPenStyle style;
		int thickness = 1;
		bool visible = true;
		public Color Color { get => color; set => Set(ref color, value); }
		public Iocomp.Types.PlotPenStyle Style { get => style; set => Set(ref style, value); }
		public int Thickness { get => thickness; set => Set(ref thickness, value); }
		public bool Visible { get => visible; set => Set(ref visible, value); }
		internal Pen Make(Color color)
		{
			Pen p = new Pen(color, Math.Max(1, Thickness));
			switch (Style)
			{
				case Iocomp.Types.PlotPenStyle.Dash: p.DashStyle = DashStyle.Dash; break;
				case Iocomp.Types.PlotPenStyle.Dot: p.DashStyle = DashStyle.Dot; break;
				case Iocomp.Types.PlotPenStyle.DashDot: p.DashStyle = DashStyle.DashDot; break;
				case Iocomp.Types.PlotPenStyle.DashDotDot: p.DashStyle = DashStyle.DashDotDot; break;
			}
			return p;
		}
	}

	public class PlotBrush { public Color SolidColor { get; set; } = Color.LightYellow; }

	public class PlotFill
	{
		public PlotBrush Brush { get; } = new PlotBrush();
		public PlotPen Pen { get; } = new PlotPen { Color = Color.Black };
		public bool Visible { get; set; } = true;
	}
}
