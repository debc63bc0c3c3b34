/*
 * Builds the stiffener solid for a round column from the stored pinned complex type rather than
 * from subType, borrowing geometry from other elements of the same connection. Straight types
 * reuse the trapezoid I-section plate pair, the 45 types reuse that pair drawn as plain
 * rectangles, and the mixed double types reuse the round four-rib layout.
 */
using Autodesk.Revit.DB;

using REX.Common.Revit.Steel;
using REX.Common.Revit.Steel.Connections;
using static REX.DSteelConnColumnB.Data;

using System;


namespace REX.DSteelConnColumnB.Revit
{
	/// <summary>
	/// Represents simple pinned stiffeners element with O-section
	/// </summary>
	internal sealed class StiffSimplePinnedOCE : ConnectionColumnBElement, REX.Common.Revit.Steel.Connections.IConnectElement
	{
		public StiffSimplePinnedOCE ( ConnectionColumnB conn ) : base ( conn ) 
		{
			paramMaterialName = "Material - stiff simple";
		}
		/// <summary>
		/// Возвращает смещение по оси Z
		/// </summary>
		public double GetDZ ()
		{
			return Connection.DownPlate.GetDZ () + Connection.DownPlate.Parameters.thick;
		}

		public Data.StiffParams Parameters
		{
			get
			{
				return Connection.Data.Stiffeners.simpleStiff;
			}
		}

		public REX.Common.Geometry.REXSolid GetSolid ()
		{
			REX.Common.Geometry.REXCompoundSolid solid = new REX.Common.Geometry.REXCompoundSolid ();
			REX.Common.Geometry.REXSolid tempSolid = null;

			var tType = Connection.Data.BaseStiffTypes.pinnComplStiffType;

			switch(tType)
			{
			// создаём трапецевидные ребра
				case Data.BaseStiffTypesParams.PinnComplStiffTypes.Single0:
				case Data.BaseStiffTypesParams.PinnComplStiffTypes.Double0:
					tempSolid = Connection.StiffTrapezoidI.jfst_0 ();
					break;

				case Data.BaseStiffTypesParams.PinnComplStiffTypes.Single45:
				case Data.BaseStiffTypesParams.PinnComplStiffTypes.Double45:
					// Setting the shared upper-plate flag makes the trapezoid plate profile a
					// plain Height by Length rectangle instead of the cut shape. The old value is
					// put back right after, so the top plate and later profiles still follow the
					// stored setting.
					bool tIsUpperPlate = Connection.TopPlate.Exists;

					Connection.TopPlate.Exists = true;
					tempSolid = Connection.StiffTrapezoidI.jfst_0 ();
					Connection.TopPlate.Exists = tIsUpperPlate;
					break;

				case Data.BaseStiffTypesParams.PinnComplStiffTypes.Double0_0_45:
				case Data.BaseStiffTypesParams.PinnComplStiffTypes.Double45_0_45:
					// Four ribs start at 45 degrees and step a quarter turn, so they sit at 45,
					// 135, 225 and 315 degrees.
					tempSolid = Connection.StiffSimpleO.GetSolid ( Math.PI * 0.25, 4 );
					break;
				default:
					// Unknown types give null, not an empty compound solid.
					return null;
			}

			if(tempSolid != null)
				solid.AddSolid ( tempSolid );

			return solid;
		}
		/// <summary>
		/// Возвращет название материала для таблицы
		/// </summary>
		public override string GetMaterial ( bool param )
		{
			if(param == false)
			{
				return Connection.Stiffener.GetMaterial ( param );
			}
			else
			{
				return paramMaterialName;
			}
		}
	}
}
