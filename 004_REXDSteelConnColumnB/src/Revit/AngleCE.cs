namespace REX.DSteelConnColumnB.Revit
{
	using Common.Revit.Steel.Connections;
	using Common.Geometry;
	using ContentGenerator.Families;
	using ContentGenerator.Geometry;
	using static Data;

	/// <summary>
	/// Class of connect element that represent an angle welded
	/// to upper plate of connection element.
	/// 
	/// Class contains only geometry for construction - Solid
	/// for testing and graphics design.
	/// </summary>
	internal class AngleCE : ConnectionColumnBElement, IConnectElement
	{
		/// <summary>
		/// Information if element exists or only reserves place for further work.
		/// </summary>
		public bool Exists;

		/// <summary>
		/// Key used as the user material of every angle solid; GetMaterial(true) returns it.
		/// </summary>
		public AngleCE(ConnectionColumnB conn)
			: base(conn)
		{
			paramMaterialName = "Material - angle";
		}

		/// <summary>
		/// Gets the parameters.
		/// </summary>
		/// <value>The parameters.</value>
		public AnglesParams Parameters { get { return Connection.Data.Angles; } }

		/// <summary>
		/// Try to get the parameters of diameter, head diagonal and head height
		/// </summary>
		/// <param name="diameter">OUT Diameter</param>
		/// <param name="headDiagonal">OUT Head Diagonal</param>
		/// <param name="headHeight">OUT Head Height</param>
		/// <returns>FALSE if error</returns>
		public bool TryGetBoltsCharacteristics(out double diameter, out double headDiagonal, out double headHeight)
		{
			// Null when Parameters.diam is not a loaded bolt symbol, for example before the bolt
			// catalogue has been read.
			REXFamilyType_Bolt bolt = Connection.ThisMainExtension.RevitFactory.RevitData.GetFamilyBolt(Parameters.diam);
			// The outputs are zeroed before the null check, so a false result always leaves all
			// three at zero.
			diameter = 0;
			headDiagonal = 0;
			headHeight = 0;
			if (bolt == null)
			{
				return false;
			}
			else
			{
				diameter = bolt.Parameters.Diameter;
				headDiagonal = bolt.Parameters.HeadDiag;
				headHeight = bolt.Parameters.HeadHeight;
				return true;
			}
		}

		/// <summary>
		/// Gets the DX.
		/// </summary>
		/// <returns>System.Double.</returns> 
		public double GetDX()
		{
			// Half the angle length. The two angles are placed at x = +l/2 and -l/2, so with l =
			// 200 they sit at 100 and -100.
			return 0.5 * Parameters.l;
		}

		/// <summary>
		/// Gets the DY.
		/// </summary>
		/// <returns>System.Double.</returns>
		public double GetDY()
		{
			// Half the column web thickness: each angle is set off this far from the web centre,
			// one on each side.
			return 0.5 * Connection.Data.Column.Dimens.tw;
		}

		/// <summary>
		/// Gets the DZ.
		/// </summary>
		/// <returns>System.Double.</returns>
		public double GetDZ()
		{
			// Top face of the lower plate, the level the angles and bolts are built on.
			return Connection.DownPlate.GetDZ() + Connection.DownPlate.Parameters.thick;
		}

		private REXSolid GetBoltSolid(REXxyz origin)
		{
			// The bolt axis points along -Y, through both angles and the column web.
			REXxyz aux = new REXxyz(0, -1, 0);

			double diam;
			double headD;
			double headH;
			if (!TryGetBoltsCharacteristics(out diam, out headD, out headH)) return null;
			// Grip through two angle thicknesses and the web. With tf = 10 and tw = 8, h1 = 28 and
			// h2 = 28 + 2 * headH.
			double h1 = 2 * Parameters.section.Dimens.tf + Connection.Data.Column.Dimens.tw;
			double h2 = h1 + 2 * headH;
			Bolt newBolt = new Bolt(headD, headH, diam, h2, diam, headH, h1, origin, aux, EBoltAlign.ALIGN_NUT);
			return newBolt.GetSolid();
		}

		private REXSolid GetSingleSolid(REXxyz origin, REXxyz x, REXxyz y, REXxyz z)
		{
			// Only the first shape of the profile contour is extruded; null when the profile or
			// its contour is missing.
			Contour_Section sectionContour = Connection.ThisMainExtension.RevitFactory.GetContourSection(Parameters.section.name);
			if (sectionContour == null) return null;
			if (sectionContour.Shape == null || sectionContour.Shape.Count < 1)
				return null;
			System.Collections.Generic.List<ContourElem> elems = sectionContour.Shape[0].ElemList;
			if (elems == null || elems.Count == 0) return null;

			REXxyz vOrigin = new REXxyz(origin);
			REXxyz vX = new REXxyz(x);
			REXxyz vY = new REXxyz(y);
			REXxyz vZ = new REXxyz(z);

			REXExtrusion extrusion = new REXExtrusion(Parameters.l, false);
			bool bStarted = false;
			foreach (ContourElem elem in elems)
			{
				EContElemType enType = elem.ElemType;
				if (enType == EContElemType.LINE)
				{
					ContourLine contourLine = elem as ContourLine;
					// The contour starts at the start point of the first line or arc, and later
					// elements only add their end points, so they must follow on end to start.
					// Other element types are skipped.
					if (!bStarted)
					{
						extrusion.StartContour(vOrigin, contourLine.Start, vX, vY, vZ);
						bStarted = true;
					}
					extrusion.LineTo(contourLine.End);
				}
				else if (enType == EContElemType.ARC)
				{
					ContourArc contourArc = elem as ContourArc;
					if (!bStarted)
					{
						extrusion.StartContour(vOrigin, contourArc.Start, vX, vY, vZ);
						bStarted = true;
					}
					// The middle point fixes which way the arc bends between its ends.
					extrusion.ArcTo(contourArc.End, contourArc.GetMiddlePoint(ECoords.CARTESIAN));
				}
			}
			return extrusion;
		}

		/// <summary>
		/// Gets the solid.
		/// </summary>
		/// <returns>REXSolid.</returns>
		public REXSolid GetSolid()
		{
			// First angle: bf beyond the web face at y = tw/2 + bf, and hadd above the plate top.
			REXxyz origin = new REXxyz(GetDX(), GetDY() + Parameters.section.Dimens.bf, GetDZ() + Parameters.section.Dimens.hadd);
			REXxyz x = new REXxyz(0, 1, 0);
			REXxyz y = new REXxyz(0, 0, 1);
			REXxyz z = new REXxyz(-1, 0, 0);

			REXCompoundSolid compSolid = new REXCompoundSolid();
			REXSolid singleSolid = GetSingleSolid(origin, x, y, z);
			// If either angle cannot be built, the whole result is null, not a partial solid.
			if (singleSolid == null) return null;
			singleSolid.SetMaterial(paramMaterialName);
			compSolid.AddSolid(singleSolid);

			// Second angle: the origin's x and y and both horizontal axes are negated in place.
			// This is a half turn about the vertical axis that keeps the axes right-handed and
			// puts the angle on the other side of the web.
			origin.x = -origin.x;
			origin.y = -origin.y;
			x.y = -x.y;
			z.x = -z.x;
			singleSolid = GetSingleSolid(origin, x, y, z);
			if (singleSolid == null) return null;
			singleSolid.SetMaterial(paramMaterialName);
			compSolid.AddSolid(singleSolid);

			// The bolt row starts a in from the column edge at -h/2, on the outer face of the -Y
			// angle, at half the angle height. With h = 300, a = 50, e = 100 and n = 3, the bolts
			// are at x = -100, 0 and 100.
			origin.x = -0.5 * Connection.Data.Column.Dimens.h + Parameters.a;
			origin.y = -(GetDY() + Parameters.section.Dimens.tf);
			origin.z = GetDZ() + 0.5 * Parameters.section.Dimens.h;
			for (int i = 0; i < Parameters.n; i++)
			{
				REXSolid boltSolid = GetBoltSolid(origin);
				// A missing bolt family drops the bolts but keeps the angles.
				if (boltSolid != null)
					compSolid.AddSolid(boltSolid);
				origin.x += Parameters.e;
			}
			return compSolid;
		}

		/// <summary>
		/// Gets the material key for connection element.
		/// </summary>
		/// <param name="param">true returns user material - parameters, 
		/// false return material parameter of profile.</param>
		/// <returns></returns>
		public override string GetMaterial(bool param)
		{
			// False gives the material stored with the profile; true gives the user key set in the
			// constructor.
			if (!param)
				return Parameters.section.materialName;
			else
				return paramMaterialName;
		}
	}
}
