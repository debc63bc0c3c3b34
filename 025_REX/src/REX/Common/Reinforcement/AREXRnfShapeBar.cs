using System.Collections.Generic;
using System.IO;
using REX.Common.Geometry;

namespace REX.Common.Reinforcement
{
	/// <summary>
	/// A bar (RnfBar) with the code of its shape (set by the shape analysis); it can be moved, compared
	/// with another bar and stored.
	/// </summary>
	public class AREXRnfShapeBar
	{
		private RnfBar m_Bar;

		public AREXRnfShapeBar()
		{
			m_Bar = new RnfBar();
			ShapeCode = "";
		}

		public AREXRnfShapeBar(RnfBar bar)
		{
			m_Bar = bar;
			ShapeCode = "";
		}

		/// <summary>
		/// A bar divided into segments (lap/over-support division): the whole bar runs from the first
		/// segment's start to the last one's end; each segment is a shape of its own.
		/// </summary>
		internal AREXRnfShapeBar(AREXRnfDividedBar divided)
		{
			ShapeCode = "";
			ShapeSegments = new List<AREXRnfShapeBar>();
			foreach (RnfBar segment in divided.Segments)
				ShapeSegments.Add(new AREXRnfShapeBar(segment));
			m_Bar = divided.Segments.Count > 0 ? divided.Segments[0] : new RnfBar();
			if (divided.Segments.Count > 1)
			{
				RnfBar last = divided.Segments[divided.Segments.Count - 1];
				int n = last.dblPoints.Length;
				m_Bar.dblPoints = new double[] { m_Bar.dblPoints[0], m_Bar.dblPoints[1], m_Bar.dblPoints[2], last.dblPoints[n - 3], last.dblPoints[n - 2], last.dblPoints[n - 1] };
				m_Bar.intNumPts = 2;
				m_Bar.intHookEnd = last.intHookEnd;
				m_Bar.dblHookEndLen = last.dblHookEndLen;
				m_Bar.dblHookDirEnd = last.dblHookDirEnd;
			}
		}

		public string ShapeCode { get; set; }

		/// <summary>The segments of a divided bar; empty for a bar in one piece.</summary>
		public List<AREXRnfShapeBar> ShapeSegments { get; private set; } = new List<AREXRnfShapeBar>();

		public int SegmentCount
		{
			get { return ShapeSegments.Count; }
		}

		public RnfBar GetBar()
		{
			return m_Bar;
		}

		public void SetBar(RnfBar bar)
		{
			m_Bar = bar;
		}

		/// <summary>
		/// Moves the bar: its points by the placement, its directions by the basis.
		/// </summary>
		public void Transform(TransformDbl tran)
		{
			m_Bar.dblPoints = tran.OfPoints(m_Bar.dblPoints);
			m_Bar.dblOutline = tran.OfPoints(m_Bar.dblOutline);
			m_Bar.dblHookDirStart = AREXRnfShapeIO.OfVector(tran, m_Bar.dblHookDirStart);
			m_Bar.dblHookDirEnd = AREXRnfShapeIO.OfVector(tran, m_Bar.dblHookDirEnd);
			m_Bar.dblDistributionDir = AREXRnfShapeIO.OfVector(tran, m_Bar.dblDistributionDir);
			m_Bar.dblNormal = AREXRnfShapeIO.OfVector(tran, m_Bar.dblNormal);
		}

		/// <summary>
		/// True if the other bar has the same shape code, diameter, steel and hooks and its points are
		/// these points moved by one common shift (so both can be one bar set).
		/// </summary>
		public bool IsLike(AREXRnfShapeBar other)
		{
			RnfBar b = other.m_Bar;
			return ShapeCode == other.ShapeCode && REXGeometry.IsEqual(m_Bar.dblDiam, b.dblDiam) && m_Bar.strSteel == b.strSteel
				&& m_Bar.intHookStart == b.intHookStart && m_Bar.intHookEnd == b.intHookEnd
				&& AREXRnfShapeIO.IsShifted(m_Bar.dblPoints, b.dblPoints);
		}

		public void OnSave(ref BinaryWriter data)
		{
			data.Write(ShapeCode ?? "");
			data.Write(m_Bar.intNumPts);
			AREXRnfShapeIO.Write(data, m_Bar.dblPoints);
			data.Write(m_Bar.dblDiam);
			data.Write(m_Bar.strSteel ?? "");
			data.Write(m_Bar.dblBend);
			data.Write(m_Bar.dblHookBend);
			data.Write(m_Bar.intHookStart);
			data.Write(m_Bar.intHookEnd);
			data.Write(m_Bar.dblHookStartLen);
			data.Write(m_Bar.dblHookEndLen);
			AREXRnfShapeIO.Write(data, m_Bar.dblHookDirStart);
			AREXRnfShapeIO.Write(data, m_Bar.dblHookDirEnd);
			AREXRnfShapeIO.Write(data, m_Bar.dblDistributionDir);
			AREXRnfShapeIO.Write(data, m_Bar.dblNormal);
			data.Write(m_Bar.intMaterialIdx);
			data.Write(m_Bar.dblCover);
			data.Write(m_Bar.Visible);
			data.Write(m_Bar.intNumOutlnPts);
			AREXRnfShapeIO.Write(data, m_Bar.dblOutline);
		}

		/// <summary>
		/// Reads what OnSave wrote; false if the stream ends early.
		/// </summary>
		public bool OnLoad(ref BinaryReader data)
		{
			try
			{
				ShapeCode = data.ReadString();
				RnfBar b = new RnfBar();
				b.intNumPts = data.ReadInt32();
				b.dblPoints = AREXRnfShapeIO.Read(data);
				b.dblDiam = data.ReadDouble();
				b.strSteel = data.ReadString();
				b.dblBend = data.ReadDouble();
				b.dblHookBend = data.ReadDouble();
				b.intHookStart = data.ReadInt32();
				b.intHookEnd = data.ReadInt32();
				b.dblHookStartLen = data.ReadDouble();
				b.dblHookEndLen = data.ReadDouble();
				b.dblHookDirStart = AREXRnfShapeIO.Read(data);
				b.dblHookDirEnd = AREXRnfShapeIO.Read(data);
				b.dblDistributionDir = AREXRnfShapeIO.Read(data);
				b.dblNormal = AREXRnfShapeIO.Read(data);
				b.intMaterialIdx = data.ReadInt32();
				b.dblCover = data.ReadDouble();
				b.Visible = data.ReadBoolean();
				b.intNumOutlnPts = data.ReadInt32();
				b.dblOutline = AREXRnfShapeIO.Read(data);
				m_Bar = b;
				return true;
			}
			catch (EndOfStreamException)
			{
				return false;
			}
		}
	}
}
