using System.Collections.Generic;
using System.Windows.Forms;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Structural.Concrete;
using REX.Controls.Forms;

namespace REX.DReinfFootingSpread.Resources.Dialogs
{
	/// <summary>
	/// Page L3, the top layer of bars (Data.FormsRnfT): in each direction the bar type, hook and
	/// spacing, and the top and side covers; its check box adds the layer. SetDialog shows the data, SetData writes the page
	/// back and resolves the chosen bar, hook and cover objects through the block's SetDefault.
	/// </summary>
	public partial class UserControlReinfTop : REXExtensionControl
	{
		public UserControlReinfTop(REXExtension Ext)
			: base(Ext)
		{
			InitializeComponent();
		}

		private Data.UserCntrlRnfTop Block
		{
			get { return ((Extension)ThisExtension).Data.FormsRnfT; }
		}

		public void SetLayout()
		{
			REXTools.UpdateUnitName(ThisExtension, this);
		}

		public void SetDialog()
		{
			Data data = ((Extension)ThisExtension).Data;
			Data.UserCntrlRnfTop b = Block;
			UserControlReinfBot.FillBars(cboRebarLong, data, b.RebarLong, b.Cntrl_ComboRebarLong);
			UserControlReinfBot.FillBars(cboRebarWidth, data, b.RebarWidth, b.Cntrl_ComboRebarWidth);
			UserControlReinfBot.FillHooks(cboHookLong, data.InfoData.CollectionReinfHook, b.HookLong, b.Cntrl_ComboHookLong);
			UserControlReinfBot.FillHooks(cboHookWidth, data.InfoData.CollectionReinfHook, b.HookWidth, b.Cntrl_ComboHookWidth);
			chkTop.Checked = b.CheckInit;
			edtSpacel.SetValue(b.Spacel);
			edtSpaceb.SetValue(b.Spaceb);
			edtCover.SetValue(b.NewCover != null ? b.NewCover.Distance : b.Cover);
			edtCoverl.SetValue(b.NewCoverl != null ? b.NewCoverl.Distance : b.Coverl);
			edtCoverb.SetValue(b.NewCoverb != null ? b.NewCoverb.Distance : b.Coverb);
		}

		public void SetData()
		{
			Data data = ((Extension)ThisExtension).Data;
			Data.UserCntrlRnfTop b = Block;
			b.CheckInit = chkTop.Checked;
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
			b.SetDefault();
		}

		public void EnableControls(bool Enable)
		{
			foreach (Control c in Controls)
				c.Enabled = Enable;
		}
	}
}
