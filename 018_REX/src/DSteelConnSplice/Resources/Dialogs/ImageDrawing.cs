using System.Drawing;
using System.Windows.Forms;

namespace REX.DSteelConnSplice.Resources.Dialogs
{
	/// <summary>
	/// The sketch of the splice a page shows: the two bars with the gap between them, the cover
	/// plates that exist, bolts where a plate set is bolted and weld marks where it is welded; the
	/// parts of the page's own tab are drawn in colour. All the pages share one set of Params, so
	/// what one page chooses (plates, joints, "the same ..." options) shows on every sketch.
	/// </summary>
	internal class ImageDrawing
	{
		public enum TabType { Geometry, GeneralSettings, WebPlates, UpperFlangePlates, LowerFlangePlates, WebBolts, UpperPlateBolts, LowerPlateBolts, Welds }

		/// <summary>
		/// What the sketches show. PlatesExist is a mask of the *_PLATE_EXIST flags (UP/DOWN for a
		/// beam splice, RIGHT/LEFT for a column splice, the same bits: the joint types and checks test
		/// UP/DOWN for both); the joint arrays hold [0] the primary
		/// (right or lower) bar's joint and [1] the secondary (left or upper) bar's.
		/// </summary>
		public class Parameters
		{
			public enum JointType { Bolted, Welded }
			public enum Calc_Code { Code_EC32, Code_PN90 }
			public enum TYPE_SECTION { TYPE_I, TYPE_R }

			public const int WEB_PLATE_EXIST = 1;
			public const int EXTERNAL_UP_PLATE_EXIST = 2;
			public const int INTERNAL_UP_PLATE_EXIST = 4;
			public const int EXTERNAL_DOWN_PLATE_EXIST = 8;
			public const int INTERNAL_DOWN_PLATE_EXIST = 16;
			public const int EXTERNAL_RIGHT_PLATE_EXIST = EXTERNAL_UP_PLATE_EXIST;
			public const int INTERNAL_RIGHT_PLATE_EXIST = INTERNAL_UP_PLATE_EXIST;
			public const int EXTERNAL_LEFT_PLATE_EXIST = EXTERNAL_DOWN_PLATE_EXIST;
			public const int INTERNAL_LEFT_PLATE_EXIST = INTERNAL_DOWN_PLATE_EXIST;
			public const int B2B_ALL_PLATES_EXIST = WEB_PLATE_EXIST | EXTERNAL_UP_PLATE_EXIST | INTERNAL_UP_PLATE_EXIST | EXTERNAL_DOWN_PLATE_EXIST | INTERNAL_DOWN_PLATE_EXIST;
			public const int C2C_ALL_PLATES_EXIST = WEB_PLATE_EXIST | EXTERNAL_RIGHT_PLATE_EXIST | INTERNAL_RIGHT_PLATE_EXIST | EXTERNAL_LEFT_PLATE_EXIST | INTERNAL_LEFT_PLATE_EXIST;

			public int PlatesExist;
			public JointType[] WebJoint = new JointType[2];
			public JointType[] FlangeUpJoint = new JointType[2];
			public JointType[] FlangeDownJoint = new JointType[2];
			public bool SameMaterials;
			public bool SameBolts;
			public bool SameWebWelds;
			public bool SameFlangesWelds;
			public bool OneWebPlate;
			public Calc_Code CalcCode;
			public TYPE_SECTION TypeSec;
		}

		private static readonly Parameters SharedParams = new Parameters();

		private readonly PictureBox m_PictureBox;
		private readonly TabType m_Tab;
		private Data.GeneralParams.SubType m_SubType;

		public ImageDrawing(PictureBox pictureBox, TabType tab)
		{
			m_PictureBox = pictureBox;
			m_Tab = tab;
		}

		public Parameters Params
		{
			get { return SharedParams; }
		}

		/// <summary>
		/// Whether flange plates take the bars' offset (then the bars' upper edges are not aligned
		/// by hand).
		/// </summary>
		public bool FlangePlatesExist { get; set; }

		public void Draw(Data.GeneralParams.SubType subType)
		{
			m_SubType = subType;
			ReDraw();
		}

