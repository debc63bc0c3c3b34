using System.IO;
using Autodesk.REX.Framework;
using REX.Common;

namespace REX.DSteelConnColumnC.DData
{
	/// <summary>
	/// The column base's data as the footing page reads and writes it: the footing's type and
	/// dimensions (lengths in base units, metres), the concrete grade and the grades offered.
	/// </summary>
	public class Data : REXData
	{
		/// <summary>
		/// The footing's dimensions: plan L x B and height H; the steps l1 x b1 x h1 and l2 x b2 x h2
		/// (stepped footings use the first, sloped ones both); the column's offsets o1, o2; the cover a1.
		/// </summary>
		public class FoundationParams
		{
			public double L, B, H;
			public double l1, b1, h1;
			public double l2, b2, h2;
			public double o1, o2;
			public double a1;
		}

		/// <summary>
		/// The footing's type.
		/// </summary>
		public class FootingTypeParams
		{
			public enum SpreadFootingType { rect_cross_sect, abrupt_changes_height, tapered }

			public SpreadFootingType spreadType;
		}

		/// <summary>
		/// The footing's concrete.
		/// </summary>
		public class ConcreteParams
		{
			public string concreteName;
		}

		/// <summary>
		/// What the module offers in every project.
		/// </summary>
		public class GlobalParams
		{
			public string[] availableConcrets;
		}

		public FoundationParams ColumnFoundation = new FoundationParams();
		public FootingTypeParams fType = new FootingTypeParams();
		public ConcreteParams ConcrParams = new ConcreteParams();
		public GlobalParams Global = new GlobalParams();

		public Data(REXExtension Ext)
			: base(Ext)
		{
			Global.availableConcrets = new string[] { "C12/15", "C16/20", "C20/25", "C25/30", "C30/37", "C35/45", "C40/50", "C45/55", "C50/60" };
			SetDefaults();
		}

		/// <summary>
		/// A plain 1.6 x 1.6 x 0.6 m footing of C25/30, the column in its middle, cover 50 mm; the
		/// step sizes are ready for the stepped and sloped types.
		/// </summary>
		protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
		{
			fType.spreadType = FootingTypeParams.SpreadFootingType.rect_cross_sect;
			ColumnFoundation.L = 1.6;
			ColumnFoundation.B = 1.6;
			ColumnFoundation.H = 0.6;
			ColumnFoundation.l1 = 1.0;
			ColumnFoundation.b1 = 1.0;
			ColumnFoundation.h1 = 0.3;
			ColumnFoundation.l2 = 0.6;
			ColumnFoundation.b2 = 0.6;
			ColumnFoundation.h2 = 0.2;
			ColumnFoundation.o1 = 0.8;
			ColumnFoundation.o2 = 0.8;
			ColumnFoundation.a1 = 0.05;
			ConcrParams.concreteName = "C25/30";
		}

		protected override bool OnSave(ref BinaryWriter Data)
		{
			Data.Write((int)fType.spreadType);
			foreach (double value in Dimensions())
				Data.Write(value);
			Data.Write(ConcrParams.concreteName ?? "");
			return true;
		}

		protected override bool OnLoad(ref BinaryReader Data)
		{
			fType.spreadType = (FootingTypeParams.SpreadFootingType)Data.ReadInt32();
			FoundationParams f = ColumnFoundation;
			f.L = Data.ReadDouble(); f.B = Data.ReadDouble(); f.H = Data.ReadDouble();
			f.l1 = Data.ReadDouble(); f.b1 = Data.ReadDouble(); f.h1 = Data.ReadDouble();
			f.l2 = Data.ReadDouble(); f.b2 = Data.ReadDouble(); f.h2 = Data.ReadDouble();
			f.o1 = Data.ReadDouble(); f.o2 = Data.ReadDouble();
			f.a1 = Data.ReadDouble();
			ConcrParams.concreteName = Data.ReadString();
			return true;
		}

		private double[] Dimensions()
		{
			FoundationParams f = ColumnFoundation;
			return new double[] { f.L, f.B, f.H, f.l1, f.b1, f.h1, f.l2, f.b2, f.h2, f.o1, f.o2, f.a1 };
		}
	}
}
