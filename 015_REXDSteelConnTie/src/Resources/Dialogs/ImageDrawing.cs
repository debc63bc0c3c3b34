using System;
using System.Drawing;
using System.Windows.Forms;

namespace REX.DSteelConnTie.Resources.Dialogs
{
	/// <summary>
	/// The sketch of the tie joint a page shows in its picture box: the geometry page draws the two
	/// bars joined through the end plates with the stiffeners, the connectors and plates pages draw
	/// the end plate in front view with the bar's section, the stiffeners and the bolt pattern.
	/// The sketch follows Params (section kind, bolt arrangement, stiffener type), not to scale.
	/// </summary>
	internal class ImageDrawing
	{
		public enum TabType { Geometry, Connectors, Plates }

		public class Parameters
		{
			public enum Calc_Code { Code_EC32, Code_PN90 }

			public enum TYPE_SECTION { TYPE_O, TYPE_R }

			public Calc_Code CalcCode = Calc_Code.Code_EC32;
			public TYPE_SECTION TypeSec = TYPE_SECTION.TYPE_R;
			public Data.BoltsParams.ArrangementType boltsArrangement = Data.BoltsParams.ArrangementType.Rectangular;
			public Data.StiffenersParams.Type stiffenersType = Data.StiffenersParams.Type.No;
			public bool SameMaterials;
		}

		private static readonly Parameters SharedParams = new Parameters();

		private readonly PictureBox m_PictureBox;
		private readonly TabType m_Tab;

		public ImageDrawing(PictureBox pictureBox, TabType tab)
		{
			m_PictureBox = pictureBox;
			m_Tab = tab;
		}

		/// <summary>
		/// One set for all the pages' sketches: a page changes it (the geometry page the section and
		/// the stiffeners, the bolts the arrangement) and tells the others, which read it.
		/// </summary>
		public Parameters Params
		{
			get { return SharedParams; }
		}

		/// <summary>
		/// Draws the sketch anew into the picture box's image.
		/// </summary>
		public void Draw()
		{
			int width = Math.Max(m_PictureBox.Width, 1);
			int height = Math.Max(m_PictureBox.Height, 1);
			Bitmap bitmap = new Bitmap(width, height);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.Clear(Color.White);
				if (m_Tab == TabType.Geometry)
					DrawSide(g, width, height);
				else
					DrawFront(g, width, height);
			}

			Image old = m_PictureBox.Image;
			m_PictureBox.Image = bitmap;
			if (old != null)
				old.Dispose();
		}

		/// <summary>
		/// Draws again only while the picture box is shown.
		/// </summary>
		public void ReDraw()
		{
			if (m_PictureBox.Visible)
				Draw();
		}

		/// <summary>Side view: the two bars meeting at the plates, with stiffeners on both sides.</summary>
		private void DrawSide(Graphics g, int width, int height)
		{
			int cx = width / 2, cy = height / 2;
			int barH = height / 3, plateH = height * 2 / 3, plateT = Math.Max(width / 40, 2);
			Pen pen = Pens.Black;

			g.DrawRectangle(pen, width / 10, cy - barH / 2, cx - plateT - width / 10, barH);
			g.DrawRectangle(pen, cx + plateT, cy - barH / 2, width * 9 / 10 - cx - plateT, barH);
			g.FillRectangle(Brushes.Gray, cx - plateT, cy - plateH / 2, plateT, plateH);
			g.FillRectangle(Brushes.DarkGray, cx, cy - plateH / 2, plateT, plateH);

			if (Params.stiffenersType != Data.StiffenersParams.Type.No)
			{
				int len = width / 8;
				foreach (int side in new[] { -1, 1 })
				{
					int x = side < 0 ? cx - plateT : cx + plateT;
					g.DrawLine(pen, x, cy - plateH / 2, x + side * len, cy - barH / 2);
					g.DrawLine(pen, x, cy + plateH / 2, x + side * len, cy + barH / 2);
				}
			}
		}

