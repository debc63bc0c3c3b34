using System.Collections.Generic;
using System.Windows.Forms;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Structural.Concrete;
using REX.Controls.Forms;

namespace REX.DReinfFootingSpread.Resources.Dialogs
{
	/// <summary>
	/// Page L2, the bottom layer of bars (Data.FormsRnfB): in each direction the bar type, hook and
	/// spacing, and the bottom and side covers. SetDialog shows the data, SetData writes the page
	/// back and resolves the chosen bar, hook and cover objects through the block's SetDefault.
	/// </summary>
	public partial class UserControlReinfBot : REXExtensionControl
	{
		public UserControlReinfBot(REXExtension Ext)
			: base(Ext)
		{
			InitializeComponent();
		}

		private Data.UserCntrlRnfBot Block
		{
			get { return ((Extension)ThisExtension).Data.FormsRnfB; }
		}

		public void SetLayout()
		{
			REXTools.UpdateUnitName(ThisExtension, this);
		}

		public void SetDialog()
		{
			Data data = ((Extension)ThisExtension).Data;
			Data.UserCntrlRnfBot b = Block;
			FillBars(cboRebarLong, data, b.RebarLong, b.Cntrl_ComboRebarLong);
			FillBars(cboRebarWidth, data, b.RebarWidth, b.Cntrl_ComboRebarWidth);
			FillHooks(cboHookLong, data.InfoData.CollectionReinfHook, b.HookLong, b.Cntrl_ComboHookLong);
			FillHooks(cboHookWidth, data.InfoData.CollectionReinfHook, b.HookWidth, b.Cntrl_ComboHookWidth);
			edtSpacel.SetValue(b.Spacel);
			edtSpaceb.SetValue(b.Spaceb);
			edtCover.SetValue(b.NewCover != null ? b.NewCover.Distance : b.Cover);
			edtCoverl.SetValue(b.NewCoverl != null ? b.NewCoverl.Distance : b.Coverl);
			edtCoverb.SetValue(b.NewCoverb != null ? b.NewCoverb.Distance : b.Coverb);
		}

		public void SetData()
		{
			Data data = ((Extension)ThisExtension).Data;
			Data.UserCntrlRnfBot b = Block;
			b.Cntrl_ComboRebarLong = cboRebarLong.SelectedIndex;
			b.Cntrl_FamilesRebarLong = cboRebarLong.Text;
			b.Cntrl_ComboRebarWidth = cboRebarWidth.SelectedIndex;
			b.Cntrl_FamilesRebarWidth = cboRebarWidth.Text;
			b.Cntrl_ComboHookLong = cboHookLong.SelectedIndex;
			b.Cntrl_FamilesHookLong = cboHookLong.Text;
			b.Cntrl_ComboHookWidth = cboHookWidth.SelectedIndex;
			b.Cntrl_FamilesHookWidth = cboHookWidth.Text;
			b.Spacel = edtSpacel.GetValue();
			b.Spaceb = edtSpaceb.GetValue();
			b.Cover = edtCover.GetValue();
			b.Coverl = edtCoverl.GetValue();
			b.Coverb = edtCoverb.GetValue();
			b.Cntrl_FamiliesCover = b.Cntrl_FamiliesCoverl = b.Cntrl_FamiliesCoverb = "";
			b.NewCover = data.GetCover(data.InfoData.CollectionReinfCover, b.Cover);
			b.SetDefault();
		}

		public void EnableControls(bool Enable)
		{
			foreach (Control c in Controls)
				c.Enabled = Enable;
		}

		/// <summary>
		/// Lists the bar types of the catalogue and selects the chosen one (else the stored index).
		/// </summary>
		internal static void FillBars(ComboBox Combo, Data Data, REXBar Chosen, int Index)
		{
			Combo.Items.Clear();
			foreach (REXBar bar in Data.InfoData.CollectionReinfBar)
				Combo.Items.Add(bar.Name);
			int i = Chosen != null ? Data.InfoData.CollectionReinfBar.IndexOf(Chosen) : -1;
			Select(Combo, i < 0 ? Index : i);
		}

		/// <summary>
		/// Lists the hooks given and selects the chosen one (else the stored index).
		/// </summary>
		internal static void FillHooks(ComboBox Combo, IList<REXHook> Hooks, REXHook Chosen, int Index)
		{
			Combo.Items.Clear();
			foreach (REXHook hook in Hooks)
				Combo.Items.Add(hook.Name);
			int i = Chosen != null ? Hooks.IndexOf(Chosen) : -1;
			Select(Combo, i < 0 ? Index : i);
		}

		internal static void Select(ComboBox Combo, int Index)
		{
			if (Combo.Items.Count > 0)
				Combo.SelectedIndex = (Index >= 0 && Index < Combo.Items.Count) ? Index : 0;
		}
	}
}
