/*
 * Binds the weld throat sizes, all in the section dimension unit, to three groups. The beam and
 * stiffener welds and the column web plate's welds sit in column 0, and the four bracket welds in
 * column 1. The web plate group is kept in a field so SetProperPicture can enable or disable it.
 */
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;

namespace REX.DSteelConnB2CEP.Resources.Dialogs
{
	/// <summary>
	/// Welds page: the throats of the welds of the beam's flange and web, the stiffeners, the web
	/// plate and the brackets (Data.Welds).
	/// </summary>
	internal class UserControlWelds : UserControlBaseClass
	{
		/// <summary>
		/// Kept for SetProperPicture, the only place in this class that sets its Enabled state.
		/// </summary>
		private GroupBox m_PlateGroup;

		public UserControlWelds(REXExtension Ext)
			: base(Ext)
		{
			SuspendLayout();
			GroupBox beam = AddGroup("Welds", 0, 3);
			BindValue(beam, "Flange", EUnitType.UT_SectionDim, () => ThisData.Welds.flange, v => ThisData.Welds.flange = v);
			BindValue(beam, "Web", EUnitType.UT_SectionDim, () => ThisData.Welds.web, v => ThisData.Welds.web = v);
			BindValue(beam, "Stiffeners", EUnitType.UT_SectionDim, () => ThisData.Welds.stiff, v => ThisData.Welds.stiff = v);
			m_PlateGroup = AddGroup("Column web plate", 0, 2);
			BindValue(m_PlateGroup, "Horizontal", EUnitType.UT_SectionDim, () => ThisData.Welds.Plate.hor, v => ThisData.Welds.Plate.hor = v);
			BindValue(m_PlateGroup, "Vertical", EUnitType.UT_SectionDim, () => ThisData.Welds.Plate.ver, v => ThisData.Welds.Plate.ver = v);
			GroupBox brackets = AddGroup("Brackets", 1, 4);
			BindValue(brackets, "Upper flange", EUnitType.UT_SectionDim, () => ThisData.Welds.BracketUp.flange, v => ThisData.Welds.BracketUp.flange = v);
			BindValue(brackets, "Upper web", EUnitType.UT_SectionDim, () => ThisData.Welds.BracketUp.web, v => ThisData.Welds.BracketUp.web = v);
			BindValue(brackets, "Lower flange", EUnitType.UT_SectionDim, () => ThisData.Welds.BracketLow.flange, v => ThisData.Welds.BracketLow.flange = v);
			BindValue(brackets, "Lower web", EUnitType.UT_SectionDim, () => ThisData.Welds.BracketLow.web, v => ThisData.Welds.BracketLow.web = v);
			Name = "UserControlWelds";
			ResumeLayout(false);
		}

		/// <summary>
		/// The web plate's welds are there only with a web plate.
		/// </summary>
		public void SetProperPicture()
		{
			// Enabled only when the column web stiffening type is plate. With none or a diagonal
			// the group is greyed out, but Data.Welds.Plate keeps its values. Because this reads
			// the stiffeners' data, the group reflects that choice only as of the last call.
			m_PlateGroup.Enabled = ThisData.Stiffeners.AddClmnWeb.type == Data.StiffenersParams.AdditionalOnColumn.Type.plate;
		}
	}
}
