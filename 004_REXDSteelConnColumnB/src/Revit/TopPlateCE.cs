/*
 * Describes the optional top plate over the base stiffeners. Its presence and sizes live in the
 * shared connection data. It is drawn as a rectangle centred on the column axis, sitting at the
 * height of the stiffeners.
 */
using Autodesk.Revit.DB;

using REX.Common.Revit.Steel;
using REX.Common.Revit.Steel.Connections;


namespace REX.DSteelConnColumnB.Revit
{
	/// <summary>
	/// Represents top plate element
	/// </summary>
	internal sealed class TopPlateCE : ConnectionColumnBElement, REX.Common.Revit.Steel.Connections.IConnectElement
	{
		public TopPlateCE ( ConnectionColumnB conn )
			: base ( conn )
		{
			paramMaterialName = "Material - top plate";
		}

		public Data.PlateParams Parameters
		{
			get
			{
				return Connection.Data.Plates.Up;
			}
			set
			{
				Connection.Data.Plates.Up = value;
			}
		}

		/// <summary>
		/// This is the same shared flag that StiffSimplePinnedOCE switches on for a moment, so
		/// writing it changes the connection data.
		/// </summary>
		public bool Exists
		{
			get
			{
				return Connection.Data.BaseStiffTypes.isUpperPlate;
			}
			set
			{
				Connection.Data.BaseStiffTypes.isUpperPlate = value;
			}
		}

		/// <summary>
		/// Возвращает смещение по оси Х
		/// </summary>
		public double GetDX ()
		{
			return 0.5 * Parameters.length;
		}
		/// <summary>
		/// Возвращает смещение по оси Y
		/// </summary>
		public double GetDY ()
		{
			return 0.5 * Parameters.width;
		}
		/// <summary>
		/// Возвращает смещение по оси Z
		/// </summary>
		public double GetDZ ()
		{
			// The plate bottom is the top of the base plate plus the stiffener height, read
			// straight from the simple or trapezoid parameters. For other stiffener types, no
			// height is added. Example: a base plate at 0 that is 20 thick, with a 200 trapezoid
			// height, gives 220.
			double distZ = Connection.DownPlate.GetDZ () + Connection.DownPlate.Parameters.thick;

			if(Data.BaseStiffTypesParams.StiffTypes.simple == Connection.Data.BaseStiffTypes.stiffType)
				distZ += Connection.StiffSimpleI.Parameters.height;
			else if(Data.BaseStiffTypesParams.StiffTypes.trapezoid == Connection.Data.BaseStiffTypes.stiffType)
				distZ += Connection.StiffTrapezoidI.Parameters.height;

			return distZ;
		}

		public REX.Common.Geometry.REXSolid GetSolid ()
		{
			if(!Exists)
				return null;

			// Shifting the corner back by half the length and half the width centres the plate on
			// x = y = 0.
			REX.Common.Geometry.REXxyz origin = new REX.Common.Geometry.REXxyz ( -GetDX (), -GetDY (), GetDZ () );
			var solid = new RectanglePlate ( new REX.Common.Geometry.REXxyz ( 1, 0 ), new REX.Common.Geometry.REXxyz ( 0, 1 ), new REX.Common.Geometry.REXxyz ( 0, 0, 1 ), origin, Parameters.length, Parameters.width, Parameters.thick );

			return solid.GetSolid ();
		}
		/// <summary>
		/// Возвращет название материала для таблицы
		/// </summary>
		public override string GetMaterial ( bool param )
		{
			if(param == false)
			{
				return Parameters.materialName;
			}
			else
			{
				return paramMaterialName;
			}
		}
	}
}
