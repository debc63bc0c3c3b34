using System.Drawing;
using System.Windows.Forms;
using GussResources = REX.DSteelConnGussBracing.Properties.Resources;

using Data = REX.DSteelConnGuss.Data;

namespace REX.DSteelConnGussBracing
{
	/// <summary>
	/// Draws the picture of a bars or connectors page: the plate with the pair's diagonals that
	/// exist, each bolted or welded, drawn as one bar where the pair runs through the plate uncut,
	/// and their numbers.
	/// </summary>
	public class BarsBitmapManager
	{
		private readonly Extension m_Extension;
		private readonly DiagSections m_Pair;

		internal BarsBitmapManager(Extension ext, DiagSections pair)
		{
			m_Extension = ext;
			m_Pair = pair;
		}

		/// <summary>Puts the pair's picture in the box (alternative: the code's own variant; the pictures
		/// are the same for every code).</summary>
		public void ManageBitmaps(PictureBox pictureBox, bool alternative)
		{
			pictureBox.Image = GetBitmap();
		}

		public Bitmap GetBitmap()
		{
			Data data = m_Extension.Data;
			bool pair13 = m_Pair == DiagSections.diag13;
			Data.BarParams first = pair13 ? data.diagonalUpperLeft : data.diagonalUpperRight;
			Data.BarParams second = pair13 ? data.diagonalLowerRight : data.diagonalLowerLeft;
			bool uncut = data.gussetCross.profileCut == (pair13 ? Data.GussCrossProfCutParams.UperLeft_LowerRight : Data.GussCrossProfCutParams.LowerLeft_UperRight);

			Bitmap picture = GussResources.BMP_Plate_Backround;
			using (Graphics g = Graphics.FromImage(picture))
			{
				if (uncut)
				{
					bool bolted = first.fixType == Data.FixTypeParams.bolted;
					g.DrawImage(pair13 ? (bolted ? GussResources.BMP_Geom_bar13_Bolted : GussResources.BMP_Geom_bar13_Welded) : (bolted ? GussResources.BMP_Geom_bar24_Bolted : GussResources.BMP_Geom_bar24_Welded), 0, 0);
				}
				else
				{
					if (first.exist)
						g.DrawImage(pair13 ? (first.fixType == Data.FixTypeParams.bolted ? GussResources.BMP_Geom_bar1_Bolted : GussResources.BMP_Geom_bar1_Welded) : (first.fixType == Data.FixTypeParams.bolted ? GussResources.BMP_Geom_bar2_Bolted : GussResources.BMP_Geom_bar2_Welded), 0, 0);
					if (second.exist)
						g.DrawImage(pair13 ? (second.fixType == Data.FixTypeParams.bolted ? GussResources.BMP_Geom_bar3_Bolted : GussResources.BMP_Geom_bar3_Welded) : (second.fixType == Data.FixTypeParams.bolted ? GussResources.BMP_Geom_bar4_Bolted : GussResources.BMP_Geom_bar4_Welded), 0, 0);
				}
				if (first.exist || uncut)
					g.DrawImage(pair13 ? GussResources.BMP_bar1_Number : GussResources.BMP_bar2_Number, 0, 0);
				if (second.exist || uncut)
					g.DrawImage(pair13 ? GussResources.BMP_bar3_Number : GussResources.BMP_bar4_Number, 0, 0);
			}
			return picture;
		}
	}
}
