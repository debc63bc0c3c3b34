/*
 * Keeps a list of items to draw in model coordinates: the section outline, bars as filled circles,
 * stirrups as polylines, and texts. Each item that is added widens BoundingBox. Painting maps
 * every point through Scale and ToScreen, which put the box's centre at the control's centre and
 * fit the box to 90% of the control. A click picks the nearest point of a selectable item, selects
 * that item's source object, and raises SelectedItemChanged. The selected item is then drawn with
 * a ColorSelected pen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using REX.Common.Geometry;

namespace REX.Common.Reinforcement
{
	/// <summary>
	/// A view of a reinforced section: the outline, bars, stirrups and texts are drawn in model
	/// coordinates and fitted to the control; clicking a selectable stirrup selects it.
	/// </summary>
	public class REXReinfSectionViewer : UserControl
	{
		public delegate void EventSelectedItemChanged(object sender, object item);

		/// <summary>
		/// Raised only by a click that hits an item, not by SetSelectedElement.
		/// </summary>
		public event EventSelectedItemChanged SelectedItemChanged;

		/// <summary>
		/// Whether the view may be moved or zoomed by the user.
		/// </summary>
		public class ViewerOptions
		{
			public bool TransFreeze;
			public bool ZoomFreeze;
		}

		/// <summary>
		/// The smallest box holding everything drawn.
		/// </summary>
		public class Box
		{
			public REXxyz Min = new REXxyz();
			public REXxyz Max = new REXxyz();
		}

		private class Item
		{
			public List<REXxyz> Points = new List<REXxyz>();
			public Pen Pen;
			public Brush Fill;
			public Brush Brush;
			public bool Closed;
			public bool Selectable;
			public object Source;
			public string Text;
			public double TextSize;
			public string FontName;
			public FontStyle Style;
			public double Radius;
		}

		/// <summary>
		/// List order is paint order, so later items are drawn over earlier ones.
		/// </summary>
		private readonly List<Item> m_Items = new List<Item>();
		/// <summary>
		/// Compared by reference with each item's Source when painting.
		/// </summary>
		private object m_Selected;

		public REXReinfSectionViewer()
		{
			Viewer = new ViewerOptions();
			BoundingBox = new Box();
			DoubleBuffered = true;
			BackColor = Color.White;
			ColorHovered = Color.Orange;
			ColorSelected = Color.Red;
		}

		public ViewerOptions Viewer { get; private set; }
		public Color ColorHovered { get; set; }
		public Color ColorSelected { get; set; }
		public Box BoundingBox { get; private set; }
		public object SelectedElement { get { return m_Selected; } }

		public void Clear()
		{
			m_Items.Clear();
			m_Selected = null;
			BoundingBox = new Box();
			Invalidate();
		}

		public void DrawStirrup(RnfStirrup stirrup, Brush brush, bool selectable, bool closed)
		{
			Item it = new Item { Brush = brush, Pen = new Pen(brush, 2), Closed = closed, Selectable = selectable, Source = stirrup };
			// The stirrup's points are flat x, y, z triples, so each vertex takes three values.
			int n = stirrup.dblPoints.Length / 3;
			for (int i = 0; i < n; i++)
				it.Points.Add(new REXxyz(REXGeometry.GetXYZ(stirrup.dblPoints, i)));
			Add(it);
		}

		public void DrawBar(RnfBar bar, Brush brush, bool selectable)
		{
			Item it = new Item { Brush = brush, Fill = brush, Selectable = selectable, Source = bar, Radius = bar.dblDiam / 2 };
			// A bar is drawn as a circle, so only its first point is used: its centre.
			it.Points.Add(new REXxyz(REXGeometry.GetXYZ(bar.dblPoints, 0)));
			Add(it);
		}

		public void DrawSection(List<REXxyz> points, Pen pen, Brush fill)
		{
			Item it = new Item { Pen = pen, Fill = fill, Closed = true };
			it.Points.AddRange(points);
			// Inserted at the front so the filled outline is painted under the bars and stirrups.
			m_Items.Insert(0, it);
			Grow(it);
		}

		public void DrawText(string text, REXxyz position, double size, string fontName, Brush brush, FontStyle style)
		{
			Item it = new Item { Text = text, TextSize = size, FontName = fontName, Brush = brush, Style = style };
			it.Points.Add(new REXxyz(position));
			Add(it);
		}

		public void ZoomAll()
		{
			Invalidate();
		}

		public void SetSelectedElement(object element)
		{
			m_Selected = element;
			Invalidate();
		}

		private void Add(Item it)
		{
			m_Items.Add(it);
			Grow(it);
		}

		private void Grow(Item it)
		{
			// A box whose x and y bounds are all zero counts as empty, so the first point replaces
			// it instead of stretching it to the origin.
			bool first = m_Items.Count == 1 || (BoundingBox.Min.x == 0 && BoundingBox.Max.x == 0 && BoundingBox.Min.y == 0 && BoundingBox.Max.y == 0);
			foreach (REXxyz p in it.Points)
			{
				// A bar's radius widens the box: a bar at x 0.1 with diameter 0.02 spans x 0.09 to
				// 0.11.
				double r = it.Radius;
				if (first)
				{
					BoundingBox.Min = new REXxyz(p.x - r, p.y - r, 0);
					BoundingBox.Max = new REXxyz(p.x + r, p.y + r, 0);
					first = false;
					continue;
				}
				// The box grows only in x and y; z is ignored.
				BoundingBox.Min.x = System.Math.Min(BoundingBox.Min.x, p.x - r);
				BoundingBox.Min.y = System.Math.Min(BoundingBox.Min.y, p.y - r);
				BoundingBox.Max.x = System.Math.Max(BoundingBox.Max.x, p.x + r);
				BoundingBox.Max.y = System.Math.Max(BoundingBox.Max.y, p.y + r);
			}
		}

		private double Scale
		{
			get
			{
				double w = BoundingBox.Max.x - BoundingBox.Min.x, h = BoundingBox.Max.y - BoundingBox.Min.y;
				if (w <= 0 || h <= 0)
					return 1;
				// Pixels per model unit: for a box 0.4 wide and 0.6 high in a 300×300 control,
				// min(750, 500) × 0.9 = 450.
				return 0.9 * System.Math.Min(Width / w, Height / h);
			}
		}

		private PointF ToScreen(REXxyz p)
		{
			double s = Scale;
			double cx = (BoundingBox.Min.x + BoundingBox.Max.x) / 2, cy = (BoundingBox.Min.y + BoundingBox.Max.y) / 2;
			// Y is flipped because screen y grows downward.
			return new PointF((float)(Width / 2.0 + (p.x - cx) * s), (float)(Height / 2.0 - (p.y - cy) * s));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			foreach (Item it in m_Items)
			{
				if (it.Text != null)
				{
					// The text size is in model units, scaled with the view, with a floor of 1
					// pixel.
					float size = System.Math.Max(1f, (float)(it.TextSize * Scale));
					using (Font font = new Font(it.FontName, size, it.Style, GraphicsUnit.Pixel))
						e.Graphics.DrawString(it.Text, font, it.Brush, ToScreen(it.Points[0]));
					continue;
				}
				if (it.Radius > 0)
				{
					PointF c = ToScreen(it.Points[0]);
					// A floor of 2 pixels keeps thin bars visible when zoomed out.
					float r = System.Math.Max(2f, (float)(it.Radius * Scale));
					e.Graphics.FillEllipse(it.Fill, c.X - r, c.Y - r, 2 * r, 2 * r);
					continue;
				}
				// Polylines need at least two points to be drawn.
				if (it.Points.Count < 2)
					continue;
				PointF[] pts = it.Points.ConvertAll(ToScreen).ToArray();
				if (it.Closed)
				{
					if (it.Fill != null)
						e.Graphics.FillPolygon(it.Fill, pts);
					// The null check stops items without a Source, such as the outline, from being
					// highlighted when nothing is selected.
					e.Graphics.DrawPolygon(it.Source == m_Selected && m_Selected != null ? new Pen(ColorSelected, 2) : it.Pen, pts);
				}
				else
					e.Graphics.DrawLines(it.Source == m_Selected && m_Selected != null ? new Pen(ColorSelected, 2) : it.Pen, pts);
			}
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			Item best = null;
			// The hit radius in pixels. Only vertices are tested, not the segments between them,
			// and the strict comparison keeps the earlier item on a tie.
			double bestDist = 8;
			foreach (Item it in m_Items)
			{
				if (!it.Selectable)
					continue;
				foreach (REXxyz p in it.Points)
				{
					PointF s = ToScreen(p);
					double d = System.Math.Sqrt((s.X - e.X) * (s.X - e.X) + (s.Y - e.Y) * (s.Y - e.Y));
					if (d < bestDist)
					{
						bestDist = d;
						best = it;
					}
				}
			}
			if (best != null)
			{
				// Selects the item's source object, which is the same object the caller passed to
				// DrawStirrup or DrawBar.
				SetSelectedElement(best.Source);
				if (SelectedItemChanged != null)
					SelectedItemChanged(this, best.Source);
			}
		}
	}
}
