using Autodesk.Revit.DB;

using REX.Common.Revit.Steel.Connections;



namespace REX.DSteelConnColumnB.Revit
{
	/// <summary>
	/// Represents trapezoidal stiffeners element with RC-section
	/// </summary>
	internal sealed class StiffTrapezoidRCE : ConnectionColumnBElement, REX.Common.Revit.Steel.Connections.IConnectElement
	{
		public StiffTrapezoidRCE ( ConnectionColumnB conn )
			: base ( conn )
		{
			paramMaterialName = "Material - stiff trapezoid";
		}
		public Data.StiffParams Parameters
		{
			get
			{
				return Connection.Data.Stiffeners.trapezoidStiff;
			}
		}
		/// <summary>
		/// Класс создает элемент типа "одна пара ребер вдоль оси колонны"
		/// </summary>
		internal REX.Common.Geometry.REXSolid jfst_0 ()
		{
			// For a rectangular section the ribs along the axis are the same as for the I-section,
			// so its geometry is reused.
			return Connection.StiffTrapezoidI.jfst_0 ();
		}
		/// <summary>
		/// Класс создает элемент типа "две пары ребер вдоль оси колонны"
		/// </summary>
		internal REX.Common.Geometry.REXSolid jfst_1 ()
		{
			var solid = new REX.Common.Geometry.REXCompoundSolid ();

			solid.AddSolid ( Connection.StiffTrapezoidI.jfst_0 () );
			// jfst_3 adds four ribs at the flange tips, in addition to the lengthwise pair.
			solid.AddSolid ( Connection.StiffTrapezoidI.jfst_3 () );

			return solid;
		}
		/// <summary>
		/// Класс создает контур элемента ребра жёсткости
		/// </summary>
		public REX.Common.Geometry.REXSolid GetSolid ()
		{
			var solid = new REX.Common.Geometry.REXCompoundSolid ();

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
