/*
 * Builds, reloads and removes one beam-to-column steel connection in a Revit document.
 * SetConnectionFromSelection resolves the selected column, beam or brace and at most one existing
 * connection instance, reading stored connection data back from those elements. It then calls
 * SetConnectionGeometry, which checks materials and I-sections and derives a local coordinate
 * system, the intersection point, the offsets and the contours. CreateConnection, reached through
 * OnRun or Execute, can extend the column and cope the beam, replaces any previous connection
 * instance and family, places a new family instance on the column face, and writes the data back
 * to beam, column and instance. OnClear deletes connection instances and prunes the id lists
 * stored on beams and columns. All of this shares state through Connection_B2CEP and
 * ThisMainExtension.ThisData, and SerialContext and SerializeContext are set to match the host
 * type before each LoadFromHost, SaveToHost or RemoveFromHost call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.REX.Framework;
using REX.Common.Geometry;
using REX.Common.Revit.Geometry;
using REX.Common.Revit.Steel.Connections;
using REX.Common.Steel.Connections;
using REX.DSteelConnB2CEP.Resources.Strings;
using REX.DSteelConnB2CEP.Main.Revit;
using OurData = REX.DSteelConnB2CEP.Data;
using SD = REX.DSteelConnB2CEP.Data.StiffenersParams;
using BD = REX.DSteelConnB2CEP.Data.BracketParams;
using BoltsParam = REX.DSteelConnB2CEP.Data.BoltsParams;
using REX.Common;
using System.Linq;

namespace REX.DSteelConnB2CEP
{


    /// <summary>
    /// Specializes the base Revit connection factory for the B2CEP data, Revit data, connection and
    /// extension types, and overrides its hooks for selection, generation, clearing, layout and
    /// data exchange.
    /// </summary>
    class RevitB2CEPFactory : REXConnectionBaseFactory_RVT<Data, REXRevitData_B2CEP, ConnectionB2C, Extension>
    {
        /// <summary>
        /// Connection Reference
        /// </summary>
        private ConnectionB2C Connection_B2CEP
        {
            // Typed alias of the base connection. Every method here reads and writes the
            // connection state through it, so values set in one step (elements, ids, Serialized,
            // the id lists) are what the following steps see.
            get { return base.Connection; }
        }
        public RevitB2CEPFactory(REXExtension Extension)
            : base(Extension)
        {
        }

        /// <summary>
        /// Typed alias of the base Revit data, which holds the steel material names and family
        /// names used when filling defaults and naming families.
        /// </summary>
        private REXRevitData_B2CEP RevitDataB2CEP
        {
            get { return base.RevitData; }
        }

        /// <summary>
        /// Used by OnClear. Keeps only selected family instances whose category is structural
        /// connection, structural column or structural framing. Other elements and ids that no
        /// longer resolve are dropped silently, so an empty or unrelated selection yields an empty
        /// list.
        /// </summary>
        private List<FamilyInstance> GetB2CEPElementsFromSelection()
        {
            List<FamilyInstance> lFis = new List<FamilyInstance>();
            foreach (ElementId id in SelectedElements)
            {
                Autodesk.Revit.DB.Element element = ActiveDocument.GetElement(id);
                if (element != null && element != null)
                {
                    FamilyInstance fam_instance = element as FamilyInstance;
                    if (fam_instance != null)
                    {
                        // Categories are compared by the integer value of their category id
                        // against the built-in category enum values.
                        if (fam_instance.Category.Id.IntegerValue == (int)BuiltInCategory.OST_StructConnections ||
                            fam_instance.Category.Id.IntegerValue == (int)BuiltInCategory.OST_StructuralColumns ||
                            fam_instance.Category.Id.IntegerValue == (int)BuiltInCategory.OST_StructuralFraming)
                        {
                            lFis.Add(fam_instance);
                        }
                    }
                }
            }
            return lFis;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="fi1"></param>
        /// <param name="fi2"></param>
        private void SetBeamAndColumn(Autodesk.Revit.DB.FamilyInstance fi1, Autodesk.Revit.DB.FamilyInstance fi2)
        {
            // Assigns roles from StructuralType. Beam or Brace makes an instance the beam, and
            // Column makes it the column. The fi2 tests run after the fi1 tests, so when both
            // instances share a role the second one wins and the other role stays null. Example:
            // fi1 Column and fi2 Beam give column_fi = fi1 and beam_fi = fi2. Two beams give
            // beam_fi = fi2 and column_fi = null, which throws the column-not-detected error.
            FamilyInstance beam_fi = null, column_fi = null;
            //
            if (fi1.StructuralType == Autodesk.Revit.DB.Structure.StructuralType.Beam ||
                fi1.StructuralType == Autodesk.Revit.DB.Structure.StructuralType.Brace)
            {
                beam_fi = fi1;
            }

            if (fi1.StructuralType == Autodesk.Revit.DB.Structure.StructuralType.Column)
            {
                column_fi = fi1;
            }

            if (fi2.StructuralType == Autodesk.Revit.DB.Structure.StructuralType.Column)
            {
                column_fi = fi2;
            }

            if (fi2.StructuralType == Autodesk.Revit.DB.Structure.StructuralType.Beam ||
                 fi2.StructuralType == Autodesk.Revit.DB.Structure.StructuralType.Brace)
            {
                beam_fi = fi2;
            }

            // The beam is tested first, so when neither role is found the beam error is the one
            // reported.
            if (beam_fi == null)
            {
                throw new ConnectionGenerationException(Texts.RVT_ERROR_BeamNotDetected);
            }
            if (column_fi == null)
            {
                throw new ConnectionGenerationException(Texts.RVT_ERROR_ColumnNotDetected);
            }

            // The integer ids stored here are what gets serialized with the connection, and
            // SetConnectionFromSelection later turns them back into elements through new
            // ElementId.
            Connection_B2CEP.beam.element = beam_fi;
            Connection_B2CEP.BeamId = beam_fi.Id.IntegerValue;
            Connection_B2CEP.column.element = column_fi;
            Connection_B2CEP.ColumnId = column_fi.Id.IntegerValue;
        }

        private void SetBeamAndColumnParameters(REXElement beam, FamilyInstance beam_fi, REXElement column, FamilyInstance column_fi)
        {
            // Two levels of material check. The family's structural material must be Steel. Then,
            // if the instance resolves to a Material, its structural asset class must be Metal. A
            // missing Material is accepted and recorded under the placeholder name instead of
            // being rejected.
            if (beam_fi.GetFamilyMaterial() != StructuralMaterialType.Steel)
            {
                throw new ConnectionGenerationException(Texts.RVT_ERROR_BeamMatCatInvalid);
            }

            if (column_fi.GetFamilyMaterial() != StructuralMaterialType.Steel)
            {
                throw new ConnectionGenerationException(Texts.RVT_ERROR_ColMatCatInvalid);
            }

            // These are read before any name or dimension is written, but the beam's material name
            // is stored before the column's material is checked, so a column failure can leave the
            // beam name already updated in ThisData.
            Material rmatB = ConnectionAnalyzer.GetMaterial(beam_fi);
            Material rmatC = ConnectionAnalyzer.GetMaterial(column_fi);

            if (rmatB == null)
            {
                ThisMainExtension.ThisData.Beam.Section.materialName = "<By Category>";
            }
            else
            {
                if (rmatB.GetStructuralMaterialType() != StructuralAssetClass.Metal)
                {
                    throw new ConnectionGenerationException(Texts.RVT_ERROR_BeamMaterialInvalid);
                }
                ThisMainExtension.ThisData.Beam.Section.materialName = rmatB.Name;
            }

            if (rmatC == null)
            {
                ThisMainExtension.ThisData.Column.materialName = "<By Category>";
            }
            else
            {
                if (rmatC.GetStructuralMaterialType() != StructuralAssetClass.Metal)
                {
                    throw new ConnectionGenerationException(Texts.RVT_ERROR_ColumnMaterialInvalid);
                }
                ThisMainExtension.ThisData.Column.materialName = rmatC.Name;
            }




            // Family and type names of both members are copied into ThisData so they are available
            // alongside the section data.
            ThisMainExtension.ThisData.Column.familyName = column_fi.Symbol.Family.Name;
            ThisMainExtension.ThisData.Beam.Section.familyName = beam_fi.Symbol.Family.Name;
            ThisMainExtension.ThisData.Column.name = column_fi.Name;
            ThisMainExtension.ThisData.Beam.Section.name = beam_fi.Name;

            // scale is the interface value of one base length unit. Dividing the analyzer's
            // section dimensions by it stores them in base units, and multiplying by it, as
            // CreateConnection does for the plate thickness, goes the other way.
            double scale = ThisExtension.Units.Interface(1.0, EUnitType.mLength);

            // Only symmetric I-sections pass, and both flanges must also match within
            // REXGeometry.EpsilonLength, which SetConnectionGeometry sets to 0.005 before calling
            // this. Example: bf = 0.200 and bf2 = 0.204 differ by 0.004 and pass, while bf2 =
            // 0.206 differs by 0.006 and throws.
            if (beam.sectionBase.type != REXSectionType.I_symm || Math.Abs(beam.sectionBase.Dimens.bf - beam.sectionBase.Dimens.bf2) > REXGeometry.EpsilonLength ||
                Math.Abs(beam.sectionBase.Dimens.tf - beam.sectionBase.Dimens.tf2) > REXGeometry.EpsilonLength)
            {
                throw new ConnectionGenerationException(Resources.Strings.Texts.RVT_ERROR_BeamSectionInvalid);
            }

            if (column.sectionBase.type != REXSectionType.I_symm || Math.Abs(column.sectionBase.Dimens.bf - column.sectionBase.Dimens.bf2) > REXGeometry.EpsilonLength ||
               Math.Abs(column.sectionBase.Dimens.tf - column.sectionBase.Dimens.tf2) > REXGeometry.EpsilonLength)
            {
                throw new ConnectionGenerationException(Resources.Strings.Texts.RVT_ERROR_ColumnSectionInvalid);
            }

            // Only h, bf, b, tf and tw are copied. The default plate, bracket and stiffener sizes
            // in SetDataParameters are derived from these stored values.
            ThisMainExtension.ThisData.Beam.Section.Dimens.h = beam.sectionBase.Dimens.h / scale;
            ThisMainExtension.ThisData.Beam.Section.Dimens.bf = beam.sectionBase.Dimens.bf / scale;
            ThisMainExtension.ThisData.Beam.Section.Dimens.b = beam.sectionBase.Dimens.b / scale;
            ThisMainExtension.ThisData.Beam.Section.Dimens.tf = beam.sectionBase.Dimens.tf / scale;
            ThisMainExtension.ThisData.Beam.Section.Dimens.tw = beam.sectionBase.Dimens.tw / scale;

            //
            ThisMainExtension.ThisData.Column.Dimens.h = column.sectionBase.Dimens.h / scale;
            ThisMainExtension.ThisData.Column.Dimens.bf = column.sectionBase.Dimens.bf / scale;
            ThisMainExtension.ThisData.Column.Dimens.b = column.sectionBase.Dimens.b / scale;
            ThisMainExtension.ThisData.Column.Dimens.tf = column.sectionBase.Dimens.tf / scale;
            ThisMainExtension.ThisData.Column.Dimens.tw = column.sectionBase.Dimens.tw / scale;
        }

        private void SetConnectionGeometry()
        {
            // The tolerance is assigned through the type, so from here on it applies to every
            // EpsilonLength comparison: the section checks, the parallel test, the orientation
            // angles and the column extension thresholds.
            REXGeometry.EpsilonLength = 0.005;

            FamilyInstance fb = Connection_B2CEP.beam.element;
            FamilyInstance fc = Connection_B2CEP.column.element;

            // The analyzer turns each Revit instance into a steel element with section data. A
            // null result means the profile could not be read as a steel section, and this is
            // reported as an invalid section.
            REXAnalyseElement analyse = new REXAnalyseElement(this.CommandData);

            REXElement beam = analyse.GetElemSteel(fb) as REXElement;
            REXElement column = analyse.GetElemSteel(fc) as REXElement;

            if (beam == null)
            {
                throw new ConnectionGenerationException(Resources.Strings.Texts.RVT_ERROR_BeamSectionInvalid);
            }
            if (column == null)
            {
                throw new ConnectionGenerationException(Resources.Strings.Texts.RVT_ERROR_ColumnSectionInvalid);
            }

            // Materials and sections are validated before any geometry work, so an unsupported
            // member aborts before the coordinate system is set.
            SetBeamAndColumnParameters(beam, fb, column, fc);
            //Obtine beam and column reference lines
            REXxyz ptColS, ptColE, ptBeamS, ptBeamE;
            // The first reading of both center lines happens before a connection coordinate system
            // exists. The beam line is read again with different flags once SetConnectionLCS has
            // run.
            if (!ConnectionAnalyzer.GetGlobalCenterLineLocationBased(fc, column, out ptColS, out ptColE, true, false))
            {
                throw new ConnectionGenerationException(Resources.Strings.Texts.RVT_ERROR_ColumnGeometryInvalid);
            }
            if (!ConnectionAnalyzer.GetGlobalCenterLineLocationBased(fb, beam, out ptBeamS, out ptBeamE, false, false))
            {
                throw new ConnectionGenerationException(Resources.Strings.Texts.RVT_ERROR_BeamGeometryInvalid);
            }

            //Obtain the search vector for the first element 
            REXxyz l1 = ptBeamE - ptBeamS;
            //Obtain the search vector for the second element 
            REXxyz l2 = ptColE - ptColS;

            //Check whether the lines are parallel
            if (Math.Abs(Math.Abs(l1.GetUnitVector().DotProduct(l2.GetUnitVector())) - 1) < REXGeometry.EpsilonLength)
            {
                // The members count as parallel when the absolute dot product of the unit axes is
                // within EpsilonLength of 1. Example: a beam along (1,0,0) and a column along
                // (0,0,1) give 0 and continue, while collinear axes give 1 and throw.
                throw new ConnectionGenerationException(Resources.Strings.Texts.RVT_ERROR_ConnectionGeometryInvalid);
            }
            // Makes the column axis point toward positive z. When it points down, the vector is
            // negated and the end points are swapped, so ptColS becomes the lower end and the
            // later offsets are measured from the bottom.
            if (l2.z < 0)
            {
                l2 = l2 * -1.0;
                //Schimba PtColS with PtColE
                RexRevitConnectionAnalyzer.Replace(ref ptColS, ref ptColE);
            }

            //
            REXxyz normal = l2.GetUnitVector();
            // Right-handed frame built from the column axis. v = beamDir × normal and u = normal ×
            // v. Example: beam (1,0,0) and column (0,0,1) give v = (0,-1,0) and u = (1,0,0), so u
            // lies along the beam in plan. The origin pt is the column's lower end.
            REXxyz v = (l1.GetUnitVector().CrossProduct(normal)).GetUnitVector();
            REXxyz u = ((normal).CrossProduct(v)).GetUnitVector();
            REXxyz pt = ptColS;

            // Every later call that works in the connection's local system depends on this
            // transform, and the reversed case below overwrites its BasisY.
            ConnectionAnalyzer.SetConnectionLCS(v, u, normal, pt);

            //recalculeaza liniile referinta pt grinda relativ la sistemul local
            if (!ConnectionAnalyzer.GetGlobalCenterLineLocationBased(fb, beam, out ptBeamS, out ptBeamE, true, true))
            {
                // The beam center line is read again with both flags set, now that the connection
                // coordinate system exists. The values replace the earlier global ones in ptBeamS
                // and ptBeamE.
                throw new ConnectionGenerationException(Resources.Strings.Texts.RVT_ERROR_BeamGeometryInvalid);
            }
            //

            if (!ConnectionAnalyzer.IsLineCrossingLine(pt, ptColE, ptBeamS, ptBeamE, false))
            {
                // The beam line must cross the column line from pt to ptColE. Otherwise the two
                // members do not meet and the connection is rejected.
                throw new ConnectionGenerationException(Resources.Strings.Texts.RVT_ERROR_ConnectionGeometryInvalid);
            }

            //Obtin sensul grinzii fata de coloana ( normal sau inversat )
            bool bReverse = true;
            // Updates the beam and column end points by reference and sets bReverse. The initial
            // true is only a starting value that this call may change.
            if (!ConnectionAnalyzer.GetLocLineOnProfInterWithEl(column, ref ptBeamS, ref ptBeamE, ref pt, ref ptColE, ref bReverse,
                RexRevitConnectionAnalyzer.ELCS.GCS))
            {
                throw new ConnectionGenerationException(Resources.Strings.Texts.RVT_ERROR_BeamGeometryInvalid);
            }

            //Calculeaza punctul de op al grinzii in sistemul local al conexiunii
            REXxyz ptOpBeamE = ThisMainExtension.ThisData.Beam.Section.Dimens.h * normal + ptColE;
            REXxyz ptOpBeamS = pt - ((ThisMainExtension.ThisData.Beam.Section.Dimens.h / 2.0) * normal);

            // For a reversed beam, the transform's Y axis is flipped to -u. The direction read
            // back from BasisY later then points toward the side the beam approaches from.
            Connection_B2CEP.beam.reversed = bReverse;
            if (bReverse)
            {
                ConnectionAnalyzer.TransformObj.BasisY = (-1 * u).getDblArray();
            }

            double[] dbPtInt = null;

            // Intersects the extended column search line with the beam axis. The point is returned
            // in dbPtInt, and no intersection means the geometry is rejected.
            if (!REXGeometry.IsIntersectionLine3D(ptOpBeamS.getDblArray(), ptOpBeamE.getDblArray(),
                ptBeamS.getDblArray(), ptBeamE.getDblArray(), true, ref dbPtInt))
            {
                throw new ConnectionGenerationException(Resources.Strings.Texts.RVT_ERROR_ConnectionGeometryInvalid);
            }

            //Calculeaza punctul de intersectie al grinzii cu axa coloanei in sistemul global
            REXxyz ptIntersectBeam = new REXxyz(dbPtInt);

            // The beam's bounding-box center line is ordered to run the same way as the beam axis,
            // so ptT is the box end matching ptBeamS.
            REXxyz ptT = null, ptTE = null;
            ConnectionAnalyzer.GetCenterBoxLine(beam, ref ptT, ref ptTE, RexRevitConnectionAnalyzer.ELCS.GCS);

            ConnectionAnalyzer.OrderLineDueToLine(ref ptT, ref ptTE, ptBeamS, ptBeamE);

            // dxb is the distance from the start of the beam's box line to the intersection with
            // the column axis. It is converted to base units and stored as the beam's dx.
            double dxb = ptT.Subtract(ptIntersectBeam).GetLength();
            Connection_B2CEP.beam.inside = false;
            double limitDxb = ConnectionAnalyzer.IsLineOrientedAs(ptIntersectBeam, ptT, ptT, ptBeamE) ? 5 * column.sectionBase.Dimens.tf :
                                                            column.sectionBase.Dimens.h;
            if (dxb > limitDxb && Connection_B2CEP.beam.inside)
            {
                throw new ConnectionGenerationException(Resources.Strings.Texts.RVT_ERROR_ConnectionGeometryInvalid);
            }

            //Colul de racord in XC este in sistemul local al grinzii
            Connection_B2CEP.beam.dx = (double)ThisExtension.Units.Base(dxb, EUnitType.mLength);

            //calculeaza diferenta pana la capatul coloanei
            dxb = ptColE.Subtract(ptIntersectBeam).GetLength();
            // The distance from the column top to the intersection becomes negative when
            // IsPointOnLine reports the intersection off the line from pt to ptColE, so dxup
            // carries its direction as a sign.
            if (!REXGeometry.IsPointOnLine(pt, ptColE, ptIntersectBeam))
            {
                dxb *= -1.0;
            }

            //in dxup avem cu cat trebuie deplasat varful coloanei
            Connection_B2CEP.column.dxup = (double)ThisExtension.Units.Base(dxb, EUnitType.mLength);

            //distanta de la varful inca nemodif la punctul de intersectie
            dxb = ptIntersectBeam.Subtract(pt).GetLength();
            //in dxdown avem cu cat trebuie deplasat varful coloanei
            Connection_B2CEP.column.dxdown = (double)ThisExtension.Units.Base(dxb, EUnitType.mLength);

            REXxyz dir = null;
            REXxyz ptE = null;
            ptE = ptBeamE;

            // dir is read after the possible BasisY flip, so for a reversed beam it equals -u.
            dir = new REXxyz(ConnectionAnalyzer.TransformObj.BasisY);


            // Runs with the local-system beam points and the reordered column points, checks the
            // member rotations, and stores both contours.
            SetBeamAndColumnOrient(beam, column, pt, ptColE, ptBeamS, ptBeamE);
            double dxRot = 0.0;
            // The beam's angle in the connection is stored negated in ThisData.Beam.angle.
            dxRot = ConnectionAnalyzer.GetAngleOfCurveInConnection(ptIntersectBeam, ptE);
            Face actionForce = ConnectionAnalyzer.getFaceOfNormal(dir, fc, true);
            // Moves the placement point from the column axis by half the column depth along dir.
            ptIntersectBeam = dir * (column.sectionBase.Dimens.h / 2.0) + ptIntersectBeam;

            // Point, face and Normal are what CreateConnection uses to place the family instance.
            // Normal is also used there to look up the column face again.
            Connection_B2CEP.Point = ptIntersectBeam;
            Connection_B2CEP.face = actionForce;
            Connection_B2CEP.Normal = dir;
            ThisMainExtension.ThisData.Beam.angle = -dxRot;
        }

        /// <summary>
        /// Both members must be unrotated about their axes. GetAngleOfEl must return 0 or ±π within
        /// EpsilonLength, which is reused here as an angle tolerance. Example: 0.003 or π − 0.004
        /// passes, 0.1 throws.
        /// </summary>
        private void SetBeamAndColumnOrient(REXElement beam, REXElement column, REXxyz ptColStart, REXxyz ptColEnd, REXxyz ptBeamStart, REXxyz ptBeamEnd)
        {
            double angleC = ConnectionAnalyzer.GetAngleOfEl(ptColStart, ptColEnd, column);
            double angleB = ConnectionAnalyzer.GetAngleOfEl(ptBeamStart, ptBeamEnd, beam);
            if (Math.Abs(angleC) > REXGeometry.EpsilonLength && Math.Abs(Math.Abs(angleC) - Math.PI) > REXGeometry.EpsilonLength)
            {
                throw new ConnectionGenerationException(Resources.Strings.Texts.RVT_ERROR_ColumnGeometryInvalid);
            }

            if (Math.Abs(angleB) > REXGeometry.EpsilonLength && Math.Abs(Math.Abs(angleB) - Math.PI) > REXGeometry.EpsilonLength)
            {
                throw new ConnectionGenerationException(Resources.Strings.Texts.RVT_ERROR_BeamGeometryInvalid);
            }

            // Both contours are taken in the connection's local system and then passed through
            // Recalculate2Base.
            Connection_B2CEP.beam.contour = ConnectionAnalyzer.GetProfileInLocalConnection(ptBeamStart, ptBeamEnd, beam, false);
            Connection_B2CEP.column.contour = ConnectionAnalyzer.GetProfileInLocalConnection(ptColStart, ptBeamEnd, column, false);

            Recalculate2Base(Connection_B2CEP.beam.contour);
            Recalculate2Base(Connection_B2CEP.column.contour);

        }
        /// <summary>
        /// Generates the connection family instance and returns it, or null when no symbol could be
        /// created. It relies on SetConnectionFromSelection having filled Connection_B2CEP,
        /// including Point, face, Normal and any previous element.
        /// </summary>
        private object CreateConnection()
        {
            FamilyInstance conn_rvt = null;
            double scale = ThisExtension.Units.Interface(1.0, EUnitType.mLength);


            // Member modification happens only outside the API context, because ExtendColumn shows
            // a dialog. extendColumn is reset to false, and extendBeam is true when the
            // cope-and-extend call reports an overlap.
            if (!base.IsAPIContext())
            {
                ExtendColumn();
                // The beam extension is converted to interface units before it is handed to the
                // analyzer.
                double d = ThisExtension.Units.Interface(Connection_B2CEP.beam.GetExtensionNeeded(), EUnitType.mLength);
                bool nooverlap = ConnectionAnalyzer.CopeAndExtendBeam(!Connection_B2CEP.beam.reversed, d,
                    Connection_B2CEP.beam.element, Connection_B2CEP.column.element);

                Connection_B2CEP.extendBeam = !nooverlap;
                Connection_B2CEP.extendColumn = false;
            }

            // An empty name means the family name still has to be generated. It is filled from the
            // old family only when that family is deleted below.
            string name = "";
            //primul pas e sa facem update sau sa stergem conexiunea existenta
            if (Connection_B2CEP.element != null)
            {
                // The old instance's id is removed from the in-memory lists before deletion, so
                // the lists saved later hold only the new instance.
                Connection_B2CEP.BeamConnectionList.Remove(Connection_B2CEP.element.Id.IntegerValue);
                Connection_B2CEP.ColumnConnectionList.Remove(Connection_B2CEP.element.Id.IntegerValue);

                FamilySymbol fs = Connection_B2CEP.element.Symbol;
                CommandData.Application.ActiveUIDocument.Document.Delete(Connection_B2CEP.element.Id);
                // Counts the remaining instances of the old symbol after the deletion. When none
                // remain, the whole family is deleted and its name is reused for the new family.
                if (GetFamilyInstanceOfSymbol(fs).Count == 0)
                {
                    name = fs.Family.Name;
                    CommandData.Application.ActiveUIDocument.Document.Delete(fs.Family.Id);
                }
            }

            // No previous family was freed, so a new unique name is built from the column and beam
            // ids.
            if (name == "")
            {
                name = GetFamilyName(Connection_B2CEP.column.element.Id.IntegerValue, Connection_B2CEP.beam.element.Id.IntegerValue);
            }

            // The last argument is true only outside the API context.
            FamilySymbol fsym = base.CreateConnection(name, Resources.Strings.Texts.RVT_Type, !base.IsAPIContext());
            //Generarea Connections
            if (fsym != null)
            {
                // Looks up the column face again from the stored normal, because the face kept
                // from the geometry step may refer to column geometry changed by the extension.
                // The stored face is used when no face is found.
                Face action1 = ConnectionAnalyzer.getFaceOfNormal(Connection_B2CEP.Normal, Connection_B2CEP.column.element, true);
                if (action1 == null)
                {
                    action1 = Connection_B2CEP.face;
                }
                // A Revit family symbol must be active before instances of it can be created.
                fsym.Activate();
                // The instance is hosted on the column face at the computed point, with reference
                // direction (0,0,-1).
                FamilyInstance inst1_rvt = CommandData.Application.ActiveUIDocument.Document.Create.NewFamilyInstance(action1, RexRevitConnectionAnalyzer.GetRvtXYZ(Connection_B2CEP.Point),
                    new XYZ(0, 0, -1), fsym);
                conn_rvt = inst1_rvt;

                SetMaterials(inst1_rvt);
                //


                if (inst1_rvt != null)
                {
                    // The new id goes into both lists before saving, so the beam and column
                    // records point to it. AdditionalParameters ties the connection object to the
                    // data that SaveToHost writes.
                    Connection_B2CEP.BeamConnectionList.Add(inst1_rvt.Id.IntegerValue);
                    Connection_B2CEP.ColumnConnectionList.Add(inst1_rvt.Id.IntegerValue);
                    ThisMainExtension.ThisData.AdditionalParameters = Connection_B2CEP;
                    ThisMainExtension.ThisData.SerializeContext = ESerializeContext.tToElem;

                    Connection_B2CEP.SerialContext = ConnectionB2C.ESerialContB2CEP.beam;
                    // Save order: beam and column in element context, each with its own
                    // SerialContext, then the connection instance in connection context. The
                    // connection record carries BeamId and ColumnId for later reloading.
                    SaveToHost(Connection_B2CEP.beam.element, ThisMainExtension);

                    Connection_B2CEP.SerialContext = ConnectionB2C.ESerialContB2CEP.column;
                    SaveToHost(Connection_B2CEP.column.element, ThisMainExtension);

                    ThisMainExtension.ThisData.SerializeContext = ESerializeContext.tToConn;

                    Connection_B2CEP.SerialContext = ConnectionB2C.ESerialContB2CEP.complex;
                    SaveToHost(inst1_rvt, ThisMainExtension);
                }

                // connLength is the front plate thickness converted to interface units when the
                // connection is bolted, and 0 otherwise.
                double connLength = 0.0;
                if (base.ThisData.Global.isBolted)
                {
                    connLength = scale * base.ThisData.Plates.Front.Params.Dimens.thick;
                }

                // The value is written into the beam's STRUCTURAL_BEND_DIR_ANGLE parameter.
                REXGeometryRvt.SetParameter(Connection_B2CEP.beam.element, BuiltInParameter.STRUCTURAL_BEND_DIR_ANGLE, connLength);
            }
            else
            {
                // The failure message is shown only interactively. In the API context the method
                // simply returns null.
                if (!base.IsAPIContext())
                    MessageBox.Show(ThisExtension.GetWindowForParent(), Resources.Strings.Texts.RVT_ERROR_GenerationFailed,
                    Resources.Strings.Texts.REX_ModuleDescription);
            }
            // conn_rvt is still null when symbol creation failed.
            return conn_rvt;
        }

        /// <summary>
        /// Asks the user before extending the column. Both extensions come in base units and are
        /// converted to interface units only after a Yes. Each end is extended only when its value
        /// exceeds EpsilonLength, so a No or zero extension leaves the column unchanged.
        /// </summary>
        private void ExtendColumn()
        {
            double eColDown = Connection_B2CEP.column.GetExtensionNeeded(true);//should be m
            double eColUp = Connection_B2CEP.column.GetExtensionNeeded(false);//should be m

            if (eColDown > REXGeometry.EpsilonLength || eColUp > REXGeometry.EpsilonLength)
            {
                if (MessageBox.Show(ThisExtension.GetWindowForParent(), Texts.RVT_ERROR_Column2ShortExtend, Texts.REX_ModuleDescription,
                    System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    eColDown = ThisExtension.Units.Interface(eColDown, EUnitType.mLength);//should be ft
                    eColUp = ThisExtension.Units.Interface(eColUp, EUnitType.mLength);//should be ft

                    if (eColDown > REXGeometry.EpsilonLength)
                    {
                        ConnectionAnalyzer.ExtendColumn(true, eColDown,
                            Connection_B2CEP.column.element, null, RexRevitConnectionAnalyzer.ELCS.LCS);
                    }

                    if (eColUp > REXGeometry.EpsilonLength)
                    {
                        ConnectionAnalyzer.ExtendColumn(false, eColUp,
                            Connection_B2CEP.column.element, null, RexRevitConnectionAnalyzer.ELCS.LCS);
                    }
                }
            }
        }

        /// <summary>
        /// Set the materials for the family symbols used in a connection
        /// </summary>
        /// <param name="fi">The connection</param>
        private void SetMaterials(FamilyInstance fi)
        {
            SetMaterial(fi, Connection_B2CEP.frontPlate);
            SetMaterial(fi, Connection_B2CEP.BeamVerStiff);
            SetMaterial(fi, Connection_B2CEP.BracketLower);
            SetMaterial(fi, Connection_B2CEP.BracketUpper);
            SetMaterial(fi, Connection_B2CEP.ColAddStiff);
            SetMaterial(fi, Connection_B2CEP.ColHorStiff);
            SetMaterial(fi, Connection_B2CEP.ColumnPlateLower);
            SetMaterial(fi, Connection_B2CEP.ColumnPlateUpper);
            SetMaterial(fi, Connection_B2CEP.TensionLower);
            SetMaterial(fi, Connection_B2CEP.TensionUpper);
            SetMaterial(fi, Connection_B2CEP.column);
            SetMaterial(fi, Connection_B2CEP.beam);
        }




        /// <summary>
        /// Look for an id that is common in both to lists
        /// </summary>
        /// <param name="idl1">List ob id's 1</param>
        /// <param name="idl2">List of id's 2</param>
        /// <returns>The id if it is found, else -1</returns>
        private int FindCommonId(List<int> idl1, List<int> idl2)
        {
            // Returns the first id of idl1 that also appears in idl2, scanning in idl1 order at
            // O(n·m) cost, and -1 when either list is empty or nothing matches. Example: [5,9] and
            // [9,5] return 5. The caller treats any result ≤ 0 as no match.
            foreach (int i1 in idl1)
            {
                foreach (int i2 in idl2)
                {
                    if (i1 == i2)
                    {
                        return i1;
                    }
                }
            }
            return -1;
        }


        /// <summary>
        /// Get all family instances of a symbol in the current document
        /// </summary>
        /// <param name="fs">The family symbol</param>
        /// <returns>The a list of family instances of the current symbol</returns>
        private List<FamilyInstance> GetFamilyInstanceOfSymbol(FamilySymbol fs)
        {
            // Scans every family instance in the active document, so the cost grows with model
            // size. It is used only to see whether a deleted connection's symbol still has users.
            List<FamilyInstance> lfis = new List<FamilyInstance>();
            IList<Element> elems = ActiveDocument.FilterElements(typeof(FamilyInstance));
            foreach (Element elem in elems)
            {
                FamilyInstance fi = elem as FamilyInstance;
                if (fi != null)
                {
                    if (fi.Symbol == fs)
                    {
                        lfis.Add(fi);
                    }
                }
            }
            return lfis;
        }

        private string GetFamilyName(int col, int beam)
        {
            // Builds the name plus "(col,beam)" and appends one apostrophe per collision with
            // RevitData.Families. Example: ids 12 and 34 try name(12,34), then name(12,34)', and
            // so on. After 50 taken names it uses the base name followed by a Guid's text.
            string sname = Texts.RVT_FamilyName;
            sname += "(" + col.ToString() + "," + beam.ToString() + ")";
            string sfinal = sname;
            bool ok = false;
            for (int i = 0; i < 50; i++)
            {
                if (this.RevitData.Families.ContainsKey(sfinal))
                {
                    sfinal += "'";
                    continue;
                }
                else
                {
                    ok = true;
                    break;
                }
            }
            if (!ok)
            {
                Guid guid = new Guid();
                sfinal = sname + guid.ToString();

            }
            return sfinal;
        }
        /// <summary>
        /// The base factory's factory methods are overridden to produce this module's connection
        /// and Revit data types.
        /// </summary>
        public override REXRvtSteelConnection<Data, REXRevitData_B2CEP, ConnectionB2C, Extension> CreateConnectionObject()
        {
            return new ConnectionB2C(this);
        }

        public override REXRevitData CreateRevitDataObject()
        {
            return new REXRevitData_B2CEP(base.ThisExtension);
        }

        public override string GetGenerationDescription()
        {
            return (string)Resources.Strings.Texts.RVT_ConnectionGeneration;
        }

        public override string GetModuleDescription()
        {
            return (string)Resources.Strings.Texts.REX_ModuleDescription;
        }

        /// <summary>
        /// Fills ThisData and the connection components. Fresh connections get sizes derived from
        /// the member sections, and serialized ones only have their material names checked. Both
        /// paths index MaterialSteelNames[0], so the steel material list must not be empty.
        /// </summary>
        public override void SetDataParameters()
        {
            Data data = base.ThisMainExtension.ThisData;
            double value = 0;
            // The material databases are pushed to the data first, so the names list below
            // reflects the current document.
            base.RevitData.SetDatabasesToData();
            if (!Connection_B2CEP.Serialized)
            {

                data.Global.isFromStructure = true;
                data.Global.defComponentMaterialName = base.RevitData.MaterialSteelNames[0];

                // Front plate defaults: column width by beam depth, with column flange thickness.
                Connection_B2CEP.frontPlate.Parameters.Params.Dimens.dimX = Connection_B2CEP.column.Parameters.Dimens.b;
                Connection_B2CEP.frontPlate.Parameters.Params.Dimens.dimY = Connection_B2CEP.beam.Parameters.Section.Dimens.h;
                Connection_B2CEP.frontPlate.Parameters.Params.Dimens.thick = Connection_B2CEP.column.Parameters.Dimens.tf;
                Connection_B2CEP.frontPlate.Parameters.Params.Dimens.materialName = base.RevitData.MaterialSteelNames[0];

                //Boults Params
                value = Connection_B2CEP.frontPlate.Parameters.Params.Dimens.dimX * 0.7;
                // A single horizontal bolt spacing of 0.7 times the plate width. Example: dimX =
                // 0.3 gives 0.21.
                Connection_B2CEP.Bolts.Parameters.horSpac = new List<double>(new double[] { value });
                Connection_B2CEP.Bolts.Parameters.verSpac.Clear();
                // The plate depth less 0.1 is divided evenly into rows − 1 vertical spacings.
                // Example: dimY = 0.5 and rows = 5 give 0.1, added four times.
                value = (Connection_B2CEP.frontPlate.Parameters.Params.Dimens.dimY - (2.0 * 0.05)) / (((double)(Connection_B2CEP.Bolts.Parameters.rows - 1)));

                for (int i = 0; i < Connection_B2CEP.Bolts.Parameters.rows - 1; i++)
                {
                    Connection_B2CEP.Bolts.Parameters.verSpac.Add(value);
                }
                //////////
                Connection_B2CEP.ColumnPlateUpper.Parameters.Params.Dimens.dimY = Connection_B2CEP.beam.Parameters.Section.Dimens.h / 2.0;
                // value still holds the vertical bolt spacing here, so the plate position is half
                // of it. Example: 0.1 gives 0.05.
                Connection_B2CEP.ColumnPlateUpper.Parameters.pos = value / 2.0;

                // Each column plate is as wide as half the column width less the web thickness,
                // sized to fit one side of the web.
                Connection_B2CEP.ColumnPlateUpper.Parameters.Params.Dimens.dimX = (Connection_B2CEP.column.Parameters.Dimens.b / 2.0) - Connection_B2CEP.column.Parameters.Dimens.tw;

                Connection_B2CEP.ColumnPlateUpper.Parameters.Params.Dimens.materialName = base.RevitData.MaterialSteelNames[0];
                Connection_B2CEP.ColumnPlateUpper.Parameters.Params.Dimens.thick = Connection_B2CEP.column.Parameters.Dimens.tf;
                // Both column plates are sized but start switched off.
                Connection_B2CEP.ColumnPlateUpper.Parameters.exist = false;

                //////////
                Connection_B2CEP.ColumnPlateLower.Parameters.Params.Dimens.dimY = Connection_B2CEP.ColumnPlateUpper.Parameters.Params.Dimens.dimY;
                Connection_B2CEP.ColumnPlateLower.Parameters.pos = value / 2.0;

                Connection_B2CEP.ColumnPlateLower.Parameters.Params.Dimens.dimX = Connection_B2CEP.ColumnPlateUpper.Parameters.Params.Dimens.dimX;

                Connection_B2CEP.ColumnPlateLower.Parameters.Params.Dimens.materialName = base.RevitData.MaterialSteelNames[0];
                Connection_B2CEP.ColumnPlateLower.Parameters.Params.Dimens.thick = Connection_B2CEP.column.Parameters.Dimens.tf;
                Connection_B2CEP.ColumnPlateLower.Parameters.exist = false;

                //////////
                Connection_B2CEP.BracketLower.Parameters.materialName = base.RevitData.MaterialSteelNames[0];
                Connection_B2CEP.BracketUpper.Parameters.materialName = base.RevitData.MaterialSteelNames[0];
                ///////////
                value = Connection_B2CEP.beam.Parameters.Section.Dimens.h;
                // Bracket defaults follow the beam section: height h, length 1.2·h, and flange,
                // web and width from tf, tw and b. Example: h = 0.4 gives length 0.48. Only the
                // lower bracket is active, and the upper one is set to none.
                Connection_B2CEP.BracketLower.Parameters.height = value;
                Connection_B2CEP.BracketUpper.Parameters.height = value;

                value *= 1.2;
                Connection_B2CEP.BracketLower.Parameters.length = value;
                Connection_B2CEP.BracketUpper.Parameters.length = value;

                value = Connection_B2CEP.beam.Parameters.Section.Dimens.tf;
                Connection_B2CEP.BracketLower.Parameters.flange = value;
                Connection_B2CEP.BracketUpper.Parameters.flange = value;

                value = Connection_B2CEP.beam.Parameters.Section.Dimens.tw;
                Connection_B2CEP.BracketLower.Parameters.web = value;
                Connection_B2CEP.BracketUpper.Parameters.web = value;

                value = Connection_B2CEP.beam.Parameters.Section.Dimens.b;
                Connection_B2CEP.BracketLower.Parameters.width = value;
                Connection_B2CEP.BracketUpper.Parameters.width = value;

                Connection_B2CEP.BracketLower.Parameters.type = BD.Type.bracket;
                Connection_B2CEP.BracketUpper.Parameters.type = BD.Type.none;
                ///////////////

                Connection_B2CEP.BeamVerStiff.Parameters.exist = true;
                // Beam vertical stiffeners are on by default, with both thicknesses equal to the
                // beam web.
                Connection_B2CEP.BeamVerStiff.Parameters.materialName = base.RevitData.MaterialSteelNames[0];

                value = Connection_B2CEP.beam.Parameters.Section.Dimens.tw;
                Connection_B2CEP.BeamVerStiff.Parameters.upThick = value;
                Connection_B2CEP.BeamVerStiff.Parameters.downThick = value;
                /////////////////
                Connection_B2CEP.ColHorStiff.Parameters.exist = true;
                // Column horizontal stiffeners take the column web thickness. value keeps that
                // thickness for the diagonal and plate of the additional column stiffeners below.
                Connection_B2CEP.ColHorStiff.Parameters.materialName = base.RevitData.MaterialSteelNames[0];

                value = Connection_B2CEP.column.Parameters.Dimens.tw;
                Connection_B2CEP.ColHorStiff.Parameters.upThick = value;
                Connection_B2CEP.ColHorStiff.Parameters.downThick = value;

                //////////////////
                Connection_B2CEP.ColAddStiff.Parameters.Diagonal.materialName = base.RevitData.MaterialSteelNames[0];
                Connection_B2CEP.ColAddStiff.Parameters.Diagonal.thick = value;
                Connection_B2CEP.ColAddStiff.Parameters.Diagonal.type = SD.AdditionalOnColumn.DiagonalOnWeb.Type.dbl;

                Connection_B2CEP.ColAddStiff.Parameters.Plate.Dimens.thick = value;
                Connection_B2CEP.ColAddStiff.Parameters.Plate.bilateral = false;

                // The additional stiffener plate is square, with its side 0.7 times the column's
                // clear web depth. Example: h = 0.3 and tf = 0.02 give 0.7 × 0.26 = 0.182.
                value = 0.7 * (Connection_B2CEP.column.Parameters.Dimens.h - 2.0 * Connection_B2CEP.column.Parameters.Dimens.tf);

                Connection_B2CEP.ColAddStiff.Parameters.Plate.Dimens.dimX = value;
                Connection_B2CEP.ColAddStiff.Parameters.Plate.Dimens.dimY = value;
                Connection_B2CEP.ColAddStiff.Parameters.Plate.Dimens.materialName = base.RevitData.MaterialSteelNames[0];

                /////////////


                data.Welds.BracketUp.flange = 0.006;
                // Every weld value in the data starts at 0.006.
                data.Welds.BracketUp.web = 0.006;

                data.Welds.BracketLow.flange = 0.006;
                data.Welds.BracketLow.web = 0.006;

                data.Welds.flange = 0.006;
                data.Welds.Plate.hor = 0.006;
                data.Welds.Plate.ver = 0.006;
                data.Welds.stiff = 0.006;
                data.Welds.web = 0.006;
            }
            else
            {
                //As material isn't deserialized anyore, we have to do this !
                if (!base.RevitData.MaterialSteelNames.Contains(Connection_B2CEP.frontPlate.Parameters.Params.Dimens.materialName))
                {
                    // Each component's stored material name is kept only if it still exists in the
                    // current steel list. Otherwise it falls back to the first steel material.
                    // Dimensions and weld values are left as loaded.
                    Connection_B2CEP.frontPlate.Parameters.Params.Dimens.materialName = base.RevitData.MaterialSteelNames[0];
                }

                if (!base.RevitData.MaterialSteelNames.Contains(Connection_B2CEP.ColumnPlateUpper.Parameters.Params.Dimens.materialName))
                {
                    Connection_B2CEP.ColumnPlateUpper.Parameters.Params.Dimens.materialName = base.RevitData.MaterialSteelNames[0];
                }

                if (!base.RevitData.MaterialSteelNames.Contains(Connection_B2CEP.ColumnPlateLower.Parameters.Params.Dimens.materialName))
                {
                    Connection_B2CEP.ColumnPlateLower.Parameters.Params.Dimens.materialName = base.RevitData.MaterialSteelNames[0];
                }

                if (!base.RevitData.MaterialSteelNames.Contains(Connection_B2CEP.BracketLower.Parameters.materialName))
                {
                    Connection_B2CEP.BracketLower.Parameters.materialName = base.RevitData.MaterialSteelNames[0];
                }

                if (!base.RevitData.MaterialSteelNames.Contains(Connection_B2CEP.BracketUpper.Parameters.materialName))
                {
                    Connection_B2CEP.BracketUpper.Parameters.materialName = base.RevitData.MaterialSteelNames[0];
                }

                if (!base.RevitData.MaterialSteelNames.Contains(Connection_B2CEP.BeamVerStiff.Parameters.materialName))
                {
                    Connection_B2CEP.BeamVerStiff.Parameters.materialName = base.RevitData.MaterialSteelNames[0];
                }

                if (!base.RevitData.MaterialSteelNames.Contains(Connection_B2CEP.ColHorStiff.Parameters.materialName))
                {
                    Connection_B2CEP.ColHorStiff.Parameters.materialName = base.RevitData.MaterialSteelNames[0];
                }

                if (!base.RevitData.MaterialSteelNames.Contains(Connection_B2CEP.ColAddStiff.Parameters.Diagonal.materialName))
                {
                    Connection_B2CEP.ColAddStiff.Parameters.Diagonal.materialName = base.RevitData.MaterialSteelNames[0];
                }

                if (!base.RevitData.MaterialSteelNames.Contains(Connection_B2CEP.ColAddStiff.Parameters.Plate.Dimens.materialName))
                {
                    Connection_B2CEP.ColAddStiff.Parameters.Plate.Dimens.materialName = base.RevitData.MaterialSteelNames[0];
                }
            }
        }

        /// <summary>
        /// Same generation as Execute, with the created instance discarded.
        /// </summary>
        public override void OnRun()
        {
            CreateConnection();
        }
        /// <summary>
        /// Deletes every connection instance reachable from the selection, then updates the beam
        /// and column records that referenced them. implemented is always set true and the method
        /// always returns true.
        /// </summary>
        public override bool OnClear(out bool implemented)
        {
            implemented = true;
            // Starts in element context because the first loads read column and beam records.
            List<FamilyInstance> lfiElemSel = GetB2CEPElementsFromSelection();
            List<FamilyInstance> lfiToDelete = new List<FamilyInstance>();
            List<int> lid = new List<int>();
            ThisMainExtension.ThisData.SerializeContext = ESerializeContext.tToElem;
            ThisMainExtension.ThisData.AdditionalParameters = Connection_B2CEP;

            foreach (FamilyInstance fi in lfiElemSel)
            {
                // Connection instances are collected directly, while columns and beams contribute
                // the connection ids stored in their own lists. lid is kept free of duplicates.
                if (fi.Category.Id.IntegerValue == (int)BuiltInCategory.OST_StructConnections)
                {
                    if (!lid.Contains(fi.Id.IntegerValue))
                    {
                        lid.Add(fi.Id.IntegerValue);
                    }
                }
                else
                    if (fi.Category.Id.IntegerValue == (int)BuiltInCategory.OST_StructuralColumns)
                {
                    // Each member load overwrites the shared connection lists, so the lists are
                    // copied into lid right after the load that filled them.
                    Connection_B2CEP.SerialContext = ConnectionB2C.ESerialContB2CEP.column;
                    if (LoadFromHost(fi, ThisMainExtension) == true)
                    {
                        foreach (int i in Connection_B2CEP.ColumnConnectionList)
                        {
                            if (!lid.Contains(i))
                            {
                                lid.Add(i);
                            }
                        }
                    }
                }
                else
                    if (fi.Category.Id.IntegerValue == (int)BuiltInCategory.OST_StructuralFraming)
                {
                    Connection_B2CEP.SerialContext = ConnectionB2C.ESerialContB2CEP.beam;
                    if (LoadFromHost(fi, ThisMainExtension) == true)
                    {
                        foreach (int i in Connection_B2CEP.BeamConnectionList)
                        {
                            if (!lid.Contains(i))
                            {
                                lid.Add(i);
                            }
                        }
                    }
                }
            }

            // Ids that no longer resolve to a family instance are skipped.
            foreach (int i in lid)
            {
                ElementId id = new ElementId(i);
                FamilyInstance fi = CommandData.Application.ActiveUIDocument.Document.GetElement(id) as FamilyInstance;
                if (fi != null)
                {
                    lfiToDelete.Add(fi);
                }
            }

            // The progress bar is used only interactively, with one step per instance plus one.
            if (lfiToDelete.Count > 0)
            {
                Autodesk.REX.Framework.IREXProgress progress = ThisExtension.System.SystemBase.Tools.Prograss;
                if (!base.IsAPIContext())
                {
                    progress.Show(ThisExtension.GetWindowForParent());
                    progress.Steps = lfiToDelete.Count + 1;
                    progress.Position = 0;
                }
                Connection_B2CEP.SerialContext = ConnectionB2C.ESerialContB2CEP.complex;
                ThisMainExtension.ThisData.SerializeContext = ESerializeContext.tToConn;
                ThisMainExtension.ThisData.AdditionalParameters = Connection_B2CEP;
                List<int> liToDelete = new List<int>();
                List<int> lBeam = new List<int>();
                List<int> lCol = new List<int>();

                // Each instance is loaded in connection context to learn its beam and column ids.
                // Only instances whose data loads are deleted, and their ids are remembered for
                // pruning the member lists.
                foreach (FamilyInstance fi in lfiToDelete)
                {
                    if (!base.IsAPIContext())
                        progress.Step();

                    if (LoadFromHost(fi, ThisMainExtension))
                    {
                        if (!lBeam.Contains(Connection_B2CEP.BeamId))
                        {
                            lBeam.Add(Connection_B2CEP.BeamId);
                        }

                        if (!lCol.Contains(Connection_B2CEP.ColumnId))
                        {
                            lCol.Add(Connection_B2CEP.ColumnId);
                        }

                        liToDelete.Add(fi.Id.IntegerValue);

                        CommandData.Application.ActiveUIDocument.Document.Delete(fi.Id);
                    }
                }

                if (!base.IsAPIContext())
                {
                    progress.Position = 0;
                    // The progress bar is restarted with one step per affected beam and column
                    // plus one.
                    progress.Steps = lBeam.Count + lCol.Count + 1;
                }
                // Switches back to element context for the member records.
                ThisMainExtension.ThisData.SerializeContext = ESerializeContext.tToElem;

                foreach (int i in lBeam)
                {
                    if (!base.IsAPIContext())
                        progress.Step();

                    Connection_B2CEP.SerialContext = ConnectionB2C.ESerialContB2CEP.beam;
                    ElementId id = new ElementId(i);
                    Element fi = CommandData.Application.ActiveUIDocument.Document.GetElement(id);
                    if (fi != null && LoadFromHost(fi, ThisMainExtension))
                    {
                        // Walks backwards so RemoveAt does not shift entries still to be visited.
                        // Negative ids are dropped along with the deleted ones.
                        for (int ind = Connection_B2CEP.BeamConnectionList.Count - 1; ind >= 0; ind--)
                        {
                            if (Connection_B2CEP.BeamConnectionList[ind] < 0)
                            {
                                Connection_B2CEP.BeamConnectionList.RemoveAt(ind);
                            }
                        }
                        // List.Remove drops only the first occurrence of each deleted id.
                        foreach (int j in liToDelete)
                        {
                            Connection_B2CEP.BeamConnectionList.Remove(j);
                        }

                        // A beam that still references connections keeps its record. An empty list
                        // removes the stored data, with serial type 1 for beams and 2 for columns.
                        if (Connection_B2CEP.BeamConnectionList.Count > 0)
                        {
                            SaveToHost(fi, ThisMainExtension);
                        }
                        else
                        {
                            RemoveFromHost(fi, ThisMainExtension,1);
                        }
                    }
                }

                // Same pruning for columns, using the column list and serial type 2.
                foreach (int i in lCol)
                {
                    if (!base.IsAPIContext())
                        progress.Step();

                    Connection_B2CEP.SerialContext = ConnectionB2C.ESerialContB2CEP.column;
                    ElementId id = new ElementId(i);
                    Element fi = CommandData.Application.ActiveUIDocument.Document.GetElement(id);
                    if (fi != null && LoadFromHost(fi, ThisMainExtension))
                    {
                        for (int ind = Connection_B2CEP.ColumnConnectionList.Count - 1; ind >= 0; ind--)
                        {
                            if (Connection_B2CEP.ColumnConnectionList[ind] < 0)
                            {
                                Connection_B2CEP.ColumnConnectionList.RemoveAt(ind);
                            }
                        }
                        foreach (int j in liToDelete)
                        {
                            Connection_B2CEP.ColumnConnectionList.Remove(j);
                        }

                        if (Connection_B2CEP.ColumnConnectionList.Count > 0)
                        {
                            SaveToHost(fi, ThisMainExtension);
                        }
                        else
                        {
                            RemoveFromHost(fi, ThisMainExtension,2);
                        }
                    }
                }
                if (!base.IsAPIContext())
                    progress.Hide();
            }

            // Returns true whether or not anything was deleted.
            return true;
        }
        /// <summary>
        /// Regional settings are applied to the Revit data first, then the databases are pushed
        /// again with the flag set, and then the bolt control refreshes its data before its dialog.
        /// </summary>
        public override void OnRegionalSettingsChanged()
        {
            RevitData.OnRegionalSettingsChanged();
            RevitData.SetDatabasesToData(true);
            ThisMainExtension.ControlBolts.SetData();
            ThisMainExtension.ControlBolts.SetDialog();
        }
        public override void OnSetDialogs()
        {

        }
        /// <summary>
        /// Resolves the working connection from the selection. The accepted forms are one
        /// connection instance, two members with or without one connection instance, and a single
        /// member whose stored list points to existing connections. A single member leads to a
        /// recursive call with the selection replaced by those connections. The members must end up
        /// as exactly two, otherwise an exception is thrown. CreateNewIfNotExist decides whether
        /// the absence of stored data is an error.
        /// </summary>
        public override void SetConnectionFromSelection(bool CreateNewIfNotExist)
        {
            List<FamilyInstance> lfiBC = new List<FamilyInstance>();
            List<FamilyInstance> lfiC = new List<FamilyInstance>();

            // Clears the previous element and id lists so data from an earlier run cannot leak
            // into this selection.
            Connection_B2CEP.element = null;
            Connection_B2CEP.BeamConnectionList.Clear();
            Connection_B2CEP.ColumnConnectionList.Clear();
            // Unlike GetB2CEPElementsFromSelection, everything that is not a connection instance
            // goes to lfiBC without a category check, and roles are checked later by
            // SetBeamAndColumn.
            foreach (ElementId id in SelectedElements)
            {
                Autodesk.Revit.DB.Element element = ActiveDocument.GetElement(id);
                if (element != null)
                {
                    FamilyInstance fam_instance = element as FamilyInstance;
                    if (fam_instance != null)
                    {
                        if (fam_instance.Category.Id.IntegerValue == (int)BuiltInCategory.OST_StructConnections)
                        {
                            lfiC.Add(fam_instance);
                        }
                        else
                        {
                            lfiBC.Add(fam_instance);
                        }
                    }
                }
            }

            //We can have more than 1 connection, but this radicaly increase the complexity of the problem, so this module at this time
            //can handle only 1 already inserted connection!
            if (lfiC.Count > 1)
            {
                //Nu putem continua e prea complex
                throw new ConnectionGenerationException(Resources.Strings.Texts.RVT_ERROR_MoreThan1ConnSelected);
            }

            // Connection data counts as unloaded until a successful LoadFromHost proves otherwise.
            Connection_B2CEP.Serialized = false;
            ThisMainExtension.ThisData.AdditionalParameters = Connection_B2CEP;

            if (lfiC.Count == 1)
            {
                Connection_B2CEP.SerialContext = ConnectionB2C.ESerialContB2CEP.complex;
                ThisMainExtension.ThisData.SerializeContext = ESerializeContext.tToConn;
                // When the connection's data loads, its stored beam and column ids replace the
                // selected members. If it fails to load, lfiBC keeps whatever members were
                // selected.
                if (LoadFromHost(lfiC[0], ThisMainExtension) == true)
                {
                    Connection_B2CEP.Serialized = true;

                    //cauta elementele serializate in structura existenta
                    lfiBC.Clear();
                    //Reform the bc from serialization
                    ElementId id = new ElementId(Connection_B2CEP.BeamId);

                    // A stored id that no longer resolves to a family instance aborts, because the
                    // connection cannot be rebuilt without both members.
                    if (ActiveDocument.GetElement(id) is FamilyInstance fi)
                    {
                        lfiBC.Add(fi);
                    }
                    else
                    {
                        throw new ConnectionGenerationException(Resources.Strings.Texts.RVT_ERROR_SerializedElementsNotFound);
                    }

                    id = new ElementId(Connection_B2CEP.ColumnId) ;
                    if (ActiveDocument.GetElement(id) is FamilyInstance fico)
                    {
                        lfiBC.Add(fico);
                    }
                    else
                    {
                        throw new ConnectionGenerationException(Resources.Strings.Texts.RVT_ERROR_SerializedElementsNotFound);
                    }
                    //
                    Connection_B2CEP.element = lfiC[0];
                }
            }

            // Exactly two members: roles are assigned, then each member's record is loaded, which
            // fills the beam and column connection lists.
            if (lfiBC.Count == 2)
            {
                //Check the type of the elements and assing values
                SetBeamAndColumn(lfiBC[0], lfiBC[1]);
                //
                Connection_B2CEP.SerialContext = ConnectionB2C.ESerialContB2CEP.beam;
                ThisMainExtension.ThisData.SerializeContext = ESerializeContext.tToElem;
                bool bRet1 = LoadFromHost(Connection_B2CEP.beam.element, ThisMainExtension);
                Connection_B2CEP.SerialContext = ConnectionB2C.ESerialContB2CEP.column;
                ThisMainExtension.ThisData.SerializeContext = ESerializeContext.tToElem;
                bool bRet2 = LoadFromHost(Connection_B2CEP.column.element, ThisMainExtension);
                // Only when no connection was loaded from the selection and both member records
                // loaded does the code look for a connection shared by both lists.
                if (Connection_B2CEP.Serialized == false && (bRet1 && bRet2))
                {
                    // i is the list size at entry. Each iteration either breaks or removes k from
                    // both lists, so the loop ends within that many passes. Example: column list
                    // [7,11] and beam list [11,20] give k = 11.
                    for (int i = Connection_B2CEP.ColumnConnectionList.Count, j = 0; j < i; j++)
                    {
                        //Aici e cam lent dar nu cred că the code is used a lot
                        int k = FindCommonId(Connection_B2CEP.ColumnConnectionList, Connection_B2CEP.BeamConnectionList);
                        // No shared id, or one that is not positive, ends the search.
                        if (k <= 0)
                        {
                            break;
                        }
                        ElementId id = new ElementId( k);

                        FamilyInstance fi = ActiveDocument.GetElement(id) as FamilyInstance;
                        Connection_B2CEP.element = fi;
                        // A shared id that no longer resolves is removed from both lists and the
                        // search continues with the next common id.
                        if (fi != null)
                        {
                            Connection_B2CEP.SerialContext = ConnectionB2C.ESerialContB2CEP.complex;
                            ThisMainExtension.ThisData.SerializeContext = ESerializeContext.tToConn;
                            // If the connection's data fails to load, the search stops with
                            // element still set to fi and Serialized still false.
                            if (LoadFromHost(fi, ThisMainExtension) == false)
                            {
                                break;
                            }//Le-am legat gresit ( colul cu modelul profilul si invers ) sau selectia nu e modificata
                            else
                                if ((Connection_B2CEP.ColumnId != lfiBC[0].Id.IntegerValue &&
                                Connection_B2CEP.ColumnId != lfiBC[1].Id.IntegerValue) ||
                                (Connection_B2CEP.BeamId != lfiBC[0].Id.IntegerValue &&
                                Connection_B2CEP.BeamId != lfiBC[1].Id.IntegerValue))
                            {
                                // The loaded connection names other members than the two selected.
                                // The defaults are restored, k is dropped from the lists, and the
                                // selection's roles and ids are reassigned because the load
                                // replaced BeamId and ColumnId.
                                Connection_B2CEP.element = null;
                                ThisData.SetDefaults();

                                Connection_B2CEP.ColumnConnectionList.Remove(k);
                                Connection_B2CEP.BeamConnectionList.Remove(k);
                                SetBeamAndColumn(lfiBC[0], lfiBC[1]);
                                Connection_B2CEP.Serialized = false;
                                break;
                            }
                            else
                            {
                                Connection_B2CEP.Serialized = true;
                            }
                            break;
                        }
                        else
                        {
                            Connection_B2CEP.ColumnConnectionList.Remove(k);
                            Connection_B2CEP.BeamConnectionList.Remove(k);
                        }
                    }
                }
                // Without loaded data a new connection is allowed only when the caller asks for
                // one.
                if (Connection_B2CEP.Serialized == false && CreateNewIfNotExist == false)
                {
                    throw new ConnectionGenerationException("Connection data failed");
                }

                // Geometry is recomputed on every successful two-member path, whether the data was
                // loaded or newly created.
                SetConnectionGeometry();
            }
            else
            {
                // A lone beam, brace or column is resolved through the connection list stored on
                // it. Other structural types, a failed load or an empty list end in the
                // elements-not-found error.
                if (lfiBC.Count == 1)
                {
                    if (lfiBC[0].StructuralType == Autodesk.Revit.DB.Structure.StructuralType.Beam ||
                       lfiBC[0].StructuralType == Autodesk.Revit.DB.Structure.StructuralType.Brace ||
                       lfiBC[0].StructuralType == Autodesk.Revit.DB.Structure.StructuralType.Column)
                    {
                        if (lfiBC[0].StructuralType == Autodesk.Revit.DB.Structure.StructuralType.Beam || lfiBC[0].StructuralType == Autodesk.Revit.DB.Structure.StructuralType.Brace)
                        {
                            Connection_B2CEP.SerialContext = ConnectionB2C.ESerialContB2CEP.beam;
                        }
                        else if (lfiBC[0].StructuralType == Autodesk.Revit.DB.Structure.StructuralType.Column)
                        {
                            Connection_B2CEP.SerialContext = ConnectionB2C.ESerialContB2CEP.column;
                        }
                        ThisMainExtension.ThisData.SerializeContext = ESerializeContext.tToElem;
                        if (LoadFromHost(lfiBC[0], ThisMainExtension) == true)
                        {
                            List<int> CommonCon;

                            if (lfiBC[0].StructuralType == Autodesk.Revit.DB.Structure.StructuralType.Beam || lfiBC[0].StructuralType == Autodesk.Revit.DB.Structure.StructuralType.Brace)
                            {
                                CommonCon = Connection_B2CEP.BeamConnectionList;
                            }
                            else
                            {
                                CommonCon = Connection_B2CEP.ColumnConnectionList;
                            }

                            if (CommonCon.Count > 0)
                            {
                                // The selection is replaced even if none of the ids resolve. In
                                // that case the recursive call sees an empty selection and throws
                                // elements-not-found. More than one resolved connection makes it
                                // throw the more-than-one-connection error.
                                SelectedElements.Clear();
                                for (int i = 0; i < CommonCon.Count; i++)
                                {
                                    ElementId id = new ElementId(CommonCon[i]);
                                    FamilyInstance fi = ActiveDocument.GetElement(id) as FamilyInstance;
                                    if (fi != null)
                                    {
                                        SelectedElements.Add(fi.Id);
                                    }
                                }

                                SetConnectionFromSelection(CreateNewIfNotExist);
                                return;
                            }
                        }
                    }
                    throw new ConnectionGenerationException(Resources.Strings.Texts.RVT_ERROR_ElementsNotFound);
                }
                else
                    if (lfiBC.Count < 1)
                {
                    // An empty member list is reported as not found, and three or more members are
                    // rejected.
                    throw new ConnectionGenerationException(Resources.Strings.Texts.RVT_ERROR_ElementsNotFound);
                }
                else
                {
                    throw new ConnectionGenerationException(Resources.Strings.Texts.RVT_ERROR_MoreThan2ElementsSelected);
                }
            }
        }
        public override void OnCreateLayout()
        {
            // Hides the print page borders, menu and toolbar entries and turns on regional
            // settings support, which OnRegionalSettingsChanged then handles.
            ThisMainExtension.Layout.ConstOptions |= (long)(EConstOptions.hide_PageBorders |
                                                            EConstOptions.hide_MenuPrint |
                                                            EConstOptions.hide_ToolBarPrint | EConstOptions.prog__RegionalSettingsSupport);
            ThisMainExtension.UI.HideCommand("ToolStripSeparatorBPrint");
            ThisMainExtension.UI.HideCommand("ToolStripMenuItemPrint");

            ThisMainExtension.UI.HideCommand("toolStripSeparator7");
            ThisMainExtension.UI.HideCommand("MenuItemPrint");
            ThisMainExtension.UI.HideCommand("MenuItemCalculations");

            ThisMainExtension.ExtensionContext.Control.RegionalSettingsSupport = true;
        }

        /// <summary>
        /// Returns the created family instance, or null when no symbol could be created.
        /// </summary>
        public override object Execute()
        {
            return CreateConnection();
        }

        public override object GetConnectionData()
        {
            // Returns a converted copy, so the general-content conversion does not change
            // ThisData.
            Data data = new Data(ThisData);
            data.ConvertContent2General(ThisMainExtension.ContentConverter);
            return data;
        }

        public override bool SetConnectionData(object data)
        {
            // Anything that is not Data is refused with false. Otherwise the parameters are
            // updated and converted into this extension's context.
            Data newData = data as Data;
            if (newData != null)
            {
                this.ThisMainExtension.ThisData.ActualizeParameters(newData);
                ThisData.ConvertContent2Context(ThisMainExtension.ContentConverter);
                return true;
            }
            return false;
        }

        public override object[] GetConnectionElements()
        {
            // Slot 0 holds the beam and slot 1 the column. A slot stays null when that member is
            // not set.
            object[] oelems = new object[2];
            if (Connection_B2CEP.beam != null)
            {
                oelems[0] = Connection_B2CEP.beam.element;
            }
            if (Connection_B2CEP.column != null)
            {
                oelems[1] = Connection_B2CEP.column.element;
            }
            return oelems;
        }
        public override object Query(string query, params object[] args)
        {
            // No queries are supported. Every query returns null.
            return null;
        }
        public override void RemoveConnection()
        {
            // Clears whatever the current selection reaches through OnClear, and the returned
            // flags are ignored.
            bool tR = false;
            this.OnClear(out tR);
        }

        protected bool SaveToHost(Autodesk.Revit.DB.Element elem, Extension ext)
        {
            //Order of extensible storage before the parameters serialization
            REX.Common.Revit.Parameters.REXRevitExtensibleStorage es = new REX.Common.Revit.Parameters.REXRevitExtensibleStorage();
            // The extensible storage record is written before the parameters. The returned flag
            // comes only from the parameter serializer.
            es.Save(elem, ext);

            bool s = ext.Revit.Parameters.SaveToHost(elem);
            return s;
        }

        protected bool LoadFromHost(Autodesk.Revit.DB.Element elem, Extension ext)
        {
            // The parameters are read first and the extensible storage afterwards, mirroring
            // SaveToHost. The returned flag again reflects only the parameter load.
            bool s = ext.Revit.Parameters.LoadFromHost(elem);

            //Order of extensible storage after the parameters deserialization
            REX.Common.Revit.Parameters.REXRevitExtensibleStorage es = new REX.Common.Revit.Parameters.REXRevitExtensibleStorage();
            es.Load(elem, ext);
            return s;
        }
        protected bool RemoveFromHost(Autodesk.Revit.DB.Element elem, Extension ext, int serialType)
        {
            // Extensible storage is removed only when the data version is at least the version
            // that introduced that storage. serialType tells it which record to drop: callers pass
            // 1 for beams and 2 for columns.
            if (this.ThisData.VersionData >= this.ThisData.EsSerializationVersion)
            {
                REX.Common.Revit.Parameters.REXRevitExtensibleStorage es = new REX.Common.Revit.Parameters.REXRevitExtensibleStorage();
                es.RemoveData(elem, base.ThisExtension, serialType);
            }

            // The parameter data is removed in every case, and its result is what the caller
            // receives.
            return ext.Revit.Parameters.RemoveFromHost(elem);
        }
    }
}
