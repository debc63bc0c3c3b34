/*
 * Models a beam-to-column end-plate connection and turns it into a list of solids. ConnectionB2C
 * creates one element object for each part, passing itself in. Each element reads its sizes from
 * the shared Connection.Data and asks its sibling elements for positions. Positions chain
 * together: beam.GetX uses column.GetDx, bracket positions use beam.GetX and the front plate
 * thickness, the front plate position uses the bracket flange points, and the column extension
 * uses the front plate position. Persistence writes and reads either the beam/column id pair or
 * one id list, chosen by SerialContext, which has to be set before OnLoad or OnSave runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

using REX.Common.Revit;
using REX.Common.Revit.Steel;
using REX.Common.Revit.Steel.Connections;
using REX.Common.Revit.Parameters;

using System.IO;
using System.Windows.Forms;
using System.Drawing;
using REX.Common;
using REX.Common.Geometry;
using REX.Common.Robot.Tools;
using REX.Common.Steel.Connections;

namespace REX.DSteelConnB2CEP.Main.Revit
{
	using AnyType = Object;

	#region ConnectionB2C

	/// <summary>
	/// Owns every part of one connection, so all part objects share its Data, its material labels
	/// and its extension flags.
	/// </summary>
	internal class ConnectionB2C : REXRvtSteelConnection<Data,REXRevitData_B2CEP,
		ConnectionB2C,
		Extension>, IREXRevitData
	{
		#region locals

		public BeamCE beam;
		public ColumnCE column;
		public FamilyInstance element;

		public FrontPlateCE frontPlate;
		public ColumnPlateCE ColumnPlateUpper;
		public ColumnPlateCE ColumnPlateLower;
		public BracketCE BracketUpper;
		public BracketCE BracketLower;
		public TennsionPlateCE TensionUpper;
		public TennsionPlateCE TensionLower;
		public ColumnHorStiffnersCE ColHorStiff;
		public BeamVerStiffnersCE BeamVerStiff;
		public ColumnAddStiffnersCE ColAddStiff;
		public BoltsFrontPlateArrangCE Bolts;

        public Face face;
        public REXxyz Point;
        public REXxyz Normal;

		/// <summary>
		/// Chooses what the persistence methods store: the single beam/column id pair (complex),
		/// one of the two id lists (beam, column), or nothing (none).
		/// </summary>
		public enum ESerialContB2CEP
		{
			complex,
			column,
			beam,
			none
		}

		/// <summary>
		/// Element ids kept as plain ints; they are turned back into ElementId only when written to
		/// extensible storage.
		/// </summary>
		public List<int> ColumnConnectionList;
		public List<int> BeamConnectionList;
		public int ColumnId;
		public int BeamId;
		public ESerialContB2CEP SerialContext;
		public bool Serialized;

        public bool extendBeam;
        public bool extendColumn;

		/// <summary>
		/// Every part gets this connection in its constructor, and each upper/lower pair is told
		/// its side with true for upper and false for lower. A new connection starts in the complex
		/// context, with empty id lists and the fixed material labels already set.
		/// </summary>
		public ConnectionB2C(RevitB2CEPFactory fact)
			: base(fact)
		{
			beam = new BeamCE(this);
			column = new ColumnCE(this);
			frontPlate = new FrontPlateCE(this);
			ColumnPlateLower = new ColumnPlateCE(this, false);
			ColumnPlateUpper = new ColumnPlateCE(this, true);
			BracketUpper = new BracketCE(this, true);
            TensionUpper = new TennsionPlateCE(this, true);
			BracketLower = new BracketCE(this, false);
			TensionLower = new TennsionPlateCE(this, false);
			Bolts = new BoltsFrontPlateArrangCE(this);
			ColHorStiff = new ColumnHorStiffnersCE(this);
			BeamVerStiff = new BeamVerStiffnersCE(this);
			ColAddStiff = new ColumnAddStiffnersCE(this);
			SerialContext = ESerialContB2CEP.complex;
			Serialized = false;
			BeamConnectionList = new List<int>();
			ColumnConnectionList = new List<int>();

			SetMaterialNames();
		}

        /// <summary>
        /// These fixed labels are what each part returns from GetMaterial(true); GetMaterial(false)
        /// returns the material name taken from the part's parameters instead.
        /// </summary>
        private void SetMaterialNames()
        {
            MatStiffUp = "Material - stiffening upper";
            MatStiffLower = "Material - stiffening lower";
            MatStiffVert = "Material - stiffeners vertical";
            MatStiffHor = "Material - stiffeners horizontal";
            MatStiffAdd = "Material - stiffeners additionals";
            MatFrontPlate = "Material - front plate";
            MatColBracketUpper = "Material - column bracket upper";
            MatColBracketLower = "Material - column bracket lower";
            MatBracketUpper = "Material - bracket upper";
            MatBracketLower = "Material - bracket lower";
            MatColumn = "Material - column";
            MatBeam = "Material - beam";
        }
        #region REXbject

		/// <summary>
		/// Only streams with Version below 4 carry data here, and which data is read depends on the
		/// current SerialContext. The none context, and any stream at Version 4 or above, leaves
		/// every field unchanged.
		/// </summary>
		public override bool OnLoad(ref BinaryReader Data, long Version)
		{
			if (Version < 4)
			{
				switch (SerialContext)
				{
					case ESerialContB2CEP.complex:
						BeamId = Data.ReadInt32();
						ColumnId = Data.ReadInt32();
						break;
					case ESerialContB2CEP.beam:
						BeamConnectionList = LoadIntList(ref Data);
						break;
					case ESerialContB2CEP.column:
						ColumnConnectionList = LoadIntList(ref Data);
						break;
				}
			}
			return true;
		}

		/// <summary>
		/// Writes nothing to the binary stream and only reports success.
		/// </summary>
		public override bool OnSave(ref BinaryWriter Data, long Version)
		{
			return true;
		}
		#endregion
		#region RvtStructuralConnection
		#region GetSolid
        /// <summary>
        /// The front plate, its holes, the bolts and both column plates are added only for a bolted
        /// connection; the holes solid is built from the front plate solid. Brackets, tension
        /// plates and stiffeners are always added, and the column and beam extension solids only
        /// when their flags are set.
        /// </summary>
        public override List<REXSolid> GetSolidList()
        {
            List<REXSolid> PlateList = new List<REXSolid>();

            if (Data.Global.isBolted)
            {
                REXSolid FrontPlaneSolid = frontPlate.GetSolid();
                REXSolid HolesSolid = Bolts.GetHoles(FrontPlaneSolid);
                REXSolid BoltsSolid = Bolts.GetSolid();
                PlateList.Add(FrontPlaneSolid);
                PlateList.Add(HolesSolid);
                PlateList.Add(BoltsSolid);
                PlateList.Add(ColumnPlateUpper.GetSolid());
                PlateList.Add(ColumnPlateLower.GetSolid());
            }
            PlateList.Add(BracketLower.GetSolid());
            PlateList.Add(TensionLower.GetSolid());
            PlateList.Add(BracketUpper.GetSolid());
            PlateList.Add(TensionUpper.GetSolid());
            PlateList.Add(ColHorStiff.GetSolid());
            PlateList.Add(BeamVerStiff.GetSolid());
            PlateList.Add(ColAddStiff.GetSolid());

            if (extendColumn)
            {
                PlateList.Add(column.GetSolid());
            }
            if (extendBeam )
            {
                PlateList.Add(beam.GetSolid());
            }

            return PlateList;
        }
		#endregion
		#region REXRevitData

        /// <summary>
        /// The serialization type set before reading (0, 1 or 2) matches the one OnSave sets for
        /// the same context, so a round trip works only if SerialContext is the same on both sides.
        /// </summary>
        public bool OnLoad(REXExtensibleStorageReader Data)
        {
            switch (SerialContext)
            {
                case ESerialContB2CEP.complex:
                    Data.SetSerializationType(0);
                    BeamId = Data.Read<ElementId>("BeamId").IntegerValue;
                    ColumnId = Data.Read<ElementId>("ColumnId").IntegerValue;
                    break;
                case ESerialContB2CEP.beam:
                    Data.SetSerializationType(1);
                    IList<ElementId> beamtemp = Data.Read<IList<ElementId>>("BeamConnectionList");
                    BeamConnectionList = new List<int>();
                    // The list is replaced rather than appended to, so ids that were loaded
                    // earlier are discarded.
                    foreach (ElementId ei in beamtemp)
                        BeamConnectionList.Add(ei.IntegerValue);
                    break;
                case ESerialContB2CEP.column:
                    Data.SetSerializationType(2);
                    IList<ElementId> columntemp = Data.Read<IList<ElementId>>("ColumnConnectionList");
                    ColumnConnectionList = new List<int>();
                    foreach (ElementId ei in columntemp)
                        ColumnConnectionList.Add(ei.IntegerValue);
                    break;
            }
            return true;
        }

        /// <summary>
        /// The int ids are wrapped in new ElementId objects. In the none context nothing is
        /// written, yet the method still returns true.
        /// </summary>
        public bool OnSave(REXExtensibleStorageWriter Data)
        {
            switch (SerialContext)
            {
                case ESerialContB2CEP.complex:
                    Data.SetSerializationType(0);
                    Data.Write<ElementId>("BeamId", new ElementId(BeamId));
                    Data.Write<ElementId>("ColumnId", new ElementId(ColumnId));
                    break;
                case ESerialContB2CEP.beam:
                    Data.SetSerializationType(1);
                    List<ElementId> beamids = new List<ElementId>();
                    BeamConnectionList.ForEach(o => beamids.Add(new ElementId(o)));
                    Data.Write<ElementId>("BeamConnectionList", beamids);
                    break;
                case ESerialContB2CEP.column:
                    Data.SetSerializationType(2);
                    List<ElementId> columnids = new List<ElementId>();
                    ColumnConnectionList.ForEach(o => columnids.Add(new ElementId(o)));
                    Data.Write<ElementId>("ColumnConnectionList", columnids);
                    break;
            }
            return true;
        }

		#endregion

		#endregion
		#endregion

        
        #region Material names
        //stiffeners
        public string MatStiffUp;
        public string MatStiffLower;
        public string MatStiffVert;
        public string MatStiffHor;
        public string MatStiffAdd;

        //front plate
        public string MatFrontPlate;

        //column brackets
        public string MatColBracketUpper;
        public string MatColBracketLower;
        
        //beam brackets
        public string MatBracketUpper;
        public string MatBracketLower;

        //column beam
        public string MatColumn;
        public string MatBeam;

        #endregion
    }

	#endregion



	#region ConnectionB2CElement
	/// <summary>
	/// Shared base for all connection parts; it only forwards the owning connection to
	/// REXRvtConnectionElement.
	/// </summary>
	internal abstract class ConnectionB2CElement : REXRvtConnectionElement<Data,REXRevitData_B2CEP,
	ConnectionB2C,
		Extension>
	{
		public ConnectionB2CElement(ConnectionB2C conn)
			: base(conn)
		{

		}
	}

	#endregion


	#region BeamConnElement
	/// <summary>
	/// The beam end that takes part in the connection, placed by the beam angle and extended by dx
	/// when a solid is needed.
	/// </summary>
	internal class BeamCE : ConnectionB2CElement
	{


		#region locals
		public FamilyInstance element;
		/// <summary>
		/// Profile points of the beam section. contour[0] both opens and closes the loop, so the
		/// list needs at least one point whenever dx is not below EpsilonLength.
		/// </summary>
		public List<REXxyz> contour;
		public double dx;
        public bool reversed;
        /// <summary>
        /// Chooses the sign of dx in GetExtensionNeeded: -dx when set, +dx otherwise.
        /// </summary>
        public bool inside;
		#endregion

		//normal shortcuts
		public Data.BeamParams Parameters
		{
			get
			{
				// Reads and writes straight through to Connection.Data.Beam, so every other part
				// sees any change at once.
				return Connection.Data.Beam;
			}
			set
			{
				Connection.Data.Beam = value;
			}
		}

		public BeamCE(ConnectionB2C conn)
			: base(conn)
		{

		}

		/// <summary>
		/// Vertical height that the inclined beam cuts: h / cos(angle). With h = 0.4, an angle of 0
		/// gives 0.4 and an angle of PI/3 gives 0.8.
		/// </summary>
		public double GetDx()
		{
			double height = Parameters.Section.Dimens.h;
			return height / Math.Cos(GetAngle());
		}

        /// <summary>
        /// Centres the beam's cut height on the column's x, which ColumnCE.GetDx fixes at 0. With a
        /// cut height of 0.4 the upper edge is at -0.2 and the lower edge at +0.2.
        /// </summary>
        public double GetX(bool up)
        {
            double dx = GetDx();
			if (up)
			{
                return Connection.column.GetDx() - dx/2;
			}
			else
			{
                return Connection.column.GetDx() + dx/2;
			}
        }
		public double GetAngle()
		{
			return Parameters.angle;
		}
        /// <summary>
        /// Rotates the local x axis by the beam angle and maps the first result component to z and
        /// the second to x, leaving y at zero.
        /// </summary>
        public REXxyz GetLocalNormVector()
        {
            double[] ng = { 1, 0, 0 };
            double angle = GetAngle();
            double[] n = REXGeometry.RotateXYClockwiseManyPoints(ng, angle);

            return new REXxyz(n[1],0,n[0]);

        }
		/// <summary>
		/// vektor pro výšku nosníku
		/// </summary>
		/// <returns></returns>
		public REXxyz GetLocalWebVector()
		{
            // Same rotation as the normal vector, applied to the y axis instead, with the same
            // mapping of components to z and x.
            double[] ng = { 0,1,0 };
            double angle = GetAngle();
            double[] n = REXGeometry.RotateXYClockwiseManyPoints(ng, angle);

            return new REXxyz(n[1], 0, n[0]);
		}
        public override string GetMaterial(bool param)
        {
            if (param)
                return Connection.MatBeam;
            else
                return Parameters.Section.materialName;
        }
        /// <summary>
        /// dx with a sign taken from inside, plus half the depth gained by the slope. With dx =
        /// 0.1, h = 0.4 and an angle of PI/4, the result is 0.1 + 0.4·1/2 = 0.3, or 0.1 when inside
        /// is set.
        /// </summary>
        public double GetExtensionNeeded()
        {
            double DxFactor = inside ? -1 : 1;
            double RotFactor = Parameters.Section.Dimens.h * Math.Tan(Math.Abs(GetAngle())) / 2;

            return DxFactor * dx + RotFactor;
        }

		/// <summary>
		/// Builds the beam extension and a rectangular companion extrusion, and returns both
		/// together as one compound solid.
		/// </summary>
		public override REXSolid GetSolid()
		{
            REXxyz Normal = GetLocalNormVector();
            REXxyz MainVec = Normal * dx;
			Normal *= -1;
			REXxyz WebDir = GetLocalWebVector();
            double length = GetExtensionNeeded();

            // When the normal is almost vertical, the start point moves to Normal·(length−dx) and
            // the normal flips back again.
            if (Math.Abs(Math.Abs(Normal.z)-1) < REXGeometry.EpsilonLength)
            {
				MainVec = Normal * (length-dx);
				Normal *= -1;

			}

            REXExtrusion BeamExtrusion = new REXExtrusion(length);
            // A dx below EpsilonLength, zero or negative included, returns the extrusion with no
            // contour and no material.
            if (dx < REXGeometry.EpsilonLength)
                return BeamExtrusion;

            //start is in center

            BeamExtrusion.StartContour(MainVec, contour[0], new REXxyz(0, 1, 0), GetLocalWebVector(), Normal);
			for (int i = 1; i < contour.Count; i++)
			{
				BeamExtrusion.LineTo(contour[i]);
			}
			// Returning to contour[0] closes the profile loop.
			BeamExtrusion.LineTo(contour[0]);
            BeamExtrusion.Material = GetMaterial(true);
			double x0 = GetX(true);
			double x1 = GetX(false);

			// Widens the beam's x band by the extension length on both sides. With x0 = -0.2, x1 =
			// 0.2 and length = 0.3, the band becomes -0.5 to 0.5, y reaches ±2b, and the depth w
			// is 0.6.
			x0 -= length;
			x1 += length;
			double y = Parameters.Section.Dimens.b * 2;
			double w = 2 * length;
			// This second extrusion is created with the extra true flag, starts at z = -w, and
			// uses BeamExtrusion as its x-direction reference.
			REXExtrusion Void = new REXExtrusion(w, true);
			Void.StartContour(new REXxyz(0, 0, -w),
				new REXxyz(x0, -y, 0),
				BeamExtrusion, //xdirection
				new REXxyz(1, 0, 0),
				new REXxyz(0, 1, 0),
				new REXxyz(0, 0, 1));
			Void.LineTo(new REXxyz(x0, y));
			Void.LineTo(new REXxyz(x1, +y));
			Void.LineTo(new REXxyz(x1, -y));
            Void.LineTo(new REXxyz(x0, -y));

            REXCompoundSolid retval = new REXCompoundSolid();
            retval.AddSolid(BeamExtrusion);
            retval.AddSolid(Void);

            return retval;
		}
    }

	#endregion

	#region ColumnConnElement

	/// <summary>
	/// The column part. Its solid is only a stub of section contour, sized from how far the front
	/// plate reaches past dxup.
	/// </summary>
	internal class ColumnCE : ConnectionB2CElement
	{
		#region locals
		public FamilyInstance element;
		public List<REXxyz> contour;
		/// <summary>
		/// Offsets subtracted from the front plate edge positions, for the upper and lower side
		/// respectively.
		/// </summary>
		public double dxup;
		public double dxdown;

        #endregion

        //normal shortcuts
        public SectionParams Parameters
        {
            get
            {
                return Connection.Data.Column;
            }
        }

		public ColumnCE(ConnectionB2C conn)
			: base(conn)
		{

		}

        /// <summary>
        /// The column sets the x origin of the connection, so it always returns 0, and the beam's
        /// GetX centres on it.
        /// </summary>
        public double GetDx()
        {
            return 0;
        }

        public override string GetMaterial(bool param)
        {
            if (param)
                return Connection.MatColumn;
            else
                return Parameters.materialName;
        }
        
        /// <summary>
        /// Remaining length between the front plate edge and the column offset on the chosen side.
        /// For example, |−0.3| − 0.1 gives 0.2.
        /// </summary>
        public double GetExtensionNeeded(bool up)
		{
            double dxUp = Math.Abs(Connection.frontPlate.GetX(true));
            double dxDown = Math.Abs(Connection.frontPlate.GetX(false));
            double RestLength;
            if (up)
			{
                RestLength = (dxUp - dxup);
            }
			else
			{
                RestLength = (dxDown - dxdown);
            }
            return RestLength;

        }

        /// <summary>
        /// Uses only the upper front plate edge together with dxup. The lower side is not used
        /// here.
        /// </summary>
        public override REXSolid GetSolid()
		{
			double component = Connection.frontPlate.GetX(true);

            double ColumnDx = component + dxup;
            // With a component of -0.3 and dxup = 0.1, ColumnDx is -0.2 and the extrusion length
            // is 0.2.
            REXExtrusion ColExtrusion = new REXExtrusion(Math.Abs(ColumnDx));

            // Only a ColumnDx that is clearly negative gets a contour. A positive value or one
            // near zero returns the empty extrusion.
            if (ColumnDx>REXGeometry.EpsilonLength || Math.Abs(ColumnDx) <REXGeometry.EpsilonLength)
				return ColExtrusion;

            //start is in center
			ColExtrusion.StartContour(new REXxyz(component, 0, -Parameters.Dimens.h / 2), contour[0], new REXxyz(0, 1, 0), new REXxyz(0, 0, 1), new REXxyz(1, 0, 0));

            for (int i = 1; i < contour.Count; i++)
			{
                ColExtrusion.LineTo(contour[i]);
			}
            ColExtrusion.LineTo(contour[0]);
            ColExtrusion.Material = GetMaterial(true);

            return ColExtrusion;
        }
	}

	#endregion


	#region FrontPlateElement

	/// <summary>
	/// The bolted front plate, placed between the two bracket flange points and given thickness
	/// only when it exists.
	/// </summary>
	internal class FrontPlateCE : ConnectionB2CElement // called from ConnectionB2C
	{

		#region Vars Shortcuts

		public Data.PlatesParams.FrontPlate Parameters
		{
			get
			{
				return Connection.Data.Plates.Front;
			}
		}

		#endregion

		public FrontPlateCE(ConnectionB2C conn)
			: base(conn)
		{
		}

        /// <summary>
        /// may be negative
        /// </summary>
        /// <returns></returns>
		public double GetDx()
		{
            // Horizontal shift that the plate thickness causes at the beam angle:
            // thick·tan(−angle). It is 0 when the beam is level or the connection is not bolted.
            if (Exists)
                return Parameters.Params.Dimens.thick * Math.Tan(-Connection.beam.GetAngle());
            else
                return 0;
        }

		/// <summary>
		/// local x based on theta that changes with flange and front plate thicknesess
		/// may be negative
		/// </summary>
		/// <returns></returns>
		public double GetX(bool up)
		{
            // Starts from the base flange point of the matching bracket, then moves inward by
            // posUp on the upper side or by posDown on the lower side.
            double x;
			if (up)
			{
                x = Connection.BracketUpper.GetExternalX(true);
                x -= Parameters.posUp;
			}
			else
			{
                x = Connection.BracketLower.GetExternalX(true);
                x += Parameters.posDown;
			}
			return x;
		}

		/// <summary>
		/// return height which is satisfactory
		/// has to be positive
		/// </summary>
		/// <returns></returns>
		public double GetHeight()
		{
            // Lower edge minus upper edge. Because the upper x lies toward negative values, this
            // normally comes out positive.
            return GetX(false) - GetX(true);
        }

		/// <summary>
		/// Later parts start their z from here, so brackets sit on the outer face of the plate when
		/// it exists and on z = 0 when it does not.
		/// </summary>
		public double GetZ()
		{
            double z = 0;
            if (Exists)
                z += Parameters.Params.Dimens.thick;
            return z;
        }

        /// <summary>
        /// The front plate exists exactly when the connection is bolted, so with no bolts its
        /// thickness and slope offset both drop to zero.
        /// </summary>
        public bool Exists
        {
            get
            {
                return Connection.Data.Global.isBolted;
            }
        }

        public override string GetMaterial(bool param)
        {
            if (param)
                return Connection.MatFrontPlate;
            else
                return Parameters.Params.Dimens.materialName;
        }
        public override REXSolid GetSolid()
		{
            REXxyz pt;
            REXxyz X;
            REXxyz Y;
            REXxyz Z;
            GetLocalCoordSys(out X, out Y, out Z, out pt);
            double th = Parameters.Params.Dimens.dimY;

            // dimY, dimX and thick are passed in that order to RectanglePlate, together with the
            // axes and origin from GetLocalCoordSys.
            return new RectanglePlate(X, Y, Z, pt,th, Parameters.Params.Dimens.dimX, Parameters.Params.Dimens.thick){Material = GetMaterial(true)}.GetSolid();
		}

        /// <summary>
        /// Uses the global axes unchanged; only the origin depends on the plate parameters.
        /// </summary>
        public void GetLocalCoordSys(out REXxyz X, out REXxyz Y, out REXxyz Z, out REXxyz pt)
        {
            double xstart = GetX(true);
            // The second coordinate is offset by half of dimX, so the plate is centred across
            // zero.
            double zstart = -Parameters.Params.Dimens.dimX/2;//centers
            pt = new REXxyz(xstart, zstart, 0);
            X = new REXxyz(1,0,0);
            Y = new REXxyz(0,1,0);
            Z = new REXxyz(0,0,1);
        }

		#region bracket interactions

		#endregion
	}
	#endregion

	#region ColumnPlateCE
	/// <summary>
	/// Pair of plates on the column flange behind the bolts, one part for the upper side and one
	/// for the lower side, chosen by up.
	/// </summary>
	internal class ColumnPlateCE : ConnectionB2CElement
	{
		public bool up;

		#region Vars Shortcut

        public Data.PlatesParams.ColumnPlate Parameters
        {
            get
            {
                if (up)
                {
                    return Connection.Data.Plates.ColumnUp;
                }
                else
                {
                    return Connection.Data.Plates.ColumnDown;
                }
            }
        }


		#endregion

        public ColumnPlateCE(ConnectionB2C conn, bool up)
            : base(conn)
        {
            this.up = up;
        }

        /// <summary>
        /// The range starts at the bolt row x from Bolts and runs dimY − pos toward the upper or
        /// lower side. With x1 = 0.1, dimY = 0.2 and pos = 0.05, the upper range is [0.1, 0.25] and
        /// the lower range is [−0.05, 0.1]. Both ends count as inside.
        /// </summary>
        public bool IsBoltInRange(double x)
        {
            if (!Parameters.exist)
                return false;
            double x1 = Connection.Bolts.GetX(true, up);

            double coeff = up ? 1 : -1;
            double x2 = x1 + coeff * (Parameters.Params.Dimens.dimY - Parameters.pos);

            if (up)
            {
                if (x >= x1 && x <= x2)
                    return true;
            }
            else
            {
                if (x >= x2 && x <= x1)
                    return true;
            }
            return false;




        }

        /// <summary>
        /// Reach of the plate past its bolt offset, or 0 when the plate does not exist. The bolt
        /// centring in GetSolid depends on this.
        /// </summary>
        public double GetDepth()
        { 
            if(!Parameters.exist)
                 return 0;
            return Parameters.Params.Dimens.dimY - Parameters.pos;
        }

		/// <summary>
		/// left mirrors the plate across y and up chooses its x direction. The origin sits at the
		/// bolt row moved back by pos, and below the column flange by the flange thickness plus the
		/// plate thickness.
		/// </summary>
		private void AddColumnPlate(bool left, double centerY, double boltX, REXCompoundSolid PC)
		{
			double coeff = left ? -1 : 1;
            double coeff2 = up ? 1 : -1;

            REXxyz X = new REXxyz(0, coeff, 0);
			REXxyz Z = new REXxyz(0, 0, 1);
            REXxyz Y = new REXxyz(coeff2, 0, 0);
            REXxyz pt = new REXxyz(boltX -coeff2*Parameters.pos, coeff*centerY, -Connection.column.Parameters.Dimens.tf - Parameters.Params.Dimens.thick);
            RectanglePlate plate = new RectanglePlate(X, Y, Z, pt, Parameters.Params.Dimens.dimX, Parameters.Params.Dimens.dimY, Parameters.Params.Dimens.thick);
            plate.Material = GetMaterial(true);
            PC.AddSolid(plate.GetSolid());
        }
        public override string GetMaterial(bool param)
        {
            if (param)
                if (!up)
                    return Connection.MatColBracketLower;
                else
                    return Connection.MatColBracketUpper;
            else
                return Parameters.Params.Dimens.materialName;
        }

        public override REXSolid GetSolid()
		{
			// Shifts the bolt centre by half the plate width so that the two mirrored plates line
			// up with the bolts.
			double centerY = Connection.Bolts.GetYCenterOfBolts(GetDepth(), up) - Parameters.Params.Dimens.dimX / 2;
            double boltX = Connection.Bolts.GetX(true, up);

            REXCompoundSolid PC = new REXCompoundSolid();

            // With no plate, an empty compound solid is returned, and GetSolidList still adds it.
            if (Parameters.exist)
            {
                AddColumnPlate(true, centerY, boltX, PC);
                AddColumnPlate(false, centerY, boltX, PC);
            }


            return PC;
        }
    }

	#endregion

	#region BracketCE

	/// <summary>
	/// A bracket or vertical stiffener under or over the beam. Its base sits on the front plate,
	/// and its top follows the slope of the beam.
	/// </summary>
	internal class BracketCE : ConnectionB2CElement
	{
		private bool up;

		public BracketCE(ConnectionB2C conn, bool up)
			: base(conn)
		{
			this.up = up;
		}

		public Data.BracketParams Parameters
		{
			get
			{
				if (up)
				{
					return Connection.Data.BracketUpper;
				}
				else
				{
					return Connection.Data.BracketLower;
				}
			}
		}

		

		/// <summary>
		/// The upper bracket grows toward negative x and the lower one toward positive x.
		/// </summary>
		private double GetCoeff()
		{
			return up ? -1 : 1;

		}

		/// <summary>
		/// Equals −sin(angle)·length. It is 0 for a level beam, and with an angle of PI/6 and a
		/// length of 0.4 it is −0.2.
		/// </summary>
		public double GetDX()
		{
            return -Math.Cos(Math.PI/2-Connection.beam.GetAngle()) * Parameters.length;
		}

		/// <summary>
		/// The other leg of the right triangle with hypotenuse length, i.e. length·|cos(angle)|.
		/// For the case above it is about 0.346.
		/// </summary>
		public double GetDZ()
		{
			double dx = GetDX();
			return Math.Sqrt(Parameters.length*Parameters.length - dx*dx);
		}

        /// <summary>
        /// Begins at the beam edge shifted by the front plate slope offset. For the top (isBase
        /// false) it adds the inclined shift, and for the outer side it adds the height toward the
        /// outside, except at the top of a vertical stiffener.
        /// </summary>
        public double GetXWeb(bool isOut, bool isBase)
        {
            double xstart = Connection.beam.GetX(up) + Connection.frontPlate.GetDx();
            if (Parameters.type == Data.BracketParams.Type.none)
                return xstart;
			if(!isBase)
				xstart += GetDX();
            if (isOut && Parameters.type != Data.BracketParams.Type.none)
            {
                if (isBase || !(Parameters.type == Data.BracketParams.Type.vstiff))
                {
                    xstart += GetCoeff() * Parameters.height;
                }
            }
            return xstart;
        }
        //base=false
        public double GetZWeb(bool isBase)
        {
            // Base points lie on the front plate face, while top points are raised by GetDZ. The
            // none type never leaves the plate face.
            double zstart = Connection.frontPlate.GetZ();
            if (Parameters.type == Data.BracketParams.Type.none || isBase)
                return zstart;
            zstart += GetDZ();

            return zstart;
        }

		/// <summary>
		/// base = false == top
		/// </summary>
		/// <param name="isBase"></param>
		/// <returns></returns>
		public REXxyz GetFlangeCoords(bool isBase)
		{
            double xinsidebase = GetXWeb(false, true);
            double xoutsidebase = GetXWeb(true, true);
            double xinSidetop = GetXWeb(false, false);
            double xoutSidetop = GetXWeb(true, false);
            double zbase = GetZWeb(true);
            double ztop = GetZWeb(false);

            // Treats height and length as two sides of a triangle whose included angle is PI/2 −
            // beam angle. The law of cosines then gives the third side x and the angles phi2 and
            // phi3, and from these come the flange thickness offsets at the base and at the top.
            if (Parameters.type == Data.BracketParams.Type.bracket)
            {
                double h = Parameters.height; //from the wall
                double l = Parameters.length;
                double phi1 = Math.PI/2 - Connection.beam.GetAngle();
                // Worked case: a level beam with h = 0.3 and l = 0.4 gives x = 0.5, phi2 = acos
                // 0.6, phi3 = acos 0.8 and phi4 = acos 0.8.
                double x = Math.Sqrt(h * h + l * l - Math.Cos(phi1) * 2 * l * h);
                double phi2 = Math.Acos((h * h + x * x - l * l) / (2 * h * x));
                double phi3 = Math.Acos((x * x + l * l - h * h) / (2 * x * l));
                double phi4 = Math.PI/2 - phi2;

                // Continuing with flange = 0.012, dzOff is 0.012/0.8 = 0.015 and dxOff is
                // 0.012/0.6 = 0.02. For a level beam the top point therefore moves 0 in x and 0.02
                // in z.
                double dzOff = Parameters.flange / Math.Cos(phi4);
                double dxOff = Parameters.flange / Math.Sin(phi3); //z component of the base plate

                double dxoffbase = GetCoeff() * dzOff;
                double dxofftop = dxOff * Math.Sin(-Connection.beam.GetAngle());
                double dzofftop = dxOff * Math.Cos(-Connection.beam.GetAngle());

                if (isBase)
                {
                    return new REXxyz(xoutsidebase + dxoffbase, 0, zbase);

                }
                else
                {
                    return new REXxyz(xinSidetop + dxofftop, 0, ztop + dzofftop);
                }
            }
            else //brackets
            {
                // Vertical stiffeners and the none type use the outer web corners with no flange
                // offset.
                if (isBase)
                {
                    return new REXxyz(xoutsidebase, 0, zbase);
                }
                else
                {
                    return new REXxyz(xoutSidetop, 0, ztop);
                }
            }




		}

		/// <summary>
		/// x of flange, local
		/// </summary>
		/// <param name="isBase"></param>
		/// <returns></returns>
		public double GetExternalX(bool isBase)
		{
			// The front plate's GetX reads this value with isBase true, so the bracket height and
			// flange settings fix where the plate ends.
			return GetFlangeCoords(isBase).x;

		}

		/// <summary>
		/// z component of the flange, local
		/// </summary>
		/// <param name="isBase"></param>
		/// <returns></returns>
		public double GetExternalZ(bool isBase)
		{
			return GetFlangeCoords(isBase).z;
		}

        public override string GetMaterial(bool param)
        {
            if (param)
                if (!up)
                    return Connection.MatBracketLower;
                else
                    return Connection.MatBracketUpper;
            else
                return Parameters.materialName;
        }
		
		/// <summary>
		/// adds flan2
		/// </summary>
		/// <param name="pc"></param>
		private void AddFlange2Plate(REXCompoundSolid pc)
		{
			// Only the bracket type has this side plate. Its quadrilateral runs from the outer
			// base, to the base flange point, to the top flange point, to the inner top, and is
			// extruded by width from −width/2 along y.
			if (Parameters.type == Data.BracketParams.Type.bracket)
			{
                double xinbase = GetXWeb(false, true);
                double xoutbase = GetXWeb(true, true);
                double xintop = GetXWeb(false, false);
                double zbase = GetZWeb(true);
                double ztop = GetZWeb(false);


                //FLANGE

                REXxyz Ydir = new REXxyz(0, 1, 0);

                REXxyz BaseFlange = GetFlangeCoords(true);
                REXxyz TopFlange = GetFlangeCoords(false);

                double side = -Parameters.width / 2;
                REXExtrusion SecondFlangeShape = new REXExtrusion(Parameters.width);
                SecondFlangeShape.StartContour(new REXxyz(xoutbase, side, zbase), Ydir);
                SecondFlangeShape.LineTo(new REXxyz(BaseFlange.x, side, zbase));
                SecondFlangeShape.LineTo(new REXxyz(TopFlange.x, side, TopFlange.z));
                SecondFlangeShape.LineTo(new REXxyz(xintop, side, ztop));
                SecondFlangeShape.LineTo(new REXxyz(xoutbase, side, zbase));
                SecondFlangeShape.Material = GetMaterial(true);
                pc.AddSolid(SecondFlangeShape);

			}
		}

		/// <summary>
		/// Builds the web plate as a local contour starting at the inner base point. That contour
		/// is a triangle for a bracket and a quadrilateral for a vertical stiffener, and the flange
		/// plate is added afterwards.
		/// </summary>
		public override REXSolid GetSolid()
		{
            double xout = GetXWeb(false, true);
            double xoutbase = GetXWeb(true, true);
			double xintop = GetXWeb(false, false);
			double xouttop = GetXWeb(true, false);
            double zbase = GetZWeb(true);
			double ztop = GetZWeb(false);

			REXCompoundSolid PC = new REXCompoundSolid();
			bool noPlate = Parameters.type == Data.BracketParams.Type.none;
			// The none type gives an empty compound solid, so nothing is drawn for a missing
			// bracket.
			if (noPlate)
			{
				return PC;
			}

			//WEB FO BRACKET
            REXxyz start = new REXxyz(xout, Parameters.web / 2, zbase);
			// Local x follows GetCoeff, local y is global z, and the extrusion axis points to −y
			// from the +web/2 start.
			REXxyz XDir = new REXxyz(GetCoeff(), 0, 0);
			REXxyz YDir = new REXxyz(0, 0, 1);
			REXxyz ZDir = new REXxyz(0, -1, 0);
            REXExtrusion Web = new REXExtrusion(Parameters.web);
			Web.StartContour(start, new REXxyz(0, 0, 0), XDir, YDir, ZDir);
			Web.LineTo(new REXxyz(Parameters.height, 0, 0));


			double dx = GetDX(); //(z component of inclined plane)
			double dz = GetDZ(); //(height difference of the brackets)
            // A vertical stiffener adds an outer top corner, so its outer edge rises parallel to
            // the inclined inner edge.
            if (Parameters.type == Data.BracketParams.Type.vstiff)
            {
                Web.LineTo(new REXxyz(Parameters.height + GetCoeff() * dx, dz, 0));//polygon
            }
            // The inclined top point (coeff·dx, dz) and the way back to the origin close the
            // profile.
            Web.LineTo(new REXxyz(GetCoeff() * dx, dz, 0));
			Web.LineTo(new REXxyz(0, 0, 0));
            Web.Material = GetMaterial(true);
            PC.AddSolid(Web); //first web plate added -- polygon profile

			// The flange plate goes into the same compound solid, so the whole bracket is returned
			// as one solid.
			AddFlange2Plate(PC); //side plate

            return PC;
        }
	}

	
	#endregion




}
