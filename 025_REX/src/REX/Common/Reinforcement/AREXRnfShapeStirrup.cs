using System.IO;
using REX.Common.Geometry;

namespace REX.Common.Reinforcement
{
	/// <summary>
	/// A stirrup (RnfStirrup) with the code of its shape (set by the shape analysis); it can be moved,
	/// compared with another stirrup and stored.
	/// </summary>
	public class AREXRnfShapeStirrup
	{
		private RnfStirrup m_Stirrup;

		public AREXRnfShapeStirrup()
		{
			m_Stirrup = new RnfStirrup();
			ShapeCode = "";
		}

		public AREXRnfShapeStirrup(RnfStirrup stirrup)
		{
			m_Stirrup = stirrup;
			ShapeCode = "";
		}

		public string ShapeCode { get; set; }

		public RnfStirrup GetStirrup()
		{
			return m_Stirrup;
		}

		public void SetStirrup(RnfStirrup stirrup)
		{
			m_Stirrup = stirrup;
		}

		/// <summary>
		/// The stirrup's outline from its points: the points, closed back to the first for a closed
		/// stirrup.
		/// </summary>
		public void CalculateOutline()
		{
			double[] p = m_Stirrup.dblPoints ?? new double[0];
			int n = p.Length / 3;
			bool close = m_Stirrup.blnIsClosed && n > 2;
			double[] outline = new double[3 * n + (close ? 3 : 0)];
			System.Array.Copy(p, outline, 3 * n);
			if (close)
				System.Array.Copy(p, 0, outline, 3 * n, 3);
			m_Stirrup.dblOutline = outline;
			m_Stirrup.intNumOutlnPts = outline.Length / 3;
		}

		/// <summary>
		/// Moves the stirrup: its points by the placement, its directions by the basis.
		/// </summary>
		public void Transform(TransformDbl tran)
		{
			m_Stirrup.dblPoints = tran.OfPoints(m_Stirrup.dblPoints);
			m_Stirrup.dblOutline = tran.OfPoints(m_Stirrup.dblOutline);
			m_Stirrup.dblHookDirStart = AREXRnfShapeIO.OfVector(tran, m_Stirrup.dblHookDirStart);
			m_Stirrup.dblHookDirEnd = AREXRnfShapeIO.OfVector(tran, m_Stirrup.dblHookDirEnd);
			m_Stirrup.dblDistributionDir = AREXRnfShapeIO.OfVector(tran, m_Stirrup.dblDistributionDir);
			m_Stirrup.dblNormal = AREXRnfShapeIO.OfVector(tran, m_Stirrup.dblNormal);
		}

		/// <summary>
		/// True if the other stirrup has the same shape code, diameter, steel, hooks and closure and its
		/// points are these points moved by one common shift (so both can be one bar set).
		/// </summary>
		public bool IsLike(AREXRnfShapeStirrup other)
		{
			RnfStirrup s = other.m_Stirrup;
			return ShapeCode == other.ShapeCode && REXGeometry.IsEqual(m_Stirrup.dblDiam, s.dblDiam) && m_Stirrup.strSteel == s.strSteel
				&& m_Stirrup.intHookStart == s.intHookStart && m_Stirrup.intHookEnd == s.intHookEnd && m_Stirrup.blnIsClosed == s.blnIsClosed
				&& AREXRnfShapeIO.IsShifted(m_Stirrup.dblPoints, s.dblPoints);
		}

		public void OnSave(ref BinaryWriter data)
		{
			data.Write(ShapeCode ?? "");
			data.Write(m_Stirrup.intID);
			data.Write(m_Stirrup.intNumPts);
			AREXRnfShapeIO.Write(data, m_Stirrup.dblPoints);
			data.Write(m_Stirrup.blnIsClosed);
			data.Write(m_Stirrup.dblDiam);
			data.Write(m_Stirrup.strSteel ?? "");
			data.Write(m_Stirrup.dblCover);
			data.Write(m_Stirrup.dblBend);
			data.Write(m_Stirrup.dblHookBend);
			data.Write(m_Stirrup.intHookStart);
			data.Write(m_Stirrup.intHookEnd);
			data.Write(m_Stirrup.dblHookStartLen);
			data.Write(m_Stirrup.dblHookEndLen);
			AREXRnfShapeIO.Write(data, m_Stirrup.dblDistributionDir);
			AREXRnfShapeIO.Write(data, m_Stirrup.dblNormal);
			data.Write(m_Stirrup.intMaterialIdx);
			AREXRnfShapeIO.Write(data, m_Stirrup.dblHookDirStart);
			AREXRnfShapeIO.Write(data, m_Stirrup.dblHookDirEnd);
			data.Write(m_Stirrup.intNumOutlnPts);
			AREXRnfShapeIO.Write(data, m_Stirrup.dblOutline);
		}

		/// <summary>
		/// Reads what OnSave wrote; false if the stream ends early.
		/// </summary>
		public bool OnLoad(ref BinaryReader data)
		{
			try
			{
				ShapeCode = data.ReadString();
				RnfStirrup s = new RnfStirrup();
				s.intID = data.ReadInt32();
				s.intNumPts = data.ReadInt32();
				s.dblPoints = AREXRnfShapeIO.Read(data);
				s.blnIsClosed = data.ReadBoolean();
				s.dblDiam = data.ReadDouble();
				s.strSteel = data.ReadString();
				s.dblCover = data.ReadDouble();
				s.dblBend = data.ReadDouble();
				s.dblHookBend = data.ReadDouble();
				s.intHookStart = data.ReadInt32();
				s.intHookEnd = data.ReadInt32();
				s.dblHookStartLen = data.ReadDouble();
				s.dblHookEndLen = data.ReadDouble();
				s.dblDistributionDir = AREXRnfShapeIO.Read(data);
				s.dblNormal = AREXRnfShapeIO.Read(data);
				s.intMaterialIdx = data.ReadInt32();
				s.dblHookDirStart = AREXRnfShapeIO.Read(data);
				s.dblHookDirEnd = AREXRnfShapeIO.Read(data);
				s.intNumOutlnPts = data.ReadInt32();
				s.dblOutline = AREXRnfShapeIO.Read(data);
				m_Stirrup = s;
				return true;
			}
			catch (EndOfStreamException)
			{
				return false;
			}
		}
	}
}
