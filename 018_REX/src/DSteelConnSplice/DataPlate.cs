using System.IO;

namespace REX.DSteelConnSplice
{
	public partial class Data
	{
		/// <summary>
		/// A cover plate: whether it is there, centred or on one side only, its size and
		/// material, and its distances from the bars' edges and axis. PlateType numbers the slots
		/// of Data.Plates.
		/// </summary>
		public class PlateParams
		{
			public enum PlateType { Web = 0, UpperFlangeExternal = 1, UpperFlangeInternal = 2, LowerFlangeExternal = 3, LowerFlangeInternal = 4 }

			public PlateType plateType;
			public bool exist;
			public bool center;
			public bool oneSided;
			public double length;
			public double width;
			public double thick;
			public double distanceFromEdgeOrRightBarAxis;
			public double distanceFromLeftBarEdge;
			public double distanceFromRightBarEdge;
			public string materialName = "";

			public PlateParams(PlateType plateType)
			{
				this.plateType = plateType;
			}

			internal void Save(BinaryWriter w)
			{
				w.Write((int)plateType);
				w.Write(exist);
				w.Write(center);
				w.Write(oneSided);
				w.Write(length);
				w.Write(width);
				w.Write(thick);
				w.Write(distanceFromEdgeOrRightBarAxis);
				w.Write(distanceFromLeftBarEdge);
				w.Write(distanceFromRightBarEdge);
				w.Write(materialName ?? "");
			}

			internal void Load(BinaryReader r)
			{
				plateType = (PlateType)r.ReadInt32();
				exist = r.ReadBoolean();
				center = r.ReadBoolean();
				oneSided = r.ReadBoolean();
				length = r.ReadDouble();
				width = r.ReadDouble();
				thick = r.ReadDouble();
				distanceFromEdgeOrRightBarAxis = r.ReadDouble();
				distanceFromLeftBarEdge = r.ReadDouble();
				distanceFromRightBarEdge = r.ReadDouble();
				materialName = r.ReadString();
			}
		}
	}
}
