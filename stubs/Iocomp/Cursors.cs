// A small working stand-in for the plotting library Iocomp, written from its callers in 006_VScope.
// Data cursors (positions as fractions 0..1 of the X axis), the data view and the plot label.
using System;
using System.Drawing;
using Iocomp.Delegates;

namespace Iocomp.Classes
{
	public class PlotDataCursorPointer
	{
		readonly PlotDataCursorBase owner;
		double position = 0.5;
		internal PlotDataCursorPointer(PlotDataCursorBase owner) { this.owner = owner; }
		public event PropertyChangeEventHandler PropertyChanged;
		/// <summary>Fraction 0..1 of the axis span; PropertyChanged is raised when it moves.</summary>
		public double Position
		{
			get => position;
			set
			{
				if (position.Equals(value)) return;
				position = value;
				owner.Changed();
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Position"));
			}
		}
	}

	public class PlotDataCursorBase : PlotObject
	{
		Color color = Color.Yellow;
		public PlotDataCursorBase()
		{
			Pointer1 = new PlotDataCursorPointer(this);
			Pointer2 = new PlotDataCursorPointer(this);
		}
		public Color Color { get => color; set { color = value; Changed(); } }
		/// <summary>The X position (Pointer1) and a Y position (Pointer2), as fractions of their axes.</summary>
		public PlotDataCursorPointer Pointer1 { get; }
		public PlotDataCursorPointer Pointer2 { get; }
		public PlotXAxis XAxis => plot != null && plot.XAxes.Count > 0 ? plot.XAxes[0] : null;
	}

	public class PlotDataCursorChannelBase : PlotDataCursorBase
	{
		string channelName = "";
		public string ChannelName { get => channelName; set { channelName = value; Changed(); } }
		/// <summary>The plot's channel named ChannelName, or null.</summary>
		public PlotChannelBase Channel => plot == null ? null : plot.Channels[channelName];
	}

	public class PlotDataCursorHint { public PlotFill Fill { get; } = new PlotFill(); }

	public class PlotDataCursorChannel : PlotDataCursorChannelBase
	{
		public bool ContextMenuEnabled { get; set; }
		public PlotDataCursorHint Hint { get; } = new PlotDataCursorHint();
	}

	/// <summary>The plotting area; the plot uses its whole client area less the axes as the one view.</summary>
	public class PlotDataView : PlotObject { }

	public class PlotLabel : PlotObject
	{
		string text = "";
		public string Text { get => text; set { text = value; Changed(); } }
	}

	/// <summary>Legends are not drawn; the collection only exists to be cleared.</summary>
	public class PlotLegend : PlotObject { }
}
