/*
 * Builds the stiffener page from three groups and keeps the four material drop-downs it creates in
 * m_Materials. SetComponentMaterials writes one material from the host's list into all four
 * stiffener records, then selects it in each drop-down. ShowCodeDependentControls shows or hides
 * the column-web group by design code. Choice indices are cast directly to the StiffenersParams
 * enums, and every accessor reads ThisData.Stiffeners when it runs.
 */
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Steel.Connections;
using SD = REX.DSteelConnB2CEP.Data.StiffenersParams;

namespace REX.DSteelConnB2CEP.Resources.Dialogs
{
	/// <summary>
	/// Stiffeners page: the horizontal stiffeners of the column's web, the vertical ones of the
	/// beam's web, and the additional stiffening of the column's web: a plate (one- or double-sided)
	/// or a diagonal stiffener (Data.Stiffeners).
	/// </summary>
	internal class UserControlStiffeners : UserControlBaseClass
	{
		/// <summary>
		/// Index 0, 1 and 2 become AdditionalOnColumn.Type 0, 1 and 2 by cast. The welds page
		/// enables its web plate group only when this type is plate, so this list and the enum must
		/// stay in the same order.
		/// </summary>
		private static readonly string[] AddTypes = { "None", "Plate", "Diagonal" };
		/// <summary>
		/// Cast to DiagonalOnWeb.Type the same way: Left is 0, Right 1 and Double 2.
		/// </summary>
		private static readonly string[] DiagonalTypes = { "Left", "Right", "Double" };

		/// <summary>
		/// Filled once in the constructor in the order column, beam, plate, diagonal;
		/// SetComponentMaterials walks it to move each drop-down to the new index.
		/// </summary>
		private ComboBox[] m_Materials;
		private GroupBox m_AdditionalGroup;

