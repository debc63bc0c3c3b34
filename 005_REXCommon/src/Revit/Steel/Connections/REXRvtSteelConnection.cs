using System.Collections.Generic;
using System.IO;
using REX.Common.Geometry;
using REX.Common.Steel.Connections;

namespace REX.Common.Revit.Steel.Connections
{
	/// <summary>
	/// A steel connection in the CAD host: its parts (REXRvtConnectionElement) give the solids of the
	/// connection's family, in the connection's own coordinates and the data's (base) units. It is the
	/// extension data's additional part: the links to the members it joins are saved with it.
	/// </summary>
	public abstract class REXRvtSteelConnection<TData, TRevitData, TConnection, TExtension> : REXSerializableObject
		where TData : REXConnectionData<TData>
		where TRevitData : REXRevitData
		where TConnection : REXRvtSteelConnection<TData, TRevitData, TConnection, TExtension>
		where TExtension : ConnectionExtension<TData, TExtension>
	{
		protected REXRvtSteelConnection(REXConnectionBaseFactory_RVT<TData, TRevitData, TConnection, TExtension> Factory)
		{
			this.Factory = Factory;
		}

		public REXConnectionBaseFactory_RVT<TData, TRevitData, TConnection, TExtension> Factory { get; private set; }

		/// <summary>
		/// The extension's current data.
		/// </summary>
		public TData Data
		{
			get { return Factory.ThisData; }
		}

		/// <summary>
		/// The host's catalogues and materials.
		/// </summary>
		public TRevitData RevitData
		{
			get { return Factory.RevitData; }
		}

		/// <summary>
		/// The solids of the connection's parts.
		/// </summary>
		public abstract List<REXSolid> GetSolidList();

		/// <summary>
		/// Reads a list of numbers written as its count and then the numbers.
		/// </summary>
		protected static List<int> LoadIntList(ref BinaryReader Data)
		{
			int count = Data.ReadInt32();
			List<int> list = new List<int>(count);
			for (int i = 0; i < count; i++)
				list.Add(Data.ReadInt32());
			return list;
		}
	}
}
