/*
 * Writes and reads one bar's section as a fixed sequence of fields: type, name, material, shape
 * type, family, then fifteen dimensions. Load must read exactly what Save wrote, in the same
 * order. Data.OnSave and OnLoad call these for the primary bar first and the secondary bar next,
 * so a change here shifts every part saved after the bars.
 */
using System.IO;
using REX.Common.Robot.Tools;

namespace REX.DSteelConnSplice
{
	public partial class Data
	{
		/// <summary>
		/// One of the two spliced bars: its section, material and dimensions (base units).
		/// </summary>
		public class BarParams
		{
			public SectionParams Section = new SectionParams();

			internal void Save(BinaryWriter w)
			{
				w.Write(Section.type);
				// Null strings are written as empty ones, so after a save and a load a null name
				// comes back as an empty string.
				w.Write(Section.name ?? "");
				w.Write(Section.materialName ?? "");
				w.Write(Section.shapeType);
				w.Write(Section.familyName ?? "");
				// The array lists the fifteen dimensions in the order Load reads them back.
				foreach (double d in new[] { Section.Dimens.h, Section.Dimens.b, Section.Dimens.b2, Section.Dimens.bf, Section.Dimens.bf2, Section.Dimens.tf, Section.Dimens.tf2, Section.Dimens.tw, Section.Dimens.r, Section.Dimens.r2, Section.Dimens.rad, Section.Dimens.hadd, Section.Dimens.hadd2, Section.Dimens.w, Section.Dimens.w2 })
					w.Write(d);
			}

			internal void Load(BinaryReader r)
			{
				Section.type = r.ReadInt32();
				Section.name = r.ReadString();
				Section.materialName = r.ReadString();
				Section.shapeType = r.ReadInt32();
				Section.familyName = r.ReadString();
				Section.Dimens.h = r.ReadDouble();
				Section.Dimens.b = r.ReadDouble();
				Section.Dimens.b2 = r.ReadDouble();
				Section.Dimens.bf = r.ReadDouble();
				Section.Dimens.bf2 = r.ReadDouble();
				Section.Dimens.tf = r.ReadDouble();
				Section.Dimens.tf2 = r.ReadDouble();
				Section.Dimens.tw = r.ReadDouble();
				Section.Dimens.r = r.ReadDouble();
				Section.Dimens.r2 = r.ReadDouble();
				Section.Dimens.rad = r.ReadDouble();
				Section.Dimens.hadd = r.ReadDouble();
				Section.Dimens.hadd2 = r.ReadDouble();
				Section.Dimens.w = r.ReadDouble();
				Section.Dimens.w2 = r.ReadDouble();
			}
		}
	}
}
