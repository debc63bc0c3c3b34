using System.IO;
using REX.Common.Geometry;

namespace REX.Common.Reinforcement
{
	/// <summary>
	/// What the bar and stirrup shapes share: storing coordinate arrays (null as -1), turning
	/// directions and comparing point lists.
	/// </summary>
	static class AREXRnfShapeIO
	{
		public static void Write(BinaryWriter data, double[] values)
		{
			data.Write(values == null ? -1 : values.Length);
			if (values != null)
				foreach (double v in values)
					data.Write(v);
		}

		public static double[] Read(BinaryReader data)
		{
			int n = data.ReadInt32();
			if (n < 0)
				return null;
			double[] values = new double[n];
			for (int i = 0; i < n; i++)
				values[i] = data.ReadDouble();
			return values;
		}

		public static double[] OfVector(TransformDbl tran, double[] v)
		{
			return v == null || v.Length < 3 ? v : tran.OfVector(v);
		}

		/// <summary>
		/// True if b holds as many points as a and every point of b is its point of a moved by the
		/// same shift.
		/// </summary>
		public static bool IsShifted(double[] a, double[] b)
		{
			if (a == null || b == null)
				return a == b;
			if (a.Length != b.Length || a.Length < 3)
				return a.Length == b.Length;
			for (int i = 3; i < a.Length; i++)
				if (!REXGeometry.IsEqual(b[i] - a[i], b[i % 3] - a[i % 3]))
					return false;
			return true;
		}
	}
}
