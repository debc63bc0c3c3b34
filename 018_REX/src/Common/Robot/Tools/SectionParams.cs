/*
 * Holds one bar section's identity (type, names, shape type) and its dimensions in a
 * REXSectionDimens that the constructor creates. Readers such as ReadSection can therefore write
 * Dimens fields at once. Copy takes every field, dimension by dimension, into this instance's own
 * Dimens rather than sharing par's.
 */
using Ops = Autodesk.REX.Framework;
using REX.Common.Geometry;

namespace REX.Common.Robot.Tools
{
	public class SectionParams
	{
		public int type;
		public string name = "";
		public string materialName = "";
		/// <summary>
		/// Robot shape type code set by the section readers and checked by IsChannelProfile.
		/// </summary>
		public int shapeType;
		public string familyName = "";
		public REXSectionDimens Dimens;

		public SectionParams()
		{
			Dimens = new REXSectionDimens();
		}

		public void Copy(SectionParams par)
		{
			this.type = par.type;
			this.shapeType = par.shapeType;
			this.name = par.name;
			this.materialName = par.materialName;
			this.familyName = par.familyName;
			this.Dimens.b = par.Dimens.b;
			this.Dimens.b2 = par.Dimens.b2;
			this.Dimens.bf = par.Dimens.bf;
			this.Dimens.bf2 = par.Dimens.bf2;
			this.Dimens.h = par.Dimens.h;
			this.Dimens.hadd = par.Dimens.hadd;
			this.Dimens.hadd2 = par.Dimens.hadd2;
			this.Dimens.r = par.Dimens.r;
			this.Dimens.r2 = par.Dimens.r2;
			this.Dimens.rad = par.Dimens.rad;
			this.Dimens.tf = par.Dimens.tf;
			this.Dimens.tf2 = par.Dimens.tf2;
			this.Dimens.tw = par.Dimens.tw;
			this.Dimens.w = par.Dimens.w;
			this.Dimens.w2 = par.Dimens.w2;
		}
	}
}
