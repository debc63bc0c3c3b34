using System;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Steel.Connections;
using PP = REX.DSteelConnB2CEP.Data.PlatesParams;

namespace REX.DSteelConnB2CEP.Resources.Dialogs
{
	/// <summary>
	/// End plate page: the end plate (its size, material and how far it reaches past the beam), the
	/// column's flange plates at the upper and lower bolts and the tension plates (Data.Plates,
	/// TensionPlateUpper/Lower).
	/// </summary>
	internal class UserControlPlates : UserControlBaseClass
	{
		private ComboBox m_FrontMaterial;
		private ComboBox m_ColumnUpMaterial;
		private ComboBox m_ColumnDownMaterial;
		private GroupBox m_ColumnUpGroup;
		private GroupBox m_ColumnDownGroup;

		public UserControlPlates(REXExtension Ext)
			: base(Ext)
		{
			SuspendLayout();
			GroupBox front = AddGroup("End plate", 0, 6);
			BindValue(front, "Width", EUnitType.UT_SectionDim, () => ThisData.Plates.Front.Params.Dimens.dimX, v => ThisData.Plates.Front.Params.Dimens.dimX = v);
			BindValue(front, "Height", EUnitType.UT_SectionDim, () => ThisData.Plates.Front.Params.Dimens.dimY, v => ThisData.Plates.Front.Params.Dimens.dimY = v);
			BindValue(front, "Thickness", EUnitType.UT_SectionDim, () => ThisData.Plates.Front.Params.Dimens.thick, v => ThisData.Plates.Front.Params.Dimens.thick = v);
			BindValue(front, "Above the beam", EUnitType.UT_SectionDim, () => ThisData.Plates.Front.posUp, v => ThisData.Plates.Front.posUp = v);
			BindValue(front, "Below the beam", EUnitType.UT_SectionDim, () => ThisData.Plates.Front.posDown, v => ThisData.Plates.Front.posDown = v);
			m_FrontMaterial = BindMaterial(front, () => ThisData.Plates.Front.Params.Dimens.materialName, v => ThisData.Plates.Front.Params.Dimens.materialName = v);

			m_ColumnUpGroup = AddColumnPlate("Upper column plate", () => ThisData.Plates.ColumnUp, out m_ColumnUpMaterial);
			m_ColumnDownGroup = AddColumnPlate("Lower column plate", () => ThisData.Plates.ColumnDown, out m_ColumnDownMaterial);
			AddTensionPlate("Upper tension plate", () => ThisData.TensionPlateUpper);
			AddTensionPlate("Lower tension plate", () => ThisData.TensionPlateLower);
			Name = "UserControlPlates";
			ResumeLayout(false);
		}

		private GroupBox AddColumnPlate(string text, Func<PP.ColumnPlate> plate, out ComboBox material)
		{
			GroupBox group = AddGroup(text, 0, 6);
			BindCheck(group, "Plate", () => plate().exist, v => plate().exist = v);
			BindValue(group, "Width", EUnitType.UT_SectionDim, () => plate().Params.Dimens.dimX, v => plate().Params.Dimens.dimX = v);
			BindValue(group, "Length", EUnitType.UT_SectionDim, () => plate().Params.Dimens.dimY, v => plate().Params.Dimens.dimY = v);
			BindValue(group, "Thickness", EUnitType.UT_SectionDim, () => plate().Params.Dimens.thick, v => plate().Params.Dimens.thick = v);
			BindValue(group, "Past the bolts", EUnitType.UT_SectionDim, () => plate().pos, v => plate().pos = v);
			material = BindMaterial(group, () => plate().Params.Dimens.materialName, v => plate().Params.Dimens.materialName = v);
			return group;
		}

		private void AddTensionPlate(string text, Func<Data.PlateDimens> plate)
		{
			GroupBox group = AddGroup(text, 1, 5);
			BindCheck(group, "Plate", () => plate().exist, v => plate().exist = v);
			BindValue(group, "Width", EUnitType.UT_SectionDim, () => plate().dimX, v => plate().dimX = v);
			BindValue(group, "Length", EUnitType.UT_SectionDim, () => plate().dimY, v => plate().dimY = v);
			BindValue(group, "Thickness", EUnitType.UT_SectionDim, () => plate().thick, v => plate().thick = v);
			BindMaterial(group, () => plate().materialName, v => plate().materialName = v);
		}

		/// <summary>
		/// The depth the end plate covers between the outer edges of the brackets, along the column:
		/// the sloped beam's depth and the height (and flange) of each bracket there is. The plate's
		/// height less this and the part above the beam is the part below it.
		/// </summary>
		public double BasePlateLength()
		{
			double length = ThisData.Beam.Section.Dimens.h / Math.Cos(ThisData.Beam.angle);
			foreach (Data.BracketParams bracket in new[] { ThisData.BracketUpper, ThisData.BracketLower })
			{
				if (bracket.type == Data.BracketParams.Type.none)
					continue;
				length += bracket.height;
				if (bracket.type == Data.BracketParams.Type.bracket)
					length += bracket.flange;
			}
			return length;
		}

		/// <summary>
		/// The end plate is as wide as the beam's flange.
		/// </summary>
		public void SetPlateWidth()
		{
			ThisData.Plates.Front.Params.Dimens.dimX = ThisData.Beam.Section.Dimens.b;
			SetDialog();
		}

		/// <summary>
		/// Gives the end plate and the column plates the material at the index of the host's list.
		/// </summary>
		public void SetComponentMaterials(int index)
		{
			string[] materials = ThisData.Global.availableMaterials;
			if (materials == null || index < 0 || index >= materials.Length)
				return;
			ThisData.Plates.Front.Params.Dimens.materialName = materials[index];
			ThisData.Plates.ColumnUp.Params.Dimens.materialName = materials[index];
			ThisData.Plates.ColumnDown.Params.Dimens.materialName = materials[index];
			m_FrontMaterial.SelectedIndex = index;
			m_ColumnUpMaterial.SelectedIndex = index;
			m_ColumnDownMaterial.SelectedIndex = index;
		}

		/// <summary>
		/// The page has no picture of its own.
		/// </summary>
		public void SetProperPicture()
		{
		}

		/// <summary>
		/// The column's flange plates count in the codes with code parameters (Eurocode family, CM66,
		/// PN90) only.
		/// </summary>
		public void ShowColBracketParamsGroups(JointCodeNumber code)
		{
			bool show = code == JointCodeNumber.EC93 || code == JointCodeNumber.EC310 || code == JointCodeNumber.EC318 || code == JointCodeNumber.EC319
				|| code == JointCodeNumber.CM66 || code == JointCodeNumber.PN90;
			m_ColumnUpGroup.Visible = show;
			m_ColumnDownGroup.Visible = show;
		}
	}
}
