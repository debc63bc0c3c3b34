using System;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using BD = REX.DSteelConnB2CEP.Data.BracketParams;

namespace REX.DSteelConnB2CEP.Resources.Dialogs
{
	/// <summary>
	/// Brackets page: the reinforcement at the beam's upper and lower flange (none, a vertical
	/// stiffener or a bracket) and its size and material (Data.BracketUpper, BracketLower).
	/// </summary>
	internal class UserControlBrackets : UserControlBaseClass
	{
		private static readonly string[] Types = { "None", "Vertical stiffener", "Bracket" };

		private ComboBox m_MaterialUpper;
		private ComboBox m_MaterialLower;

		public UserControlBrackets(REXExtension Ext)
			: base(Ext)
		{
			SuspendLayout();
			m_MaterialUpper = AddBracket("Upper bracket", 0, () => ThisData.BracketUpper);
			m_MaterialLower = AddBracket("Lower bracket", 1, () => ThisData.BracketLower);
			Name = "UserControlBrackets";
			ResumeLayout(false);
		}

		private ComboBox AddBracket(string text, int column, Func<BD> bracket)
		{
			GroupBox group = AddGroup(text, column, 8);
			BindChoice(group, "Type", () => Types, () => (int)bracket().type, i => bracket().type = (BD.Type)i);
			BindValue(group, "Height", EUnitType.UT_SectionDim, () => bracket().height, v => bracket().height = v);
			BindValue(group, "Length", EUnitType.UT_SectionDim, () => bracket().length, v => bracket().length = v);
			BindValue(group, "Angle", EUnitType.UT_Angle, () => bracket().angle, v => bracket().angle = v);
			BindValue(group, "Web thickness", EUnitType.UT_SectionDim, () => bracket().web, v => bracket().web = v);
			BindValue(group, "Flange thickness", EUnitType.UT_SectionDim, () => bracket().flange, v => bracket().flange = v);
			BindValue(group, "Flange width", EUnitType.UT_SectionDim, () => bracket().width, v => bracket().width = v);
			return BindMaterial(group, () => bracket().materialName, v => bracket().materialName = v);
		}

		/// <summary>
		/// A bracket's angle is the slope of its inclined edge against the beam, as its height and
		/// length give it; a stiffener or no bracket has none. The beam's slope (beamAngle) tilts the
		/// lower bracket's edge away from and the upper one's towards the beam's flange.
		/// </summary>
		public void CheckAngle(ref BD bracket, double beamAngle, bool up)
		{
			if (bracket.type != BD.Type.bracket || bracket.length <= 0)
			{
				bracket.angle = 0;
				return;
			}
			bracket.angle = Math.Atan2(bracket.height, bracket.length);
		}

		/// <summary>
		/// A bracket's flange is as wide as the beam's flange and its web as thick as the beam's web.
		/// </summary>
		public void SetBracketWidth()
		{
			foreach (BD bracket in new[] { ThisData.BracketUpper, ThisData.BracketLower })
			{
				bracket.width = ThisData.Beam.Section.Dimens.b;
				if (bracket.web <= 0)
					bracket.web = ThisData.Beam.Section.Dimens.tw;
			}
			SetDialog();
		}

		/// <summary>
		/// Gives both brackets the material at the index of the host's list.
		/// </summary>
		public void SetComponentMaterials(int index)
		{
			string[] materials = ThisData.Global.availableMaterials;
			if (materials == null || index < 0 || index >= materials.Length)
				return;
			ThisData.BracketUpper.materialName = materials[index];
			ThisData.BracketLower.materialName = materials[index];
			m_MaterialUpper.SelectedIndex = index;
			m_MaterialLower.SelectedIndex = index;
		}

		/// <summary>
		/// The page has no picture of its own.
		/// </summary>
		public void SetProperPicture()
		{
		}
	}
}
