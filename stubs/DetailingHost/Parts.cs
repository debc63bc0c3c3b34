// Stand-in for the detailing host's parts (ASD.RbcsCommon.RBCSParts): profiles, plates, bolts and
// welds of its model, and the cuts made on a profile (ASD.RbcsCommon.RBCSMachinings). A part object is
// a copy: Update(true) writes it into the model (a new part gets its id), Update(false) reads it back.
// Lengths are in the model's units (RbcsCommon.RbcsUnits: 1 = millimetres).
using System;
using System.Collections.Generic;
using System.Linq;
using ASD.RbcsCommon.RBCSGeometry;
using ASD.RbcsCommon.RBCSMachinings;

namespace ASD.RbcsCommon.RBCSParts
{
	public abstract class RbcsPart
	{
		protected RbcsPart() { Material = ""; }

		public int IDPart { get; set; }
		public string Material { get; set; }

		/// <summary>The connection that made the part; 0 for a part of the structure.</summary>
		public int Connection { get; set; }

		public abstract Matrix3d Matrix { get; }

		public void Update(bool write)
		{
			if (write)
				RbcsModel.Store(this);
			else if (IDPart != 0)
				RbcsModel.Read(this);
		}

		internal RbcsPart Copy()
		{
			RbcsPart copy = (RbcsPart)MemberwiseClone();
			copy.CopyLists();
			return copy;
		}

		protected virtual void CopyLists() { }
	}

	/// <summary>A member with an I section along its path (X: the path, Z: the web, Y: the flanges).</summary>
	public class RbcsProfile : RbcsPart
	{
		public enum eBuiltInSec { DUT = 1, W = 2, UPN = 3, L = 4, TUBE = 5 }

		public RbcsProfile()
		{
			SecType = "";
			SPathPoint = new Point3d();
			EPathPoint = new Point3d(1, 0, 0);
			WebDirection = new Vector3d(0, 0, 1);
			Machinings = new List<RbcsFitLineMachining>();
		}

		/// <summary>The model's profile with the id.</summary>
		public RbcsProfile(int objectId) : this()
		{
			IDPart = objectId;
			Update(false);
		}

		public string SecType { get; set; }
		public int SecID { get; set; }
		public double d { get; set; }
		public double bf { get; set; }
		public double tw { get; set; }
		public double tf { get; set; }
		public double ra { get; set; }
		public Point3d SPathPoint { get; set; }
		public Point3d EPathPoint { get; set; }

		/// <summary>Which way the web runs (the local Z before it is made square to the path).</summary>
		public Vector3d WebDirection { get; set; }

		/// <summary>The cuts on the profile, in its own coordinates.</summary>
		public List<RbcsFitLineMachining> Machinings { get; private set; }

		public void SetProcess(object processor) { }

		public override Matrix3d Matrix
		{
			get
			{
				Vector3d x = new Vector3d(SPathPoint, EPathPoint);
				x.unitVector();
				Vector3d y = WebDirection.ProdVector(x);
				y.unitVector();
				Vector3d z = x.ProdVector(y);
				return new Matrix3d(SPathPoint, x, y, z);
			}
		}

		public double Length { get { return SPathPoint.DistTo(EPathPoint); } }

		/// <summary>The corners of the profile's box, in its own coordinates.</summary>
		public Point3d MinBPoint { get { return new Point3d(0, -bf / 2, -d / 2); } }
		public Point3d MaxBPoint { get { return new Point3d(Length, bf / 2, d / 2); } }

		/// <summary>The planes of the flanges' faces (outer upper, inner upper, inner lower, outer lower), the
		/// normals pointing out of the section.</summary>
		public Plane[] HPlanes
		{
			get
			{
				Matrix3d m = Matrix;
				return new[] { Face(m, m.ZVector, d / 2), Face(m, m.ZVector, d / 2 - tf), Face(m, Minus(m.ZVector), d / 2 - tf), Face(m, Minus(m.ZVector), d / 2) };
			}
		}

