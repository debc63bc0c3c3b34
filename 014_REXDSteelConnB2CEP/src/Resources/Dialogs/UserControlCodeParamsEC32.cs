/*
 * Lays out the Eurocode parameters in three groups: bolts and frame in the first column, the four
 * partial factors in the second. Choices from Analyses and Frames are stored as enum values cast
 * from the picked index, while the shear category goes through BindName with no cast. All
 * accessors read ThisData.EC32Params on each call, so they follow whatever object it holds at that
 * time.
 */
using System;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;

namespace REX.DSteelConnB2CEP.Resources.Dialogs
{
	/// <summary>
	/// Code parameters of the Eurocode family (Data.EC32Params): the bolts' shear category, the
	/// friction and slip coefficients, the frame and the global analysis, the partial factors and
	/// the beam's lengths.
	/// </summary>
	internal class UserControlCodeParamsEC32 : UserControlBaseClass
	{
		/// <summary>
		/// Five letters handed to BindName. The setter receives v with no cast to an enum, so these
		/// entries are not tied to an enum's numbering.
		/// </summary>
		private static readonly string[] Categories = { "A", "B", "C", "D", "E" };
		/// <summary>
		/// Index 0, 1 and 2 cast to GlobalAnalysisType 0, 1 and 2, and Frames maps to
		/// JointFrameType the same way, so each list must follow its enum's order.
		/// </summary>
		private static readonly string[] Analyses = { "Elastic", "Elastic-plastic", "Plastic" };
		private static readonly string[] Frames = { "Braced", "Sway" };

		public UserControlCodeParamsEC32(REXExtension Ext)
			: base(Ext)
		{
			SuspendLayout();
			GroupBox bolts = AddGroup("Bolts", 0, 3);
			BindName(bolts, "Shear category", () => Categories, () => ThisData.EC32Params.ShearCtg, v => ThisData.EC32Params.ShearCtg = v);
			BindValue(bolts, "Friction coefficient", EUnitType.UT_Coefficient, () => ThisData.EC32Params.Mi, v => ThisData.EC32Params.Mi = v);
			BindValue(bolts, "Hole coefficient", EUnitType.UT_Coefficient, () => ThisData.EC32Params.Ks, v => ThisData.EC32Params.Ks = v);
			GroupBox frame = AddGroup("Frame", 0, 4);
			BindChoice(frame, "Global analysis", () => Analyses, () => (int)ThisData.EC32Params.GlobAnalType, i => ThisData.EC32Params.GlobAnalType = (Data.ParamEC32.GlobalAnalysisType)i);
			BindChoice(frame, "Frame", () => Frames, () => (int)ThisData.EC32Params.FrameType, i => ThisData.EC32Params.FrameType = (Data.ParamEC32.JointFrameType)i);
			// Both beam lengths use UT_Length rather than UT_SectionDim, the unit of the section
			// sizes on the other pages.
			BindValue(frame, "Beam length", EUnitType.UT_Length, () => ThisData.EC32Params.Length, v => ThisData.EC32Params.Length = v);
			BindValue(frame, "Beam length for calculation", EUnitType.UT_Length, () => ThisData.EC32Params.LengthCalc, v => ThisData.EC32Params.LengthCalc = v);
			GroupBox factors = AddGroup("Partial factors", 1, 4);
			BindValue(factors, "gamma M0", EUnitType.UT_Coefficient, () => ThisData.EC32Params.Gamma0, v => ThisData.EC32Params.Gamma0 = v);
			BindValue(factors, "gamma M1", EUnitType.UT_Coefficient, () => ThisData.EC32Params.Gamma1, v => ThisData.EC32Params.Gamma1 = v);
			BindValue(factors, "gamma M2", EUnitType.UT_Coefficient, () => ThisData.EC32Params.Gamma2, v => ThisData.EC32Params.Gamma2 = v);
			BindValue(factors, "gamma M3", EUnitType.UT_Coefficient, () => ThisData.EC32Params.Gamma3, v => ThisData.EC32Params.Gamma3 = v);
			Name = "UserControlCodeParamsEC32";
			ResumeLayout(false);
		}
	}
}