		/// <summary>
		/// Draws the sketch again from the shared Params, as a beam splice (bars side by side) or
		/// a column splice (bars one above the other).
		/// </summary>
		public void ReDraw()
		{
			if (m_PictureBox == null)
				return;

			int width = System.Math.Max(m_PictureBox.Width, 120);
			int height = System.Math.Max(m_PictureBox.Height, 120);
			Bitmap image = new Bitmap(width, height);
			bool column = m_SubType == Data.GeneralParams.SubType.column2column;
			using (Graphics g = Graphics.FromImage(image))
			{
				g.Clear(Color.White);
				if (column)
				{
					g.TranslateTransform(width, 0);
					g.RotateTransform(90);
					int swap = width;
					width = height;
					height = swap;
				}

				int gap = width / 20;
				int barHeight = height / 2;
				int top = (height - barHeight) / 2;
				int flange = System.Math.Max(barHeight / 10, 2);
				Rectangle left = new Rectangle(width / 10, top, width / 2 - width / 10 - gap / 2, barHeight);
				Rectangle right = new Rectangle(width / 2 + gap / 2, top, width / 2 - width / 10 - gap / 2, barHeight);
				g.DrawRectangle(Pens.Black, left);
				g.DrawRectangle(Pens.Black, right);
				g.DrawLine(Pens.Black, left.Left, top + flange, left.Right, top + flange);
				g.DrawLine(Pens.Black, left.Left, left.Bottom - flange, left.Right, left.Bottom - flange);
				g.DrawLine(Pens.Black, right.Left, top + flange, right.Right, top + flange);
				g.DrawLine(Pens.Black, right.Left, right.Bottom - flange, right.Right, right.Bottom - flange);

				int plateLength = width / 3;
				int x = width / 2 - plateLength / 2;
				int up = column ? Parameters.EXTERNAL_RIGHT_PLATE_EXIST : Parameters.EXTERNAL_UP_PLATE_EXIST;
				int upInternal = column ? Parameters.INTERNAL_RIGHT_PLATE_EXIST : Parameters.INTERNAL_UP_PLATE_EXIST;
				int down = column ? Parameters.EXTERNAL_LEFT_PLATE_EXIST : Parameters.EXTERNAL_DOWN_PLATE_EXIST;
				int downInternal = column ? Parameters.INTERNAL_LEFT_PLATE_EXIST : Parameters.INTERNAL_DOWN_PLATE_EXIST;

				if ((Params.PlatesExist & Parameters.WEB_PLATE_EXIST) > 0)
					DrawPlate(g, new Rectangle(x, top + barHeight / 4, plateLength, barHeight / 2), Params.WebJoint, Highlight(TabType.WebPlates, TabType.WebBolts));
				if ((Params.PlatesExist & up) > 0)
					DrawPlate(g, new Rectangle(x, top - flange, plateLength, flange), Params.FlangeUpJoint, Highlight(TabType.UpperFlangePlates, TabType.UpperPlateBolts));
				if ((Params.PlatesExist & upInternal) > 0)
					DrawPlate(g, new Rectangle(x, top + flange, plateLength, flange), Params.FlangeUpJoint, Highlight(TabType.UpperFlangePlates, TabType.UpperPlateBolts));
				if ((Params.PlatesExist & down) > 0)
					DrawPlate(g, new Rectangle(x, top + barHeight, plateLength, flange), Params.FlangeDownJoint, Highlight(TabType.LowerFlangePlates, TabType.LowerPlateBolts));
				if ((Params.PlatesExist & downInternal) > 0)
					DrawPlate(g, new Rectangle(x, top + barHeight - 2 * flange, plateLength, flange), Params.FlangeDownJoint, Highlight(TabType.LowerFlangePlates, TabType.LowerPlateBolts));
			}

			Image old = m_PictureBox.Image;
			m_PictureBox.Image = image;
			if (old != null)
				old.Dispose();
		}

		private bool Highlight(TabType plates, TabType bolts)
		{
			return m_Tab == plates || m_Tab == bolts || m_Tab == TabType.Welds || m_Tab == TabType.Geometry;
		}

		/// <summary>
		/// A plate across the gap: its left half on the secondary bar ([1]), its right half on the
		/// primary bar ([0]), each with bolts or a weld mark as that side is joined.
		/// </summary>
		private static void DrawPlate(Graphics g, Rectangle plate, Parameters.JointType[] joint, bool highlight)
		{
			using (Brush fill = new SolidBrush(highlight ? Color.LightSteelBlue : Color.Gainsboro))
				g.FillRectangle(fill, plate);
			g.DrawRectangle(Pens.DimGray, plate);

			DrawJoint(g, new Rectangle(plate.Left, plate.Top, plate.Width / 2, plate.Height), joint[1]);
			DrawJoint(g, new Rectangle(plate.Left + plate.Width / 2, plate.Top, plate.Width / 2, plate.Height), joint[0]);
		}

		private static void DrawJoint(Graphics g, Rectangle half, Parameters.JointType joint)
		{
			if (joint == Parameters.JointType.Welded)
			{
				using (Pen weld = new Pen(Color.Red, 2))
					g.DrawRectangle(weld, half.Left + 1, half.Top + 1, half.Width - 2, half.Height - 2);
				return;
			}

			int d = System.Math.Max(System.Math.Min(half.Height, half.Width / 2) / 3, 2);
			g.DrawEllipse(Pens.Black, half.Left + half.Width / 3 - d / 2, half.Top + half.Height / 2 - d / 2, d, d);
			g.DrawEllipse(Pens.Black, half.Left + 2 * half.Width / 3 - d / 2, half.Top + half.Height / 2 - d / 2, d, d);
		}
	}
}
