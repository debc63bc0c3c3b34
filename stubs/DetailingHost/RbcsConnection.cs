// Stand-in for the detailing host's connection (ASD.RbcsCommon.RbcsConnection): the parts it joins, the
// plates, bolts and welds it makes, and the text it stores. Update(true) writes it into the model.
using System.Collections.Generic;
using System.Linq;
using ASD.RbcsCommon.RBCSGeometry;
using ASD.RbcsCommon.RBCSParts;

namespace ASD.RbcsCommon
{
	public class RbcsCollection<T> : List<T>
	{
	}

	public class RbcsConnection
	{
		private int m_Id;
		private readonly List<RbcsPart> m_Made = new List<RbcsPart>();

		public RbcsConnection()
		{
			Name = "";
			Origin = new Point3d();
			BaseCollection = new RbcsCollection<RbcsProfile>();
		}

		/// <summary>The connection's id (0: not yet in the model); setting it reads that connection.</summary>
		public int ObjectID
		{
			get { return m_Id; }
			set
			{
				m_Id = value;
				m_Made.Clear();
				BaseCollection.Clear();
				RbcsConnectionRecord record;
				if (!RbcsModel.Connections.TryGetValue(value, out record))
					return;
				Name = record.Name;
				Origin = new Point3d(record.Origin);
				foreach (int id in record.BaseParts)
				{
					RbcsProfile profile = RbcsModel.Get(id) as RbcsProfile;
					if (profile != null)
						BaseCollection.Add(profile);
				}
			}
		}

		public string Name { get; set; }
		public Point3d Origin { get; set; }

		/// <summary>The joined profiles: the main one (column) first.</summary>
		public RbcsCollection<RbcsProfile> BaseCollection { get; private set; }

		public RbcsPlate GetPlate() { return Make(new RbcsPlate()); }

		public object GetAutoWeld() { return Make(new RbcsAutoWeld()); }

		public RbcsBolt GetBolt() { return Make(new RbcsBolt()); }

		private T Make<T>(T part) where T : RbcsPart
		{
			m_Made.Add(part);
			return part;
		}

		/// <summary>Takes the parts the connection made before out of the model, and the cuts it made on
		/// the joined profiles.</summary>
		public void ClearConnectionMachinings()
		{
			RbcsConnectionRecord record;
			if (RbcsModel.Connections.TryGetValue(m_Id, out record))
			{
				foreach (int id in record.Made)
					RbcsModel.Remove(id);
				record.Made.Clear();
			}
			foreach (RbcsProfile profile in BaseCollection)
			{
				profile.Machinings.Clear();
				if (profile.IDPart != 0 && RbcsModel.Parts.ContainsKey(profile.IDPart))
					profile.Update(true);
			}
			m_Made.Clear();
		}

		/// <summary>Forgets the joined and made parts (for a new selection).</summary>
		public void ClearConnection()
		{
			BaseCollection.Clear();
			m_Made.Clear();
		}

		/// <summary>Writes the connection: its name, origin, joined parts and the made parts that are in
		/// the model.</summary>
		public void Update(bool write)
		{
			if (!write)
				return;
			RbcsConnectionRecord record = Record(true);
			record.Name = Name;
			record.Origin = new Point3d(Origin);
			record.BaseParts.Clear();
			record.BaseParts.AddRange(BaseCollection.Select(p => p.IDPart));
			foreach (RbcsPart part in m_Made.Where(p => p.IDPart != 0 && RbcsModel.Parts.ContainsKey(p.IDPart)))
			{
				if (!record.Made.Contains(part.IDPart))
					record.Made.Add(part.IDPart);
				RbcsModel.Parts[part.IDPart].Connection = m_Id;
			}
		}

		public void SetValidConnection() { Record(true).Valid = true; }

		public void SaveStringData(string text) { Record(true).Text = text; }

		public void SaveStringData(int id, string text)
		{
			RbcsConnectionRecord record;
			if (RbcsModel.Connections.TryGetValue(id, out record))
				record.Text = text;
		}

		public string LoadStringData()
		{
			RbcsConnectionRecord record = Record(false);
			return record != null ? record.Text : "";
		}

		public string LoadStringData(int id)
		{
			RbcsConnectionRecord record;
			return RbcsModel.Connections.TryGetValue(id, out record) ? record.Text : "";
		}

		private RbcsConnectionRecord Record(bool create)
		{
			RbcsConnectionRecord record;
			if (RbcsModel.Connections.TryGetValue(m_Id, out record))
				return record;
			if (!create)
				return null;
			m_Id = RbcsModel.NewId();
			record = new RbcsConnectionRecord();
			RbcsModel.Connections[m_Id] = record;
			return record;
		}
	}
}
