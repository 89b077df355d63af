// A small working stand-in for the plotting library Iocomp, written from its callers in 006_VScope.
// The toolbar adapter (zoom, mouse modes, copy, print) and the toolbar and buttons that drive it.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using Iocomp.Classes;
using Iocomp.Instrumentation.Plotting;
using Iocomp.Types;

namespace Iocomp.Classes
{
	internal enum PlotMouseMode { Select, ZoomBox, DataCursor }

	public class PlotToolBarAdapter
	{
		readonly Plot plot;
		internal PlotToolBarAdapter(Plot plot) { this.plot = plot; }
		internal PlotMouseMode Mode { get; private set; }
		/// <summary>Raised when the mouse mode changes.</summary>
		internal event EventHandler Changed;

		void SetMode(PlotMouseMode mode)
		{
			Mode = mode;
			Changed?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>Enters data-cursor mode showing the cursors, or leaves it hiding them.</summary>
		public void DoButtonClickDataCursor()
		{
			bool on = Mode != PlotMouseMode.DataCursor;
			foreach (PlotDataCursorBase c in plot.DataCursors) c.Visible = on;
			SetMode(on ? PlotMouseMode.DataCursor : PlotMouseMode.Select);
		}

		/// <summary>Enters or leaves zoom-box mode (a mouse-drawn rectangle sets the axis ranges).</summary>
		public void DoButtonClickZoomBox() { SetMode(Mode == PlotMouseMode.ZoomBox ? PlotMouseMode.Select : PlotMouseMode.ZoomBox); }
		internal void DoButtonClickSelect() { if (Mode == PlotMouseMode.DataCursor) DoButtonClickDataCursor(); else SetMode(PlotMouseMode.Select); }
		public void DoButtonClickZoomIn() { Zoom(0.5); }
		public void DoButtonClickZoomOut() { Zoom(2); }

		void Zoom(double factor)
		{
			foreach (PlotAxis a in plot.XAxes) a.Zoom(factor);
			foreach (PlotAxis a in plot.YAxes) a.Zoom(factor);
		}

		/// <summary>
		/// Puts a Bitmap of the whole plot on the clipboard, as DataFormats.Bitmap and also under the
		/// type's name: Mono's X11 clipboard drops DataFormats.Bitmap, GetData(typeof(Bitmap)) works there.
		/// </summary>
		public void DoButtonClickCopyPicture()
		{
			Bitmap b = plot.ToBitmap();
			DataObject d = new DataObject();
			d.SetData(DataFormats.Bitmap, false, b);
			d.SetData(typeof(Bitmap).FullName, false, b);
			Clipboard.SetDataObject(d, true);
		}

		/// <summary>Puts the channels' points on the clipboard as text: a "Name(X) Name(Y)" column pair per channel.</summary>
		public void DoButtonClickCopyData()
		{
			PlotChannelBase[] chs = plot.Channels.ToArray();
			double[][,] pts = new double[chs.Length][,];
			StringBuilder sb = new StringBuilder();
			int rows = 0;
			for (int j = 0; j < chs.Length; j++)
			{
				PlotChannelBase c = chs[j];
				lock (c.sync)
				{
					pts[j] = new double[c.Count, 2];
					for (int i = 0; i < c.Count; i++) { pts[j][i, 0] = c.X(i); pts[j][i, 1] = c.Y(i); }
				}
				rows = Math.Max(rows, c.Count);
				sb.Append(j > 0 ? "\t" : "").Append(c.Name).Append("(X)\t").Append(c.Name).Append("(Y)");
			}
			sb.Append("\r\n");
			for (int i = 0; i < rows; i++)
			{
				for (int j = 0; j < chs.Length; j++)
				{
					if (j > 0) sb.Append('\t');
					if (i < pts[j].GetLength(0) && !double.IsNaN(pts[j][i, 1])) sb.Append(pts[j][i, 0]).Append('\t').Append(pts[j][i, 1]);
					else sb.Append('\t');
				}
				sb.Append("\r\n");
			}
			Clipboard.SetDataObject(sb.ToString(), true);
		}

		/// <summary>Prints on the default printer; with no printer installed nothing happens (the caller has no catch).</summary>
		public void DoButtonClickPrint() { if (new PrinterSettings().IsValid) MakeDocument().Print(); }

		/// <summary>Shows the print preview; with no printer installed it throws InvalidPrinterException instead.</summary>
		public void DoButtonClickPrintPreview()
		{
			if (PrinterSettings.InstalledPrinters.Count == 0) throw new InvalidPrinterException(new PrinterSettings());
			using (PrintPreviewDialog d = new PrintPreviewDialog { Document = MakeDocument() }) d.ShowDialog();
		}

		/// <summary>One page: the plot's picture scaled into the margins, keeping its shape.</summary>
		PrintDocument MakeDocument()
		{
			Bitmap b = plot.ToBitmap();
			PrintDocument doc = new PrintDocument();
			doc.PrintPage += (s, e) =>
			{
				Rectangle m = e.MarginBounds;
				float k = Math.Min((float)m.Width / b.Width, (float)m.Height / b.Height);
				e.Graphics.DrawImage(b, m.Left, m.Top, b.Width * k, b.Height * k);
				e.HasMorePages = false;
			};
			doc.EndPrint += (s, e) => b.Dispose();
			return doc;
		}

		internal void Do(PlotToolBarCommandStyle command)
		{
			switch (command)
			{
				case PlotToolBarCommandStyle.Select: DoButtonClickSelect(); break;
				case PlotToolBarCommandStyle.ZoomBox: DoButtonClickZoomBox(); break;
				case PlotToolBarCommandStyle.DataCursor: DoButtonClickDataCursor(); break;
				case PlotToolBarCommandStyle.ZoomIn: DoButtonClickZoomIn(); break;
				case PlotToolBarCommandStyle.ZoomOut: DoButtonClickZoomOut(); break;
				case PlotToolBarCommandStyle.CopyPicture: DoButtonClickCopyPicture(); break;
				case PlotToolBarCommandStyle.CopyData: DoButtonClickCopyData(); break;
				case PlotToolBarCommandStyle.Print: DoButtonClickPrint(); break;
				case PlotToolBarCommandStyle.PrintPreview: DoButtonClickPrintPreview(); break;
			}
		}
	}