		public UserControlStiffeners(REXExtension Ext)
			: base(Ext)
		{
			SuspendLayout();
			GroupBox column = AddGroup("Column stiffeners", 0, 4);
			BindCheck(column, "Stiffeners", () => ThisData.Stiffeners.HorClmn.exist, v => ThisData.Stiffeners.HorClmn.exist = v);
			BindValue(column, "Upper thickness", EUnitType.UT_SectionDim, () => ThisData.Stiffeners.HorClmn.upThick, v => ThisData.Stiffeners.HorClmn.upThick = v);
			BindValue(column, "Lower thickness", EUnitType.UT_SectionDim, () => ThisData.Stiffeners.HorClmn.downThick, v => ThisData.Stiffeners.HorClmn.downThick = v);
			ComboBox columnMaterial = BindMaterial(column, () => ThisData.Stiffeners.HorClmn.materialName, v => ThisData.Stiffeners.HorClmn.materialName = v);

			GroupBox beam = AddGroup("Beam stiffeners", 0, 4);
			BindCheck(beam, "Stiffeners", () => ThisData.Stiffeners.VerBeam.exist, v => ThisData.Stiffeners.VerBeam.exist = v);
			BindValue(beam, "Upper thickness", EUnitType.UT_SectionDim, () => ThisData.Stiffeners.VerBeam.upThick, v => ThisData.Stiffeners.VerBeam.upThick = v);
			BindValue(beam, "Lower thickness", EUnitType.UT_SectionDim, () => ThisData.Stiffeners.VerBeam.downThick, v => ThisData.Stiffeners.VerBeam.downThick = v);
			ComboBox beamMaterial = BindMaterial(beam, () => ThisData.Stiffeners.VerBeam.materialName, v => ThisData.Stiffeners.VerBeam.materialName = v);

			// Plate and diagonal fields share this group and are all bound, whichever stiffening
			// type is picked.
			m_AdditionalGroup = AddGroup("Column web", 1, 10);
			BindChoice(m_AdditionalGroup, "Stiffening", () => AddTypes, () => (int)ThisData.Stiffeners.AddClmnWeb.type, i => ThisData.Stiffeners.AddClmnWeb.type = (SD.AdditionalOnColumn.Type)i);
			BindCheck(m_AdditionalGroup, "Plate on both sides", () => ThisData.Stiffeners.AddClmnWeb.Plate.bilateral, v => ThisData.Stiffeners.AddClmnWeb.Plate.bilateral = v);
			BindValue(m_AdditionalGroup, "Plate width", EUnitType.UT_SectionDim, () => ThisData.Stiffeners.AddClmnWeb.Plate.Dimens.dimX, v => ThisData.Stiffeners.AddClmnWeb.Plate.Dimens.dimX = v);
			BindValue(m_AdditionalGroup, "Plate height", EUnitType.UT_SectionDim, () => ThisData.Stiffeners.AddClmnWeb.Plate.Dimens.dimY, v => ThisData.Stiffeners.AddClmnWeb.Plate.Dimens.dimY = v);
			BindValue(m_AdditionalGroup, "Plate thickness", EUnitType.UT_SectionDim, () => ThisData.Stiffeners.AddClmnWeb.Plate.Dimens.thick, v => ThisData.Stiffeners.AddClmnWeb.Plate.Dimens.thick = v);
			ComboBox plateMaterial = BindMaterial(m_AdditionalGroup, () => ThisData.Stiffeners.AddClmnWeb.Plate.Dimens.materialName, v => ThisData.Stiffeners.AddClmnWeb.Plate.Dimens.materialName = v);
			BindChoice(m_AdditionalGroup, "Diagonal", () => DiagonalTypes, () => (int)ThisData.Stiffeners.AddClmnWeb.Diagonal.type, i => ThisData.Stiffeners.AddClmnWeb.Diagonal.type = (SD.AdditionalOnColumn.DiagonalOnWeb.Type)i);
			BindValue(m_AdditionalGroup, "Diagonal thickness", EUnitType.UT_SectionDim, () => ThisData.Stiffeners.AddClmnWeb.Diagonal.thick, v => ThisData.Stiffeners.AddClmnWeb.Diagonal.thick = v);
			ComboBox diagonalMaterial = BindMaterial(m_AdditionalGroup, () => ThisData.Stiffeners.AddClmnWeb.Diagonal.materialName, v => ThisData.Stiffeners.AddClmnWeb.Diagonal.materialName = v);
			m_Materials = new[] { columnMaterial, beamMaterial, plateMaterial, diagonalMaterial };
			Name = "UserControlStiffeners";
			ResumeLayout(false);
		}

		/// <summary>
		/// Gives all stiffeners the material at the index of the host's list.
		/// </summary>
		public void SetComponentMaterials(int index)
		{
			// A null list, a negative index or an index at or past the end (for example index 4
			// with four materials) leaves all data and drop-downs unchanged.
			string[] materials = ThisData.Global.availableMaterials;
			if (materials == null || index < 0 || index >= materials.Length)
				return;
			// The four records are written before any drop-down is moved, so the data already
			// holds the new name when the boxes change.
			ThisData.Stiffeners.HorClmn.materialName = materials[index];
			ThisData.Stiffeners.VerBeam.materialName = materials[index];
			ThisData.Stiffeners.AddClmnWeb.Plate.Dimens.materialName = materials[index];
			ThisData.Stiffeners.AddClmnWeb.Diagonal.materialName = materials[index];
			foreach (ComboBox combo in m_Materials)
				combo.SelectedIndex = index;
		}

		/// <summary>
		/// The page has no picture of its own.
		/// </summary>
		public void SetProperPicture()
		{
		}

		/// <summary>
		/// The additional stiffening of the column's web counts in the codes with code parameters
		/// (Eurocode family, CM66, PN90) only.
		/// </summary>
		public void ShowCodeDependentControls(JointCodeNumber code)
		{
			// Only Visible changes: for any other code the group is hidden, but the additional
			// stiffening data keeps its values.
			m_AdditionalGroup.Visible = code == JointCodeNumber.EC93 || code == JointCodeNumber.EC310 || code == JointCodeNumber.EC318 || code == JointCodeNumber.EC319
				|| code == JointCodeNumber.CM66 || code == JointCodeNumber.PN90;
		}
	}
}
