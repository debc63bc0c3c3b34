/*
 * Builds the simple stiffener solid for a rectangular column section as plates fixed to the
 * column. Every plate comes from the I-section element's single-plate builder. subType 0 gives two
 * plates on the X axis, subType 1 gives four plates along the diagonals, and any other value gives
 * null. All plates start at the top of the base plate and take their length, height and thickness
 * offset from the simple stiffener parameters.
 */
using Autodesk.Revit.DB;

using REX.Common.Revit.Steel;
using REX.Common.Revit.Steel.Connections;

using System;


namespace REX.DSteelConnColumnB.Revit
{
	/// <summary>
	/// Represents simple stiffeners element with RC-section
	/// </summary>
	internal sealed class StiffSimpleRCE : ConnectionColumnBElement, REX.Common.Revit.Steel.Connections.IConnectElement
	{
		public StiffSimpleRCE ( ConnectionColumnB conn ) : base ( conn )
		{
			paramMaterialName = "Material - stiff simple";
		}

		public Data.StiffParams Parameters
		{
			get
			{
				return Connection.Data.Stiffeners.simpleStiff;
			}
		}
		/// <summary>
		/// Возвращает смещение по оси Z
		/// </summary>
		public double GetDZ ()
		{
			return Connection.DownPlate.GetDZ () + Connection.DownPlate.Parameters.thick;
		}
		/// <summary>
		/// Класс создает элемент простого ребра жёсткости 
		/// </summary>
		internal REX.Common.Geometry.REXSolid jfst_0 ()
		{
			// Each plate starts at a column face x = ±h/2 and runs outward for half of what the
			// total length leaves beyond the section. For h = 300 and length = 500, each plate is
			// 100 long and reaches x = ±250.
			var length1 = 0.5 * Connection.Data.Column.Dimens.h;
			// Starting half a thickness off the axis in Y centres the plate on y = 0.
			var length2 = 0.5 * Parameters.thick;
			var length3 = 0.5 * (Parameters.length - Connection.Data.Column.Dimens.h);
			var solid = new REX.Common.Geometry.REXCompoundSolid ();
			/// первая пара ребер параллельно оси колонны
			var st0 = new REX.Common.Geometry.REXxyz ( length1, -1 * length2, GetDZ () );
			var sx0 = new REX.Common.Geometry.REXxyz ( 1, 0 );
			var sy0 = new REX.Common.Geometry.REXxyz ( 0, 0, 1 );
			var sz0 = new REX.Common.Geometry.REXxyz ( 0, 1, 0 );

			var tempSolid = Connection.StiffSimpleI.GetSingleSolid ( st0, sx0, sy0, sz0, length3, Parameters.height );
			if(tempSolid != null)
				solid.AddSolid ( tempSolid );

			// The same vectors are reused for the second plate. Flipping the direction along X
			// makes it run from -h/2 toward -X.
			st0.x = -1 * length1;
			st0.y = -1 * length2;
			sx0.x = -sx0.x;

			tempSolid = Connection.StiffSimpleI.GetSingleSolid ( st0, sx0, sy0, sz0, length3, Parameters.height );
			if(tempSolid != null)
				solid.AddSolid ( tempSolid );

			return solid;
		}
		/// <summary>
		/// Класс создает элемент из четырёх ребер по диагоналям колонны
		/// </summary>
		internal REX.Common.Geometry.REXSolid jfst_1 ()
		{
			var solid = new REX.Common.Geometry.REXCompoundSolid ();

			// Половины высоты и ширины сечения
			double outerRadius = 0.5 * Connection.Data.Column.Dimens.h;
			// These are half the height and half the width, so (±outerRadius, ±innerRadius) are
			// the section corners despite the names.
			double innerRadius = 0.5 * Connection.Data.Column.Dimens.b;

			// Радиус диагонали (расстояние между точкой центра ребра и опорной точкой)
			var diagRadius = 0.5 * Math.Sqrt ( Math.Pow ( Connection.Data.Column.Dimens.h, 2 ) + Math.Pow ( Connection.Data.Column.Dimens.b, 2 ) );
			// Ширина ребра с учётом, что оно крепится к грани колонны без закругления
			var stiffWidth = Parameters.length - 2 * diagRadius;
			// Толщина ребра, смещенная в центр
			var stiffThick2 = Parameters.thick * 0.5;

			// For each corner, sx0 is the unit direction from the centre through that corner, and
			// sz0 is perpendicular to it in plan. The corner is shifted half a thickness against
			// sz0 so the plate straddles the diagonal; ort_z holds the Y coordinate. Example: h =
			// 300 and b = 400 give a half-diagonal of 250, so length = 700 leaves 200 and each
			// plate is 100 long.
			double ort_x, ort_z;

			var sy0 = new REX.Common.Geometry.REXxyz ( 0, 0, 1 );

			var sx0 = new REX.Common.Geometry.REXxyz ( outerRadius, innerRadius, 0 ).GetUnitVector();
			var sz0 = new REX.Common.Geometry.REXxyz ( -innerRadius, outerRadius, 0 ).GetUnitVector();
			ort_x = outerRadius - sz0.x * stiffThick2;
			ort_z = innerRadius - sz0.y * stiffThick2;

			var tempSolid = Connection.StiffSimpleI.GetSingleSolid ( new REX.Common.Geometry.REXxyz ( ort_x, ort_z, GetDZ () ),
				sx0,
				sy0,
				sz0,
				stiffWidth * 0.5,
				Parameters.height );

			if (tempSolid != null)
				solid.AddSolid ( tempSolid );

			// The second corner is (-h/2, +b/2). sz0 is rebuilt so it stays perpendicular to the
			// new diagonal.
			sx0 = new REX.Common.Geometry.REXxyz ( -outerRadius, innerRadius, 0 ).GetUnitVector();
			sz0 = new REX.Common.Geometry.REXxyz ( innerRadius, outerRadius, 0 ).GetUnitVector();
			ort_x = -outerRadius - sz0.x * stiffThick2;
			ort_z = innerRadius - sz0.y * stiffThick2;

			tempSolid = Connection.StiffSimpleI.GetSingleSolid ( new REX.Common.Geometry.REXxyz ( ort_x, ort_z, GetDZ () ),
				sx0,
				sy0,
				sz0,
				stiffWidth * 0.5,
				Parameters.height );

			if (tempSolid != null)
				solid.AddSolid ( tempSolid );

			// The third corner is (-h/2, -b/2).
			sx0 = new REX.Common.Geometry.REXxyz ( -outerRadius, -innerRadius, 0 ).GetUnitVector();
			sz0 = new REX.Common.Geometry.REXxyz ( -innerRadius, outerRadius, 0 ).GetUnitVector();
			ort_x = -outerRadius - sz0.x * stiffThick2;
			ort_z = -innerRadius - sz0.y * stiffThick2;

			tempSolid = Connection.StiffSimpleI.GetSingleSolid ( new REX.Common.Geometry.REXxyz ( ort_x, ort_z, GetDZ () ),
				sx0,
				sy0,
				sz0,
				stiffWidth * 0.5,
				Parameters.height );

			if (tempSolid != null)
				solid.AddSolid ( tempSolid );

			// The fourth corner is (+h/2, -b/2).
			sx0 = new REX.Common.Geometry.REXxyz ( outerRadius, -innerRadius, 0 ).GetUnitVector();
			sz0 = new REX.Common.Geometry.REXxyz ( innerRadius, outerRadius, 0 ).GetUnitVector();
			ort_x = outerRadius - sz0.x * stiffThick2;
			ort_z = -innerRadius - sz0.y * stiffThick2;

			tempSolid = Connection.StiffSimpleI.GetSingleSolid ( new REX.Common.Geometry.REXxyz ( ort_x, ort_z, GetDZ () ),
				sx0,
				sy0,
				sz0,
				stiffWidth * 0.5,
				Parameters.height );

			if (tempSolid != null)
				solid.AddSolid ( tempSolid );

			return solid;
		}
		/// <summary>
		/// Класс создает контур элемента ребра жёсткости
		/// </summary>
		public REX.Common.Geometry.REXSolid GetSolid ()
		{
			var solid = new REX.Common.Geometry.REXCompoundSolid ();

			// Only subType 0 and 1 have a layout here. Any other value returns null, which
			// StiffenerCE skips.
			switch((int)Parameters.subType)
			{
				case 0:
					solid.AddSolid ( jfst_0 () );
					break;
				case 1:
					solid.AddSolid ( jfst_1 () );
					break;
				default:
					return null;
			}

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