		/// <summary>The planes of the flanges' edges and the web's faces (edge, web, web, edge).</summary>
		public Plane[] VPlanes
		{
			get
			{
				Matrix3d m = Matrix;
				return new[] { Face(m, m.YVector, bf / 2), Face(m, m.YVector, tw / 2), Face(m, Minus(m.YVector), tw / 2), Face(m, Minus(m.YVector), bf / 2) };
			}
		}

		/// <summary>The outline of the section (twelve corners) at the distance along the path.</summary>
		internal List<Point3d> Outline(double along)
		{
			double h = d / 2, b = bf / 2, w = tw / 2, f = h - tf;
			double[,] yz = { { -b, h }, { b, h }, { b, f }, { w, f }, { w, -f }, { b, -f }, { b, -h }, { -b, -h }, { -b, -f }, { -w, -f }, { -w, f }, { -b, f } };
			Matrix3d m = Matrix;
			List<Point3d> points = new List<Point3d>();
			for (int i = 0; i < 12; i++)
			{
				Point3d p = new Point3d(along, yz[i, 0], yz[i, 1]);
				m.ToWCS(ref p);
				points.Add(p);
			}
			points.Add(points[0]);
			return points;
		}

		private static Vector3d Minus(Vector3d v) { return new Vector3d(-v.x, -v.y, -v.z); }

		private Plane Face(Matrix3d m, Vector3d normal, double offset)
		{
			Point3d middle = SPathPoint.MiddlePoint(EPathPoint);
			return new Plane(new Point3d(middle.x + normal.x * offset, middle.y + normal.y * offset, middle.z + normal.z * offset), normal);
		}

		protected override void CopyLists() { Machinings = new List<RbcsFitLineMachining>(Machinings); }
	}

	/// <summary>A plate: its origin (centre), direction (length) and normal (thickness).</summary>
	public class RbcsPlate : RbcsPart
	{
		public RbcsPlate()
		{
			Origin = new Point3d();
			Direction = new Vector3d(1, 0, 0);
			Normal = new Vector3d(0, 0, 1);
		}

		public int InsertSurf { get; set; }
		public double Length { get; set; }
		public double With { get; set; }
		public double Thick { get; set; }
		public Point3d Origin { get; set; }
		public Vector3d Direction { get; set; }
		public Vector3d Normal { get; set; }

		public override Matrix3d Matrix
		{
			get
			{
				Vector3d x = new Vector3d(Direction);
				x.unitVector();
				Vector3d z = new Vector3d(Normal);
				z.unitVector();
				Vector3d y = z.ProdVector(x);
				return new Matrix3d(Origin, x, y, z);
			}
		}
	}

	/// <summary>A group of bolts in rows and columns through the bolted parts.</summary>
	public class RbcsBolt : RbcsPart
	{
		public enum eBOLT_MAP { BOLT_REG_REG = 0, BOLT_IRR_REG = 1, BOLT_REG_IRR = 2, BOLT_IRR_IRR = 3 }

		public RbcsBolt()
		{
			Grade = "";
			Origin = new Point3d();
			Direction = new Vector3d(1, 0, 0);
			Normal = new Vector3d(0, 0, 1);
			MapIrregDistCol = new List<double>();
			MapIrregDistRow = new List<double>();
			BoltedParts = new List<int>();
		}

		public string Grade { get; set; }
		public double Diameter { get; set; }
		public Point3d Origin { get; set; }
		public Vector3d Direction { get; set; }
		public Vector3d Normal { get; set; }
		public int MapCols { get; set; }
		public int MapRows { get; set; }

		/// <summary>How many bolts of the grid are left out.</summary>
		public int MapNum { get; set; }
		public int MapType { get; set; }
		public int IsSlotted { get; set; }
		public List<double> MapIrregDistCol { get; private set; }
		public List<double> MapIrregDistRow { get; private set; }
		public List<int> BoltedParts { get; private set; }

		public int Count { get { return MapCols * MapRows - MapNum; } }

		public override Matrix3d Matrix
		{
			get
			{
				Vector3d z = new Vector3d(Normal);
				z.unitVector();
				Vector3d x = new Vector3d(Direction);
				x.unitVector();
				return new Matrix3d(Origin, x, z.ProdVector(x), z);
			}
		}

