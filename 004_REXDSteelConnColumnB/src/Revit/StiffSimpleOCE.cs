using Autodesk.Revit.DB;

using REX.Common.Revit.Steel;
using REX.Common.Revit.Steel.Connections;

using System;


namespace REX.DSteelConnColumnB.Revit
{
	/// <summary>
	/// Represents simple stiffeners element with O-section
	/// </summary>
	internal sealed class StiffSimpleOCE : ConnectionColumnBElement, REX.Common.Revit.Steel.Connections.IConnectElement
	{
		public StiffSimpleOCE ( ConnectionColumnB conn ) : base ( conn )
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
		/// Класс создает контур элемента ребра жёсткости
		/// </summary>
		internal REX.Common.Geometry.REXSolid GetSolid ( double alfa, int n )
		{
			//Рассчитаем некоторые постоянные величины
			double outerRadius = Connection.Data.Column.Dimens.rad;
			//угловой шаг между ребрами
			double stiffWidth = 2 * Math.PI / n;

			// Each rib sticks out past the tube; the total length takes away the full diameter and
			// leaves half for each side.
			double length3 = 0.5 * (Parameters.length - outerRadius * 2);
			double height = Parameters.height;
			double length2 = Parameters.thick * 0.5;

			// полученная копозитная модель
			var solid = new REX.Common.Geometry.REXCompoundSolid ();
			int i = 0;

			while(i < n)
			{
				//Коофициенты синусов
				double xsin = Math.Cos ( alfa );
				double ysin = Math.Sin ( alfa );

				//Стартовая точка
				var sz0 = new REX.Common.Geometry.REXxyz ( xsin, ysin );
				var sx0 = new REX.Common.Geometry.REXxyz ( 0, 0, 1 );
				var sy0 = new REX.Common.Geometry.REXxyz ( -ysin, xsin, 0 );
				// Each rib starts on the tube surface at angle alfa, moved by half a thickness so
				// that it is centred on the radial line.
				var stl0 = new REX.Common.Geometry.REXxyz ( outerRadius*xsin - sy0.x*length2, outerRadius*ysin - sy0.y*length2, GetDZ () );

				var tempSolid = Connection.StiffSimpleI.GetSingleSolid ( stl0,
					sz0,
					sx0,
					sy0,
					length3,
					height );

				if(tempSolid != null)
					solid.AddSolid ( tempSolid );

				i++;
				alfa += stiffWidth;
			}

			return solid;
		}

		public REX.Common.Geometry.REXSolid GetSolid ()
		{
			// For a fixed base the layout comes from subType; otherwise the stored pinned complex
			// type is used, with the same numbers.
			switch((int)((Connection.Data.Global.columnBaseType == Data.ColumnBaseType.FIXED) ? (Data.BaseStiffTypesParams.PinnComplStiffTypes)Parameters.subType : Connection.Data.BaseStiffTypes.pinnComplStiffType))
			{
				case 0:
					return GetSolid ( 0, 2 );
				case 1:
					return GetSolid ( 0, 4 );
				case 2:
					// Four ribs turned by 45 degrees, so they sit on the diagonals and not on the
					// axes.
					return GetSolid ( Math.PI * 0.25, 4 );
				case 3:
					return GetSolid ( 0, 8 );
				default:
					return Connection.StiffSimplePinnedO.GetSolid ();
			}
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
