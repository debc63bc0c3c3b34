/*
 * Shows and edits the joint type and eccentricity e0 held in the shared Data, and shows the
 * chord's section name with its chord type. Picking a joint type or leaving the e0 box writes the
 * value into Data at once, passes the types to the brackets page and recomputes the diagonals'
 * gaps. m_Setting keeps SetDialog's own selection change from running those updates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Controls.Forms;
using REX.DSteelConnTubeTruss.Resources.Strings;

namespace REX.DSteelConnTubeTruss.Resources.Dialogs
{
	/// <summary>
	/// The geometry page: the joint type, the chord's profile family (from its section) and the
	/// eccentricity e0. A change of joint type or e0 reaches the brackets page (its enables) and the
	/// diagonals page (the gaps).
	/// </summary>
	public class UsrCtrlGeometry : REXExtensionControl
	{
		private Data m_Data;
		private REXDFM m_dfm;
		/// <summary>
		/// True only while SetDialog sets the combo box, so the change handler skips its updates.
		/// </summary>
		private bool m_Setting;

		private Label JointTypeLabel;
		private ComboBox JointTypeComboBox;
		private Label ChordLabel;
		private Label ChordValueLabel;
		private Label e0Label;
		private REXEditBox e0EditBox;

		public UsrCtrlGeometry(REXExtension Ext)
			: base(Ext)
		{
			m_Data = ((Extension)Ext).Data;
			m_dfm = Ext.DFM;
			InitializeComponent();
		}

		public ComboBox JointType
		{
			get { return JointTypeComboBox; }
		}

		public REXEditBox EccentricityBox
		{
			get { return e0EditBox; }
		}

		public void SetLayout()
		{
			m_dfm.AddUnitObject(e0EditBox, EUnitType.UT_Length, 1);
		}

		public void SetDialog()
		{
			m_Setting = true;
			// The combo index equals the TubeType's integer value, so the item order K, N, KT, X,
			// Y, T must match the enum.
			JointTypeComboBox.SelectedIndex = (int)m_Data.global.tubeType;
			m_Setting = false;
			ChordValueLabel.Text = m_Data.flange.section.name + " (" + m_Data.ChordType + ")";
			SetEccentrity();
			PassTypes();
		}

		public void SetData()
		{
			m_Data.e0 = m_dfm.GetDataBase(e0EditBox);
		}

		/// <summary>
		/// Shows the data's eccentricity e0.
		/// </summary>
		public void SetEccentrity()
		{
			m_dfm.SetDataBase(e0EditBox, m_Data.e0);
		}

		/// <summary>
		/// The brackets page follows the joint and chord types.
		/// </summary>
		private void PassTypes()
		{
			UsrCtrlBrackets brackets = ((Extension)ThisExtension).CtrlBrackets;
			// Without a brackets page, the types are not passed.
			if (brackets == null)
				return;
			brackets.ChordType = m_Data.ChordType;
			brackets.JointType = m_Data.global.tubeType;
		}

		private void JointTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A negative index means no item is selected.
			if (m_Setting || JointTypeComboBox.SelectedIndex < 0)
				return;
			m_Data.global.tubeType = (Data.TubeType)JointTypeComboBox.SelectedIndex;
			PassTypes();
			((Extension)ThisExtension).CtrlDiagonals.SetGaps();
		}

		private void e0EditBox_Leave(object sender, EventArgs e)
		{
			// Stored before SetGaps runs, because SetGaps reads m_Data.e0.
			m_Data.e0 = m_dfm.GetDataBase(e0EditBox);
			((Extension)ThisExtension).CtrlDiagonals.SetGaps();
		}

		private void InitializeComponent()
		{
			JointTypeLabel = new Label { Text = Texts.Geometry_JointType, Location = new Point(8, 12), Size = new Size(110, 20) };
			JointTypeComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(120, 8), Size = new Size(120, 21), Name = "JointTypeComboBox" };
			JointTypeComboBox.Items.AddRange(new object[] { "K", "N", "KT", "X", "Y", "T" });
			JointTypeComboBox.SelectedIndexChanged += JointTypeComboBox_SelectedIndexChanged;
			ChordLabel = new Label { Text = Texts.Geometry_Chord, Location = new Point(8, 40), Size = new Size(110, 20) };
			ChordValueLabel = new Label { Location = new Point(120, 40), Size = new Size(220, 20) };
			e0Label = new Label { Text = "e0 =", Location = new Point(8, 68), Size = new Size(110, 20) };
			e0EditBox = new REXEditBox { Location = new Point(120, 64), Size = new Size(80, 20), Name = "e0EditBox" };
			e0EditBox.Leave += e0EditBox_Leave;
			Controls.AddRange(new Control[] { JointTypeLabel, JointTypeComboBox, ChordLabel, ChordValueLabel, e0Label, e0EditBox });
			Name = "UsrCtrlGeometry";
			Size = new Size(360, 100);
		}
	}
}