	/// <summary>A toolbar button that runs its Command on the plot of its PlotToolBarStandard.</summary>
	public class PlotToolBarButton : ToolBarButton
	{
		public PlotToolBarCommandStyle Command { get; set; }
	}
}

namespace Iocomp.Instrumentation.Plotting
{
	/// <summary>
	/// A ToolBar for a Plot: a click on a PlotToolBarButton runs its Command, and the Select,
	/// ZoomBox and DataCursor buttons show as pushed while the plot is in that mouse mode.
	/// </summary>
	public class PlotToolBarStandard : ToolBar
	{
		Plot plot;
		public Plot Plot
		{
			get => plot;
			set
			{
				if (plot != null) plot.ToolBarAdapter.Changed -= AdapterChanged;
				plot = value;
				if (plot != null) plot.ToolBarAdapter.Changed += AdapterChanged;
				AdapterChanged(this, EventArgs.Empty);
			}
		}

		void AdapterChanged(object sender, EventArgs e)
		{
			PlotMouseMode mode = plot == null ? PlotMouseMode.Select : plot.ToolBarAdapter.Mode;
			foreach (ToolBarButton b in Buttons)
			{
				PlotToolBarButton pb = b as PlotToolBarButton;
				if (pb == null) continue;
				switch (pb.Command)
				{
					case PlotToolBarCommandStyle.Select: pb.Pushed = mode == PlotMouseMode.Select; break;
					case PlotToolBarCommandStyle.ZoomBox: pb.Pushed = mode == PlotMouseMode.ZoomBox; break;
					case PlotToolBarCommandStyle.DataCursor: pb.Pushed = mode == PlotMouseMode.DataCursor; break;
				}
			}
		}

		protected override void OnButtonClick(ToolBarButtonClickEventArgs e)
		{
			PlotToolBarButton pb = e.Button as PlotToolBarButton;
			if (plot != null && pb != null) plot.ToolBarAdapter.Do(pb.Command);
			base.OnButtonClick(e);
		}
	}
}
