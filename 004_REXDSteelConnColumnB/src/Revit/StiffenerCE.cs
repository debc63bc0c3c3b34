/*
 * Assembles the solid of all base stiffeners. It picks one stiffener element by stiffener type and
 * column section shape, tags that element's solid with its parameter material label, and adds the
 * top plate when the upper-plate flag is set. Nothing is built when Exists is false or the type is
 * unknown. Otherwise a compound solid is returned, even if no part produced geometry.
 */
using Autodesk.Revit.DB;
using static REX.DSteelConnColumnB.Data;


namespace REX.DSteelConnColumnB.Revit
{
	/// <summary>
	/// Represents all stiffeners element
	/// </summary>
	internal class StiffenerCE : ConnectionColumnBElement, REX.Common.Revit.Steel.Connections.IConnectElement
	{
		#region Variables

		/// <summary>
		/// GetSolid returns null while this is false.
		/// </summary>
		public bool Exists;

		#endregion

		public StiffenerCE ( ConnectionColumnB conn ) : base ( conn ) { }

		public StiffenersParams Parameters
		{
			get
			{
				return Connection.Data.Stiffeners;
			}
		}

		public REX.Common.Geometry.REXSolid GetSolid ()
		{
			if(!Exists)
				return null;

			REX.Common.Geometry.REXSolid tempSolid = null;

			var tSolid = new REX.Common.Geometry.REXCompoundSolid ();

			switch(Connection.Data.BaseStiffTypes.stiffType)
			{
				case Data.BaseStiffTypesParams.StiffTypes.simple:
					// Round and rectangular sections have their own simple layouts; every other
					// shape uses the I-section element.
					if(Connection.Data.SectionShapeType.sectionShapeType == Data.SectionShapeTypeParams.SectionShapeType.O)
					{
						tempSolid = Connection.StiffSimpleO.GetSolid ();
						if (tempSolid != null)
							tempSolid.SetMaterial(Connection.StiffSimpleO.GetMaterial(true));
					}
					else if(Connection.Data.SectionShapeType.sectionShapeType == Data.SectionShapeTypeParams.SectionShapeType.R)
					{
						tempSolid = Connection.StiffSimpleR.GetSolid ();

						if (tempSolid != null)
							tempSolid.SetMaterial(Connection.StiffSimpleR.GetMaterial(true));

					}
					else
					{
						tempSolid = Connection.StiffSimpleI.GetSolid ();
						if(tempSolid != null)
						{
							tempSolid.SetMaterial(Connection.StiffSimpleI.GetMaterial(true));
						}
					}
					break;
				case Data.BaseStiffTypesParams.StiffTypes.trapezoid:

					// Trapezoid stiffeners have only a rectangular-specific element; round and
					// other sections use the I-section one.
					if(Connection.Data.SectionShapeType.sectionShapeType ==
						Data.SectionShapeTypeParams.SectionShapeType.R)
					{
						tempSolid = Connection.StiffTrapezoidR.GetSolid ();
						if(tempSolid != null)
						{
							tempSolid.SetMaterial(Connection.StiffTrapezoidR.GetMaterial(true));
						}

					}
					else
					{
						tempSolid = Connection.StiffTrapezoidI.GetSolid ();
						if(tempSolid != null)
						{
							tempSolid.SetMaterial(Connection.StiffTrapezoidI.GetMaterial(true));
						}

					}
					break;
				case BaseStiffTypesParams.StiffTypes.complex:
					{
						// Complex stiffeners use the simple I-section element for every section
						// shape.
						tempSolid = Connection.StiffSimpleI.GetSolid();
						if (tempSolid != null)
						{
							tempSolid.SetMaterial(Connection.StiffSimpleI.GetMaterial(true));
						}
					break;
					}
				default:
					return null;
			}

			if(tempSolid != null)
			{
				tSolid.AddSolid ( tempSolid );
			}

			// The top plate joins the same compound with its own parameter label whenever the
			// upper-plate flag is set.
			if(Connection.TopPlate.Exists)
			{
				tempSolid = Connection.TopPlate.GetSolid ();
				if(tempSolid != null)
				{
					tempSolid.SetMaterial(Connection.TopPlate.GetMaterial(true));
					tSolid.AddSolid ( tempSolid );
				}
			}

			return tSolid;
		}
	}
}
