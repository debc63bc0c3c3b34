/*
 * Builds trapezoid stiffener solids for an I-section column and also supplies plates and layouts
 * to the rectangular and round stiffener elements. Height, length and thickness come from the
 * complex stiffener data when the stiffener type is complex, and from the trapezoid data
 * otherwise. Cut sizes, width and subType always come from the trapezoid data. GetSolid always
 * places the trapezoid plate pair at the flange tips, adds the simple-plate groups picked by
 * subType, and passes larger subType values on to the pinned I-section element.
 */
using Autodesk.Revit.DB;


namespace REX.DSteelConnColumnB.Revit
{
	/// <summary>
	/// Represents trapezoidal stiffeners element with I-section
	/// </summary>
	internal sealed class StiffTrapezoidICE : ConnectionColumnBElement, REX.Common.Revit.Steel.Connections.IConnectElement
	{
		public StiffTrapezoidICE ( ConnectionColumnB conn ) : base ( conn )
		{
			paramMaterialName = "Material - stiff trapezoid";
		}
		/// <summary>
		/// Старые параметры. Они сохраняются, чтобы не разрушить обратную совместимость файлов.
		/// </summary>
		public Data.StiffParams Parameters
		{
			get
			{
				return Connection.Data.Stiffeners.trapezoidStiff;
			}
		}
		/// <summary>
		/// Новые параметры. Разрешены только для ребер сложной формы
		/// </summary>
		public Data.ComplexStiff ComplexParametrers
		{
			get
			{
				return Connection.Data.Stiffeners.complexStiff;
			}
		}
		/// <summary>
		/// возвращает высоту в зависимости от выбранного типа
		/// </summary>
		public double Height
		{
			get
			{
				if(Connection.Data.BaseStiffTypes.stiffType ==
					Data.BaseStiffTypesParams.StiffTypes.complex)
				{
					return ComplexParametrers.height;
				}
				else
				{
					return Parameters.height;
				}
			}
		}
		/// <summary>
		/// возвращает длину в зависимости от выбранного типа
		/// </summary>
		public double Length
		{
			get
			{
				if(Connection.Data.BaseStiffTypes.stiffType ==
					Data.BaseStiffTypesParams.StiffTypes.complex)
				{
					return ComplexParametrers.length;
				}
				else
				{
					return Parameters.length;
				}
			}
		}
		/// <summary>
		/// возвращает толщину в зависимости от выбранного типа
		/// </summary>
		public double Thick
		{
			get
			{
				if(Connection.Data.BaseStiffTypes.stiffType ==
					Data.BaseStiffTypesParams.StiffTypes.complex)
				{
					return ComplexParametrers.thickStiff;
				}
				else
				{
					return Parameters.thick;
				}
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
		/// Класс создает одинарный "лист" ребра
		/// </summary>
		internal REX.Common.Geometry.REXSolid GetSingleSolid ( REX.Common.Geometry.REXxyz origin, REX.Common.Geometry.REXxyz x, REX.Common.Geometry.REXxyz y, REX.Common.Geometry.REXxyz z )
		{
			// The inputs are copied into new vectors, so callers such as jfst_0 can change their
			// own vectors between calls.
			var st0 = new REX.Common.Geometry.REXxyz ( origin );
			var sx0 = new REX.Common.Geometry.REXxyz ( x );
			var sy0 = new REX.Common.Geometry.REXxyz ( y );
			var sz0 = new REX.Common.Geometry.REXxyz ( z );

			var length1 = Length;
			// This is the width of the flat top of the trapezoid: the column depth plus the
			// horizontal cut on each side.
			var length2 = Connection.Data.Column.Dimens.h + Parameters.cutHorizontal * 2;
			// The contour is drawn in the plate's local axes and extruded by Thick. LineToX and
			// LineToY step by an offset, which is why the closing LineToX(-length1) returns to the
			// start.
			var q = new REX.Common.Geometry.REXExtrusion ( Thick, false );
			q.StartContour ( st0, ( new REX.Common.Geometry.REXxyz () ), sx0, sy0, sz0 );
			if(Connection.TopPlate.Exists)
			{
				q.LineToY ( Height );
				q.LineToX ( length1 );
				q.LineToY ( -Height );
			}
			else
			{
				// Without a top plate, the corners are cut. The edge rises cutVertical at both
				// ends and slopes to a flat top of width length2 centred on the plate. Example:
				// Length = 600, h = 300 and cutHorizontal = 20 give length2 = 340, so the slopes
				// end at 130 and start again at 470 along the plate.
				q.LineToY ( Parameters.cutVertical );
				q.LineTo ( new REX.Common.Geometry.REXxyz ( 0.5 * (length1 - length2), Height ) );
				q.LineToX ( length2 );
				q.LineTo ( new REX.Common.Geometry.REXxyz ( length1, Parameters.cutVertical ) );
				q.LineToY ( -Parameters.cutVertical );
			}
			q.LineToX ( -length1 );
			return q;
		}

		/// <summary>
		/// Класс создает элемент типа "одна пара ребер вдоль оси колонны"
		/// </summary>
		internal REX.Common.Geometry.REXSolid jfst_0 ()
		{
			// Two plates of full Length are centred on x = 0 and placed at the flange tips y =
			// ∓bf/2, with the normal sz0 pointing away from the column.
			var length1 = 0.5 * Length;
			var length2 = Connection.Data.Column.Dimens.bf * 0.5;

			var solid = new REX.Common.Geometry.REXCompoundSolid ();

			var st0 = new REX.Common.Geometry.REXxyz ( -1 * length1, -1 * length2, GetDZ () );
			var sx0 = new REX.Common.Geometry.REXxyz ( 1, 0 );
			var sy0 = new REX.Common.Geometry.REXxyz ( 0, 0, 1 );
			var sz0 = new REX.Common.Geometry.REXxyz ( 0, -1, 0 );

			var tempSolid = GetSingleSolid ( st0, sx0, sy0, sz0 );
			if(tempSolid != null)
				solid.AddSolid ( tempSolid );

			// Flipping sz0 turns the second plate's normal to +Y. st0.x is already -length1, so
			// only y moves.
			st0.x = -1 * length1;
			st0.y = length2;
			sz0.y = -sz0.y;

			tempSolid = GetSingleSolid ( st0, sx0, sy0, sz0 );
			if(tempSolid != null)
				solid.AddSolid ( tempSolid );

			return solid;
		}

		/// <summary>
		/// Класс создает элемент типа "одна пара ребер поперёк оси колонны"
		/// </summary>
		internal REX.Common.Geometry.REXSolid jfst_1 ()
		{
			// Places two simple plates on the X axis, running outward from the column faces x =
			// ±h/2. Each is (Length - h)/2 long and offset half the trapezoid thickness in Y. The
			// layout matches the rectangular-section jfst_0, but uses the type-dependent Length
			// and Height.
			var length1 = 0.5 * Connection.Data.Column.Dimens.h;
			var length2 = Parameters.thick * 0.5;

			var solid = new REX.Common.Geometry.REXCompoundSolid ();
			/// ребро на низу консили
			var st0 = new REX.Common.Geometry.REXxyz ( length1, -1 * length2, GetDZ () );
			var sx0 = new REX.Common.Geometry.REXxyz ( 1, 0 );
			var sy0 = new REX.Common.Geometry.REXxyz ( 0, 0, 1 );
			var sz0 = new REX.Common.Geometry.REXxyz ( 0, 1, 0 );
			var length3 = (Length - Connection.Data.Column.Dimens.h) * 0.5;
			var height = Height;


			var tempSolid = Connection.StiffSimpleI.GetSingleSolid ( st0, sx0, sy0, sz0, length3, height );
			if(tempSolid != null)
				solid.AddSolid ( tempSolid );

			// ребро на верху консили
			st0.x = -1 * length1;
			st0.y = -1 * length2;
			sx0.x = -sx0.x;
			tempSolid = Connection.StiffSimpleI.GetSingleSolid ( st0, sx0, sy0, sz0, length3, height );
			if(tempSolid != null)
				solid.AddSolid ( tempSolid );
			return solid;
		}

		/// <summary>
		/// Работаем этой функцией...
		/// </summary>
		internal REX.Common.Geometry.REXSolid jfst_2 ()
		{
			// Places two simple plates along Y, each starting Thick beyond a flange tip at y =
			// ±(bf/2 + Thick) and running outward (width - bf - Thick)/2. The second is the first
			// turned half a turn about the column axis. Example: width = 500, bf = 200 and Thick =
			// 20 give plates 140 long starting at y = ±120.
			var length1 = Thick * 0.5;
			var length2 = Connection.Data.Column.Dimens.bf * 0.5 + Thick;
			/// первый stiff
			var st0 = new REX.Common.Geometry.REXxyz ( length1, length2, GetDZ () );
			var sx0 = new REX.Common.Geometry.REXxyz ( 0, 1 );
			var sy0 = new REX.Common.Geometry.REXxyz ( 0, 0, 1 );
			var sz0 = new REX.Common.Geometry.REXxyz ( -1, 0 );
			var length3 = (Parameters.width - Connection.Data.Column.Dimens.bf - Thick) * 0.5;
			var height = Height;
			var solid = new REX.Common.Geometry.REXCompoundSolid ();

			var tempSolid = Connection.StiffSimpleI.GetSingleSolid ( st0, sx0, sy0, sz0, length3, height );
			if(tempSolid != null)
				solid.AddSolid ( tempSolid );
			/// второй stiff
			st0.x = -1 * length1;
			st0.y = -1 * length2;
			sx0.y = -sx0.y;
			sz0.x = -sz0.x;
			tempSolid = Connection.StiffSimpleI.GetSingleSolid ( st0, sx0, sy0, sz0, length3, height );
			if(tempSolid != null)
				solid.AddSolid ( tempSolid );
			return solid;
		}

		/// <summary>
		/// Работаем этой функцией...
		/// </summary>
		internal REX.Common.Geometry.REXSolid jfst_3 ()
		{
			// Places four simple plates along Y at the column faces x = ±h/2, starting at y =
			// ±(bf/2 + Thick), with the same length as in jfst_2. Each step changes one coordinate
			// and one axis sign, and sz0 points in X toward the column axis.
			double length1 = 0.5 * Connection.Data.Column.Dimens.h;
			double length2 = 0.5 * Connection.Data.Column.Dimens.bf + Thick;
			/// первый stiff
			var st0 = new REX.Common.Geometry.REXxyz ( length1, length2, GetDZ () );
			var sx0 = new REX.Common.Geometry.REXxyz ( 0, 1 );
			var sy0 = new REX.Common.Geometry.REXxyz ( 0, 0, 1 );
			var sz0 = new REX.Common.Geometry.REXxyz ( -1, 0 );
			var length3 = (Parameters.width - Connection.Data.Column.Dimens.bf - Thick) * 0.5;
			var height = Height;
			var solid = new REX.Common.Geometry.REXCompoundSolid ();

			var tempSolid = Connection.StiffSimpleI.GetSingleSolid ( st0, sx0, sy0, sz0, length3, height );
			if(tempSolid != null)
				solid.AddSolid ( tempSolid );
			/// второй stiff
			st0.x = -1 * length1;
			sz0.x = 1;
			tempSolid = Connection.StiffSimpleI.GetSingleSolid ( st0, sx0, sy0, sz0, length3, height );
			if(tempSolid != null)
				solid.AddSolid ( tempSolid );
			/// третий stiff
			st0.y = -1 * length2;
			sx0.y = -1;
			tempSolid = Connection.StiffSimpleI.GetSingleSolid ( st0, sx0, sy0, sz0, length3, height );
			if(tempSolid != null)
				solid.AddSolid ( tempSolid );
			/// четвертый stiff
			st0.x = length1;
			sz0.x = -1;
			tempSolid = Connection.StiffSimpleI.GetSingleSolid ( st0, sx0, sy0, sz0, length3, height );
			if(tempSolid != null)
				solid.AddSolid ( tempSolid );
			return solid;
		}

		/// <summary>
		/// Класс создает контур элемента ребра жёсткости
		/// </summary>
		public REX.Common.Geometry.REXSolid GetSolid ()
		{
			var solid = new REX.Common.Geometry.REXCompoundSolid ();

			solid.AddSolid ( jfst_0 () );

			// subType values 0 to 7 pick every combination of the jfst_1, jfst_2 and jfst_3
			// groups, added to the jfst_0 pair: 4 = 1+2, 5 = 1+3, 6 = 2+3, and 7 = all three.
			int BaseStiffType = (int)Parameters.subType;
			switch(BaseStiffType)
			{
				case 0:
					break;

				case 1:
					solid.AddSolid ( jfst_1 () );
					break;

				case 2:
					solid.AddSolid ( jfst_2 () );
					break;

				case 3:
					solid.AddSolid ( jfst_3 () );

					break;

				case 4:
					solid.AddSolid ( jfst_1 () );
					solid.AddSolid ( jfst_2 () );
					break;

				case 5:
					solid.AddSolid ( jfst_1 () );
					solid.AddSolid ( jfst_3 () );
					break;

				case 6:
					solid.AddSolid ( jfst_2 () );
					solid.AddSolid ( jfst_3 () );
					break;

				case 7:
					solid.AddSolid ( jfst_1 () );
					solid.AddSolid ( jfst_2 () );
					solid.AddSolid ( jfst_3 () );
					break;

				default:
					// Larger values are read as the pinned complex type one lower, so subType 8
					// gives type value 7. That type is written back into the shared data before
					// the pinned element builds, and the jfst_0 pair added above is dropped.
					Connection.Data.BaseStiffTypes.pinnComplStiffType = ((Data.BaseStiffTypesParams.PinnComplStiffTypes)BaseStiffType - 1);
					return Connection.StiffSimplePinnedI.GetSolid ();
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
