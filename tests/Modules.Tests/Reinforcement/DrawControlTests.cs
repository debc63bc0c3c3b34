using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrawControl;
using Xunit;

namespace Modules.Tests.Reinforcement
{
	/// <summary>DrawControl, the drawing surface of the reinforcement pages: shapes given in model
	/// units are scaled by the height fitted into the surface and drawn on its three bitmaps.</summary>
	public class DrawControlTests
	{
		private static DrawingControl Drawing()
		{
			DrawingControl drawing = new DrawingControl { Size = new Size(200, 150) };
			return drawing;
		}

		/// <summary>One of the surface's bitmaps (BackBmp, ActBmp, SelBmp); the surface is internal.</summary>
		private static Bitmap Bmp(DrawingControl drawing, string name)
		{
			Control surface = drawing.Controls.Cast<Control>().Single(c => c.GetType().Name == "MultiPictBox");
			return (Bitmap)surface.GetType().GetProperty(name).GetValue(surface);
		}

		[Fact]
		public void ModelHeightFillsTheSurfaceWithoutScrollBar()
		{
			// The colour overloads fit the model height into the surface the bar leaves (no bar: 150 px).
			foreach (bool wide in new[] { false, true })
			{
				DrawingControl drawing = Drawing();
				if (wide)
					drawing.Initialize(10.0, 10.0, Color.White, Color.Yellow, Color.Red, false);
				else
					drawing.Initialize(10.0, Color.White, Color.Yellow, Color.Red, false);
				Assert.Equal(15.0, drawing.Coeff, 9);
				Assert.Equal(150, drawing.ControlHeight);

				drawing.DrawFilledRect(0.0, 0.0, 10.0, 10.0, Brushes.Black, Brushes.Black, Brushes.Black);
				Assert.Equal(Color.Black.ToArgb(), Bmp(drawing, "BackBmp").GetPixel(5, 148).ToArgb());
				Assert.Equal(Color.Black.ToArgb(), Bmp(drawing, "SelBmp").GetPixel(140, 5).ToArgb());
				Assert.Equal(Color.White.ToArgb(), Bmp(drawing, "BackBmp").GetPixel(160, 5).ToArgb());
				Assert.Equal(Color.Yellow.ToArgb(), Bmp(drawing, "ActBmp").GetPixel(160, 5).ToArgb());
			}
		}

		[Fact]
		public void LineInModelUnitsLandsAtScaledPixels()
		{
			DrawingControl drawing = Drawing();
			drawing.Initialize(30.0, 10.0, false);    // 15 px per unit, 450 px wide surface
			Assert.Equal(450, drawing.ControlWidth);
			drawing.DrawLine(0.0, 4.0, 30.0, 4.0, Pens.Blue, Pens.Blue, Pens.Blue);
			Bitmap back = Bmp(drawing, "BackBmp");
			Assert.Equal(Color.Blue.ToArgb(), back.GetPixel(400, 60).ToArgb());
			Assert.NotEqual(Color.Blue.ToArgb(), back.GetPixel(400, 70).ToArgb());
		}
	}
}