		/// <summary>Front view of the end plate: the section, the stiffeners and the bolts.</summary>
		private void DrawFront(Graphics g, int width, int height)
		{
			int cx = width / 2, cy = height / 2;
			int size = Math.Min(width, height) * 4 / 5;
			int sec = size / 2;
			Rectangle plate = new Rectangle(cx - size / 2, cy - size / 2, size, size);
			Rectangle section = new Rectangle(cx - sec / 2, cy - sec / 2, sec, sec);
			Pen pen = Pens.Black;

			bool circle = Params.boltsArrangement == Data.BoltsParams.ArrangementType.Staggered
				|| Params.boltsArrangement == Data.BoltsParams.ArrangementType.Circular;
			if (circle)
				g.DrawEllipse(pen, plate);
			else
				g.DrawRectangle(pen, plate);

			if (Params.TypeSec == Parameters.TYPE_SECTION.TYPE_O)
				g.DrawEllipse(pen, section);
			else
				g.DrawRectangle(pen, section);

			DrawStiffeners(g, plate, section);
			if (m_Tab == TabType.Connectors)
				DrawBolts(g, plate, section, circle);
		}

		private void DrawStiffeners(Graphics g, Rectangle plate, Rectangle section)
		{
			Pen pen = new Pen(Color.Blue, 2);
			int cx = plate.X + plate.Width / 2, cy = plate.Y + plate.Height / 2;
			switch (Params.stiffenersType)
			{
				case Data.StiffenersParams.Type.Vertical:
					g.DrawLine(pen, cx, plate.Top, cx, section.Top);
					g.DrawLine(pen, cx, section.Bottom, cx, plate.Bottom);
					break;
				case Data.StiffenersParams.Type.Horizontal:
					g.DrawLine(pen, plate.Left, cy, section.Left, cy);
					g.DrawLine(pen, section.Right, cy, plate.Right, cy);
					break;
				case Data.StiffenersParams.Type.VerticalAndHorizontal:
					g.DrawLine(pen, cx, plate.Top, cx, section.Top);
					g.DrawLine(pen, cx, section.Bottom, cx, plate.Bottom);
					g.DrawLine(pen, plate.Left, cy, section.Left, cy);
					g.DrawLine(pen, section.Right, cy, plate.Right, cy);
					break;
				case Data.StiffenersParams.Type.Radial:
				case Data.StiffenersParams.Type.Radial2Bolts:
					for (int i = 0; i < 4; i++)
					{
						double a = Math.PI / 4 + i * Math.PI / 2;
						g.DrawLine(pen, cx + (float)(Math.Cos(a) * section.Width / 2), cy + (float)(Math.Sin(a) * section.Height / 2),
							cx + (float)(Math.Cos(a) * plate.Width / 2), cy + (float)(Math.Sin(a) * plate.Height / 2));
					}
					break;
			}
			pen.Dispose();
		}

		private void DrawBolts(Graphics g, Rectangle plate, Rectangle section, bool circle)
		{
			int d = Math.Max(plate.Width / 16, 3);
			int cx = plate.X + plate.Width / 2, cy = plate.Y + plate.Height / 2;
			if (circle)
			{
				int r = (plate.Width + section.Width) / 4;
				for (int i = 0; i < 8; i++)
				{
					double a = i * Math.PI / 4;
					g.FillEllipse(Brushes.Red, cx + (float)(Math.Cos(a) * r) - d / 2, cy + (float)(Math.Sin(a) * r) - d / 2, d, d);
				}
				return;
			}

			int off = (plate.Width - section.Width) / 4;
			int[] xs = { plate.Left + off, plate.Right - off };
			int[] ys = { plate.Top + off, plate.Bottom - off };
			if (Params.boltsArrangement == Data.BoltsParams.ArrangementType.Edge)
			{
				// Edge: a row of bolts along each side of the section.
				foreach (int x in new[] { section.Left, cx, section.Right })
					foreach (int y in ys)
						g.FillEllipse(Brushes.Red, x - d / 2, y - d / 2, d, d);
				foreach (int y in new[] { cy })
					foreach (int x in xs)
						g.FillEllipse(Brushes.Red, x - d / 2, y - d / 2, d, d);
				return;
			}

			foreach (int x in xs)
				foreach (int y in ys)
					g.FillEllipse(Brushes.Red, x - d / 2, y - d / 2, d, d);
		}
	}
}
