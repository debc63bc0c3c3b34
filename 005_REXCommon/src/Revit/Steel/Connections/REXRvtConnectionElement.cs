using REX.Common.Geometry;
using REX.Common.Steel.Connections;

namespace REX.Common.Revit.Steel.Connections
{
	/// <summary>
	/// A part of a steel connection in the CAD host (plate, stiffener, bolts …): its solid and its
	/// material, either the family's material parameter (param) or the material's name.
	/// </summary>
	public abstract class REXRvtConnectionElement<TData, TRevitData, TConnection, TExtension>
		where TData : REXConnectionData<TData>
		where TRevitData : REXRevitData
		where TConnection : REXRvtSteelConnection<TData, TRevitData, TConnection, TExtension>
		where TExtension : ConnectionExtension<TData, TExtension>
	{
		protected REXRvtConnectionElement(TConnection Connection)
		{
			this.Connection = Connection;
		}

		public TConnection Connection { get; private set; }

		public abstract REXSolid GetSolid();

		/// <summary>
		/// The family's material parameter of the part (param), or the name of its material; the
		/// base has neither.
		/// </summary>
		public virtual string GetMaterial(bool param)
		{
			return "";
		}
	}
}
