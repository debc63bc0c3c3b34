/*
 * Page that edits the dowel settings held in Data.FormsRnfD. SetDialog copies that data into the
 * controls; the bar and hook combos are filled through the UserControlReinfBot helpers. SetData
 * copies the controls back into the same object and calls SetDefault last. For a circular column
 * only the bar count CountC stays editable; the two numbers and the shape combo are disabled.
 */
using System.Windows.Forms;
using REX.Common;
using REX.Common.Engine.Controls;

namespace REX.DReinfFootingSpread.Resources.Dialogs
{
	/// <summary>
	/// Page L4, the dowels (Data.FormsRnfD): shape (L, inverted L, U), bar type, top and bottom
	/// hooks, the numbers of bars, the lengths in the column and in the footing, and the cover.
	/// </summary>
	public partial class UserControlDowel : REXExtensionControl
	{
		public UserControlDowel(REXExtension Ext)
			: base(Ext)
		{
			InitializeComponent();
			// The item order sets the index SetData stores: 0 is L-shaped, 1 is inverted L and 2
			// is U-shaped.
			cboTypeReinf.Items.AddRange(new object[] { "L-shaped", "L-shaped, inverted", "U-shaped" });
		}

		public void SetLayout()
		{
			REXTools.UpdateUnitName(ThisExtension, this);
		}

		public void SetDialog()
		{
			Data data = ((Extension)ThisExtension).Data;
			Data.UserCntrlRnfDowel d = data.FormsRnfD;
			chkDowel.Checked = d.CheckInit;
			UserControlReinfBot.Select(cboTypeReinf, d.TypeReinf);
			UserControlReinfBot.FillBars(cboRebar, data, d.RebarMain, d.Cntrl_ComboRebar);
			UserControlReinfBot.FillHooks(cboHookTop, data.InfoData.CollectionReinfHook, d.HookTop, d.Cntrl_ComboHookTop);
			UserControlReinfBot.FillHooks(cboHookBot, data.InfoData.CollectionReinfHook, d.HookBot, d.Cntrl_ComboHookBot);
			edtNumberB.SetValue(d.NumberB);
			edtNumberL.SetValue(d.NumberL);
			edtCountC.SetValue(d.CountC);
			edtLengthCol.SetValue(d.LengthCol);
			edtLengthFoot.SetValue(d.LengthFoot);
			// When a NewCover is set, its Distance is shown; otherwise the plain Cover value is
			// shown.
			edtCover.SetValue(d.NewCover != null ? d.NewCover.Distance : d.Cover);
			// A circular column is counted by CountC alone, while NumberB, NumberL and the shape
			// apply to other columns.
			bool round = data.GeomData.typeColumn == TypeColumn.CIRCLE;
			edtCountC.Enabled = round;
			edtNumberB.Enabled = edtNumberL.Enabled = cboTypeReinf.Enabled = !round;
		}

		public void SetData()
		{
			Data.UserCntrlRnfDowel d = ((Extension)ThisExtension).Data.FormsRnfD;
			d.CheckInit = chkDowel.Checked;
			// TypeReinf and Cntrl_ComboTypeBars both get the same index, which is -1 when nothing
			// is selected.
			d.TypeReinf = d.Cntrl_ComboTypeBars = cboTypeReinf.SelectedIndex;
			d.Cntrl_ComboRebar = cboRebar.SelectedIndex;
			d.Cntrl_FamilesRebar = cboRebar.Text;
			d.Cntrl_ComboHookTop = cboHookTop.SelectedIndex;
			d.Cntrl_FamilesHookTop = cboHookTop.Text;
			d.Cntrl_ComboHookBot = cboHookBot.SelectedIndex;
			d.Cntrl_FamilesHookBot = cboHookBot.Text;
			// The cast drops any fraction; these boxes round to whole numbers.
			d.NumberB = (int)edtNumberB.GetValue();
			d.NumberL = (int)edtNumberL.GetValue();
			d.CountC = (int)edtCountC.GetValue();
			d.LengthCol = edtLengthCol.GetValue();
			d.LengthFoot = edtLengthFoot.GetValue();
			d.Cover = edtCover.GetValue();
			d.Cntrl_FamiliesCover = "";
			d.SetDefault();
		}

		/// <summary>
		/// Sets only the direct child controls of the page.
		/// </summary>
		public void EnableControls(bool Enable)
		{
			foreach (Control c in Controls)
				c.Enabled = Enable;
		}
	}
}
