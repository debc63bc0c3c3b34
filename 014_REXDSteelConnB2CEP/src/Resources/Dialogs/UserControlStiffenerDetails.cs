/*
 * Binds the chamfer sizes of stiffeners, column ribs and beam ribs, all in the section dimension
 * unit, plus a switch for a straight rib chamfer. They sit in one group of four rows that reads
 * and writes ThisData.StiffenerDetails at call time.
 */
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;

namespace REX.DSteelConnB2CEP.Resources.Dialogs
{
	/// <summary>
	/// Stiffener details: the chamfers of the stiffeners and ribs (Data.StiffenerDetails).
	/// </summary>
	internal class UserControlStiffenerDetails : UserControlBaseClass
	{
		public UserControlStiffenerDetails(REXExtension Ext)
			: base(Ext)
		{
			SuspendLayout();
			GroupBox group = AddGroup("Chamfers", 0, 4);
			BindValue(group, "Stiffeners", EUnitType.UT_SectionDim, () => ThisData.StiffenerDetails.stiffChamf, v => ThisData.StiffenerDetails.stiffChamf = v);
			BindValue(group, "Column ribs", EUnitType.UT_SectionDim, () => ThisData.StiffenerDetails.ribColumnChamf, v => ThisData.StiffenerDetails.ribColumnChamf = v);
			BindValue(group, "Beam ribs", EUnitType.UT_SectionDim, () => ThisData.StiffenerDetails.ribBeamChamf, v => ThisData.StiffenerDetails.ribBeamChamf = v);
			// Only a flag; the chamfer sizes above stay bound whether it is on or off.
			BindCheck(group, "Straight rib chamfer", () => ThisData.StiffenerDetails.isRibChamfStraight, v => ThisData.StiffenerDetails.isRibChamfStraight = v);
			Name = "UserControlStiffenerDetails";
			ResumeLayout(false);
		}
	}
}
