using System;
using System.Collections.Generic;
using REX.Common.Geometry;

namespace REX.ContentGenerator.Geometry
{
	/// <summary>
	/// Outline of a catalogue cross-section built from its dimensions. Shape types 1 and 3 are
	/// angles (L): legs b along x and h along y from the heel at the origin, leg thicknesses tf
	/// (along x) and tw (along y), root radius r. Shape types 16 to 25 are I sections centred on
	/// the origin: height h along y, flanges bf by tf, web tw, root radius r. Other shapes have no
	/// outline (Shape is empty).
	/// </summary>
	public class Contour_Section
	{
		public List<ContourShape> Shape = new List<ContourShape>();

		public Contour_Section(REXSectionDimens dimens, int shapeType)
		{
			if (dimens == null)
				return;
			if (shapeType == 1 || shapeType == 3)
				Shape.Add(Angle(dimens));
			else if (shapeType >= 16 && shapeType <= 25)
				Shape.Add(ISection(dimens));
		}

		private static ContourShape Angle(REXSectionDimens d)
		{
			double b = d.b > 0 ? d.b : d.bf;
			double tf = d.tf, tw = d.tw > 0 ? d.tw : d.tf, r = d.r;
			ContourShape shape = new ContourShape();
			Outline outline = new Outline(shape, 0, 0);
			outline.Line(b, 0);
			outline.Line(b, tf);
			outline.Line(tw + r, tf);
			outline.Fillet(tw, tf + r, tw + r, tf + r);
			outline.Line(tw, d.h);
			outline.Line(0, d.h);
			outline.Line(0, 0);
			return shape;
		}

		private static ContourShape ISection(REXSectionDimens d)
		{
			double x = 0.5 * (d.bf > 0 ? d.bf : d.b), y = 0.5 * d.h, w = 0.5 * d.tw, tf = d.tf, r = d.r;
			ContourShape shape = new ContourShape();
			Outline outline = new Outline(shape, -x, -y);
			outline.Line(x, -y);
			outline.Line(x, -y + tf);
			outline.Line(w + r, -y + tf);
			outline.Fillet(w, -y + tf + r, w + r, -y + tf + r);
			outline.Line(w, y - tf - r);
			outline.Fillet(w + r, y - tf, w + r, y - tf - r);
			outline.Line(x, y - tf);
			outline.Line(x, y);
			outline.Line(-x, y);
			outline.Line(-x, y - tf);
			outline.Line(-w - r, y - tf);
			outline.Fillet(-w, y - tf - r, -w - r, y - tf - r);
			outline.Line(-w, -y + tf + r);
			outline.Fillet(-w - r, -y + tf, -w - r, -y + tf + r);
			outline.Line(-x, -y + tf);
			outline.Line(-x, -y);
			return shape;
		}

		/// <summary>
		/// Draws elements one after another from the last end point; a fillet of zero radius is
		/// left out.
		/// </summary>
		private class Outline
		{
			private readonly ContourShape shape;
			private REXxyz last;

			public Outline(ContourShape shape, double x, double y)
			{
				this.shape = shape;
				last = new REXxyz(x, y);
			}

			public void Line(double x, double y)
			{
				REXxyz end = new REXxyz(x, y);
				if (REXGeometry.IsZero((end - last).GetLength()))
					return;
				shape.ElemList.Add(new ContourLine(last, end));
				last = end;
			}

			public void Fillet(double x, double y, double cx, double cy)
			{
				REXxyz end = new REXxyz(x, y);
				if (REXGeometry.IsZero((end - last).GetLength()))
					return;
				shape.ElemList.Add(new ContourArc(last, end, new REXxyz(cx, cy)));
				last = end;
			}
		}
	}
}
