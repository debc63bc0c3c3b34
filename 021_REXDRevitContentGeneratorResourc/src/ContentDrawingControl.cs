using System;
using System.Drawing;
using System.Windows.Forms;
using REX.Common;
using REX.ContentGenerator.Families;

namespace REX.DRevitContentGenerator.Resources.Dialogs
{
	/// <summary>
	/// Sketches the selected section: a catalogue section by its width and height, a parametric
	/// section by its shape (a tapered one at its start, or at its end, half as high, when
	/// AdditionalDrawInfo is false).
	/// </summary>
	public class ContentDrawingControl : Panel, Observer
	{
		private REXFamilyType family;

		public ContentDrawingControl()
		{
			DoubleBuffered = true;
			AdditionalDrawInfo = true;
		}

		/// <summary>For tapered sections: true draws the start, false the end.</summary>
		public bool AdditionalDrawInfo { get; set; }

		public ECategoryType Category { get; private set; }

		public void Initialize(REXExtension ext, ECategoryType type)
		{
			Category = type;
		}

		public void sendMessage(object message, Subject subject)
		{
			ContentCompositeLevel ccl = message as ContentCompositeLevel;
			family = ccl != null ? ccl.family : null;
			RefreshDrawing();
		}

		public void RefreshDrawing()
		{
			Invalidate();
		}

		/// <summary>
		/// The section's width and height as drawn (relative for parametric sections); empty when
		/// nothing is drawn.
		/// </summary>
		public SizeF SectionSize
		{
			get
			{
				REXFamilyType_DBSection db = family as REXFamilyType_DBSection;
				if (db != null)
					return new SizeF((float)db.Parameters.Dimensions.b, (float)db.Parameters.Dimensions.h);
				REXFamilyType_ParamSection ps = family as REXFamilyType_ParamSection;
				if (ps != null)
				{
					float h = ps.Parameters.Tapered && !AdditionalDrawInfo ? 0.5f : 1f;
					return ps.Parameters.SectionType == ESectionType.stCircle ? new SizeF(h, h) : new SizeF(0.6f, h);
				}
				return SizeF.Empty;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			SizeF size = SectionSize;
			if (size.Width <= 0 || size.Height <= 0)
				return;
			float scale = Math.Min((ClientSize.Width - 10) / size.Width, (ClientSize.Height - 10) / size.Height);
			if (scale <= 0)
				return;
			RectangleF r = new RectangleF((ClientSize.Width - size.Width * scale) / 2, (ClientSize.Height - size.Height * scale) / 2, size.Width * scale, size.Height * scale);
			REXFamilyType_ParamSection ps = family as REXFamilyType_ParamSection;
			if (ps != null && ps.Parameters.SectionType == ESectionType.stCircle)
				e.Graphics.DrawEllipse(Pens.Black, r.X, r.Y, r.Width, r.Height);
			else
				e.Graphics.DrawRectangle(Pens.Black, r.X, r.Y, r.Width, r.Height);
		}
	}
}
