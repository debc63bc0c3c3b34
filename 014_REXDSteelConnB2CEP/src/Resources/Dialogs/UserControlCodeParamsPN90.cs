/*
 * Binds the PN90 joint parameters and fourteen omega coefficients. The joint group holds the
 * category, two switches and two factors. Bending has eight omegas (t1 to t4 and r1 to r4) and
 * tension six (t1 to t3 and r1 to r3). Every coefficient goes through Coefficient, which fetches
 * ThisData.PN90Params afresh on each read and write and uses the unitless coefficient unit.
 */
using System;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using PN = REX.DSteelConnB2CEP.Data.ParamPN90;

namespace REX.DSteelConnB2CEP.Resources.Dialogs
{
	/// <summary>
	/// Code parameters of PN90 (Data.PN90Params): the joint's category, variable loads, the friction
	/// and conditional factors and the omega coefficients of bending and tension.
	/// </summary>
	internal class UserControlCodeParamsPN90 : UserControlBaseClass
	{
		/// <summary>
		/// Six letters, A to F, for BindName; the category is set from v with no enum cast.
		/// </summary>
		private static readonly string[] Categories = { "A", "B", "C", "D", "E", "F" };

		public UserControlCodeParamsPN90(REXExtension Ext)
			: base(Ext)
		{
			SuspendLayout();
			GroupBox group = AddGroup("Joint", 0, 5);
			BindName(group, "Category", () => Categories, () => ThisData.PN90Params.category, v => ThisData.PN90Params.category = v);
			BindCheck(group, "Variable loads", () => ThisData.PN90Params.variableLoads, v => ThisData.PN90Params.variableLoads = v);
			// Only the flag omegaAutoTxt is bound here; the omega boxes below are bound the same
			// way whether it is on or off.
			BindCheck(group, "Omega coefficients calculated", () => ThisData.PN90Params.omegaAutoTxt, v => ThisData.PN90Params.omegaAutoTxt = v);
			Coefficient(group, "Friction coefficient", p => p.coeff_friction, (p, v) => p.coeff_friction = v);
			Coefficient(group, "Conditional factor", p => p.coeff_alfa, (p, v) => p.coeff_alfa = v);
			GroupBox bending = AddGroup("Bending", 1, 8);
			Coefficient(bending, "omega t1", p => p.coeff_omegaTM1, (p, v) => p.coeff_omegaTM1 = v);
			Coefficient(bending, "omega t2", p => p.coeff_omegaTM2, (p, v) => p.coeff_omegaTM2 = v);
			Coefficient(bending, "omega t3", p => p.coeff_omegaTM3, (p, v) => p.coeff_omegaTM3 = v);
			Coefficient(bending, "omega t4", p => p.coeff_omegaTM4, (p, v) => p.coeff_omegaTM4 = v);
			Coefficient(bending, "omega r1", p => p.coeff_omegaRM1, (p, v) => p.coeff_omegaRM1 = v);
			Coefficient(bending, "omega r2", p => p.coeff_omegaRM2, (p, v) => p.coeff_omegaRM2 = v);
			Coefficient(bending, "omega r3", p => p.coeff_omegaRM3, (p, v) => p.coeff_omegaRM3 = v);
			Coefficient(bending, "omega r4", p => p.coeff_omegaRM4, (p, v) => p.coeff_omegaRM4 = v);
			// Tension goes in column 0 under the Joint group, while bending alone fills column 1.
			GroupBox tension = AddGroup("Tension", 0, 6);
			Coefficient(tension, "omega t1", p => p.coeff_omegaTN1, (p, v) => p.coeff_omegaTN1 = v);
			Coefficient(tension, "omega t2", p => p.coeff_omegaTN2, (p, v) => p.coeff_omegaTN2 = v);
			Coefficient(tension, "omega t3", p => p.coeff_omegaTN3, (p, v) => p.coeff_omegaTN3 = v);
			Coefficient(tension, "omega r1", p => p.coeff_omegaRN1, (p, v) => p.coeff_omegaRN1 = v);
			Coefficient(tension, "omega r2", p => p.coeff_omegaRN2, (p, v) => p.coeff_omegaRN2 = v);
			Coefficient(tension, "omega r3", p => p.coeff_omegaRN3, (p, v) => p.coeff_omegaRN3 = v);
			Name = "UserControlCodeParamsPN90";
			ResumeLayout(false);
		}

		/// <summary>
		/// Turns a field accessor pair into the parameterless getter and one-argument setter that
		/// BindValue takes. Each line above then names its field once per direction, and the
		/// parameters object is looked up only when the value is read or written.
		/// </summary>
		private void Coefficient(GroupBox group, string text, Func<PN, double> get, Action<PN, double> set)
		{
			BindValue(group, text, EUnitType.UT_Coefficient, () => get(ThisData.PN90Params), v => set(ThisData.PN90Params, v));
		}
	}
}