		protected override void CopyLists()
		{
			MapIrregDistCol = new List<double>(MapIrregDistCol);
			MapIrregDistRow = new List<double>(MapIrregDistRow);
			BoltedParts = new List<int>(BoltedParts);
		}
	}

	/// <summary>The host's bolt table: the diameters and grades it offers, and the bolt it starts with.</summary>
	public class RbcsBoltParameters
	{
		public double[] DiameterList { get { return RbcsModel.BoltDiameters.ToArray(); } }

		public string[] GradeList { get { return RbcsModel.BoltGrades.ToArray(); } }

		/// <summary>Gives the bolt the table's first diameter and grade.</summary>
		public void SetParametersToBolt(ref RbcsBolt bolt)
		{
			if (RbcsModel.BoltDiameters.Count > 0)
				bolt.Diameter = RbcsModel.BoltDiameters[0];
			if (RbcsModel.BoltGrades.Count > 0)
				bolt.Grade = RbcsModel.BoltGrades[0];
		}
	}

	public abstract class RbcsWeld : RbcsPart
	{
		public enum eWELD_TYPE { WELD_FILLET = 0, WELD_BUTT = 1 }

		public enum eWELD_MARKING { WELD_TYPE_RECTAN = 0, WELD_TYPE_ROUND = 1 }

		public int MasterPart { get; set; }
		public int SlavePart { get; set; }
		public int WeldType { get; set; }
		public int WeldMarking { get; set; }
		public double WeldThick { get; set; }
	}

	/// <summary>A weld along where two parts meet: the host finds the way (the master profile's outline at
	/// its end next to the slave part); the caller picks the stretches (fragments) that are welded.</summary>
	public class RbcsAutoWeld : RbcsWeld
	{
		private WeldAutoWay m_Way;

		public WeldAutoWay GetWay()
		{
			if (m_Way == null)
				m_Way = RbcsModel.FindWay(this);
			return m_Way;
		}

		/// <summary>The welded length: the fragments' stretches.</summary>
		public double WeldedLength
		{
			get
			{
				if (m_Way == null)
					return 0;
				double length = 0;
				for (int i = 0; i < m_Way.Count; i++)
					foreach (WeldFrag frag in m_Way[i].Frags)
						length += m_Way[i].GetPoint(frag.Start).DistTo(m_Way[i].GetPoint(frag.End));
				return length;
			}
		}

		public override Matrix3d Matrix
		{
			get { return new Matrix3d(new Point3d(), new Vector3d(1, 0, 0), new Vector3d(0, 1, 0), new Vector3d(0, 0, 1)); }
		}
	}

	public class WeldAutoWay
	{
		private readonly List<WeldSegment> m_Segments = new List<WeldSegment>();

		internal WeldAutoWay(IEnumerable<WeldSegment> segments) { m_Segments.AddRange(segments); }

		public int Count { get { return m_Segments.Count; } }

		public WeldSegment this[int index] { get { return m_Segments[index]; } }
	}

	/// <summary>A polyline of the way, and its stretches (from point to point) that are welded.</summary>
	public class WeldSegment
	{
		private readonly List<Point3d> m_Points;
		private readonly List<WeldFrag> m_Frags = new List<WeldFrag>();

		internal WeldSegment(IEnumerable<Point3d> points) { m_Points = points.ToList(); }

		public int Count { get { return m_Points.Count; } }

		public Point3d GetPoint(int index) { return m_Points[index]; }

		public void ClearFrags() { m_Frags.Clear(); }

		public void SetFrag(WeldFrag frag) { m_Frags.Add(frag); }

		public IList<WeldFrag> Frags { get { return m_Frags; } }
	}

	public class WeldFrag
	{
		public WeldFrag(int start, int end)
		{
			Start = start;
			End = end;
		}

		public int Start { get; private set; }
		public int End { get; private set; }
	}
}

namespace ASD.RbcsCommon.RBCSMachinings
{
	/// <summary>A straight cut of a profile: the part on the normal's side of the plane is cut off.</summary>
	public class RbcsFitLineMachining
	{
		public RbcsFitLineMachining()
		{
			Origin = new Point3d();
			Normal = new Vector3d(1, 0, 0);
		}

		public Point3d Origin { get; set; }
		public Vector3d Normal { get; set; }
	}
}
