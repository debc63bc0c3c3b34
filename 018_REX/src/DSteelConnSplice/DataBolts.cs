using System.Collections.Generic;
using System.IO;

namespace REX.DSteelConnSplice
{
	public partial class Data
	{
		/// <summary>
		/// A bolt set: which one it is (BoltsSetType numbers the slots of Data.Bolts; left is the
		/// host's secondary bar, right its primary), the host's diameter and class names (diam,
		/// cls) with the index and name chosen, shear portion, connection category, slip factor
		/// and Ks, and the pattern (rows, columns, edge distances, spacings).
		/// </summary>
		public class BoltsParams
		{
			public enum BoltsSetType { BoltsWebLeft = 0, BoltsWebRight = 1, BoltsUpperFlangeLeft = 2, BoltsUpperFlangeRight = 3, BoltsLowerFlangeLeft = 4, BoltsLowerFlangeRight = 5 }

			/// <summary>
			/// The part of the bolt in the shear plane: A (the shank's area) is the unthreaded part,
			/// V the threaded one.
			/// </summary>
			public enum ShearPortionType { A = 0, Unthreaded = 0, V = 1, Threaded = 1 }

			public BoltsSetType boltsSetType;
			public string[] diam = new string[0];
			public string[] cls = new string[0];
			public List<double> diams = new List<double>();
			public int diam_idx = -1;
			public int cls_idx = -1;
			public string diam_selected = "";
			public string cls_selected = "";
			public double diameter;
			public ShearPortionType shearPortion;
			public char category = 'A';
			public double mi;
			public double ks;
			public bool center;
			public int rows;
			public int cols;
			public double height1;
			public double width1;
			public double spacingH;
			public double spacingV;

			public BoltsParams(BoltsSetType boltsSetType)
			{
				this.boltsSetType = boltsSetType;
			}

			/// <summary>
			/// A copy of the bolt set, lists included.
			/// </summary>
			public BoltsParams(BoltsParams par)
			{
				boltsSetType = par.boltsSetType;
				CopyLists(par);
				diam_idx = par.diam_idx;
				cls_idx = par.cls_idx;
				diam_selected = par.diam_selected;
				cls_selected = par.cls_selected;
				diameter = par.diameter;
				shearPortion = par.shearPortion;
				category = par.category;
				mi = par.mi;
				ks = par.ks;
				center = par.center;
				rows = par.rows;
				cols = par.cols;
				height1 = par.height1;
				width1 = par.width1;
				spacingH = par.spacingH;
				spacingV = par.spacingV;
			}

			internal void CopyLists(BoltsParams par)
			{
				diam = (string[])par.diam.Clone();
				cls = (string[])par.cls.Clone();
				diams = new List<double>(par.diams);
			}

			internal void Save(BinaryWriter w)
			{
				w.Write((int)boltsSetType);
				w.Write(diam_idx);
				w.Write(cls_idx);
				w.Write(diam_selected ?? "");
				w.Write(cls_selected ?? "");
				w.Write(diameter);
				w.Write((int)shearPortion);
				w.Write(category);
				w.Write(mi);
				w.Write(ks);
				w.Write(center);
				w.Write(rows);
				w.Write(cols);
				w.Write(height1);
				w.Write(width1);
				w.Write(spacingH);
				w.Write(spacingV);
			}

			internal void Load(BinaryReader r)
			{
				boltsSetType = (BoltsSetType)r.ReadInt32();
				diam_idx = r.ReadInt32();
				cls_idx = r.ReadInt32();
				diam_selected = r.ReadString();
				cls_selected = r.ReadString();
				diameter = r.ReadDouble();
				shearPortion = (ShearPortionType)r.ReadInt32();
				category = r.ReadChar();
				mi = r.ReadDouble();
				ks = r.ReadDouble();
				center = r.ReadBoolean();
				rows = r.ReadInt32();
				cols = r.ReadInt32();
				height1 = r.ReadDouble();
				width1 = r.ReadDouble();
				spacingH = r.ReadDouble();
				spacingV = r.ReadDouble();
			}
		}
	}
}
