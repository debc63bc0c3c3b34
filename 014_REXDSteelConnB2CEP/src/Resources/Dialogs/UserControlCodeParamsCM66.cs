/*
 * Binds the CM66 code parameters to one group of three rows. Two drop-downs cast the picked index
 * straight to the ParamCM66 enums, and the friction coefficient is a unitless value. Each getter
 * and setter reads ThisData.CM66Params at the moment it is called.
 */
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;

namespace REX.DSteelConnB2CEP.Resources.Dialogs
{
	/// <summary>
	/// Code parameters of CM66 (Data.CM66Params): how the bolts and the column's web are checked, and
	/// the friction coefficient.
	/// </summary>
	internal class UserControlCodeParamsCM66 : UserControlBaseClass
	{
		/// <summary>
		/// Position matters here: index 0 or 1 becomes AnalisysBolts value 0 or 1 by cast, and
		/// WebAnalyses maps to AnalisysWebColumn the same way, so reordering a list changes which
		/// analysis is stored.
		/// </summary>
		private static readonly string[] BoltAnalyses = { "Plastic distribution", "Elastic distribution" };
		private static readonly string[] WebAnalyses = { "CTICM", "NF CM66" };

		public UserControlCodeParamsCM66(REXExtension Ext)
			: base(Ext)
		{
			SuspendLayout();
			GroupBox group = AddGroup("Analysis", 0, 3);
			BindChoice(group, "Bolts", () => BoltAnalyses, () => (int)ThisData.CM66Params.analBolts, i => ThisData.CM66Params.analBolts = (Data.ParamCM66.AnalisysBolts)i);
			BindChoice(group, "Column web", () => WebAnalyses, () => (int)ThisData.CM66Params.analWebColumn, i => ThisData.CM66Params.analWebColumn = (Data.ParamCM66.AnalisysWebColumn)i);
			BindValue(group, "Friction coefficient", EUnitType.UT_Coefficient, () => ThisData.CM66Params.coeff_friction, v => ThisData.CM66Params.coeff_friction = v);
			Name = "UserControlCodeParamsCM66";
			ResumeLayout(false);
		}
	}
}
