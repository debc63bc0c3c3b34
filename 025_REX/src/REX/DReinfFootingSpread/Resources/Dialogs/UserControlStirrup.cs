/*
 * Binds the stirrup page to the shared FormsRnfS block. SetDialog fills the bar and hook lists
 * from the catalogues and shows the stored values. SetData writes the page back and then calls the
 * block's SetDefault.
 */
using System.Windows.Forms;
using REX.Common;
using REX.Common.Engine.Controls;

namespace REX.DReinfFootingSpread.Resources.Dialogs
{
	/// <summary>
	/// Page L5, the stirrups in the pier (Data.FormsRnfS): bar type, stirrup hook, spacing and cover.
	/// </summary>
	public partial class UserControlStirrup : REXExtensionControl
	{
		public UserControlStirrup(REXExtension Ext)
			: base(Ext)
		{
			InitializeComponent();
		}

		public void SetLayout()
		{
			REXTools.UpdateUnitName(ThisExtension, this);
		}

		public void SetDialog()
		{
			Data data = ((Extension)ThisExtension).Data;
			Data.UserCntrlRnfStirr s = data.FormsRnfS;
			chkStirrup.Checked = s.CheckInit;
			UserControlReinfBot.FillBars(cboRebar, data, s.RebarMain, s.Cntrl_ComboRebar);
			// Hooks come from the stirrup and tie hook catalogue, not the general hook list used
			// by the bar-layer pages.
			UserControlReinfBot.FillHooks(cboHook, data.InfoData.CollectionReinfStirrupTieHook, s.HookMain, s.Cntrl_ComboHook);
			edtSpace.SetValue(s.Space);
			// A resolved cover object's distance is shown in preference to the raw stored cover.
			edtCover.SetValue(s.NewCover != null ? s.NewCover.Distance : s.Cover);
		}

		public void SetData()
		{
			Data.UserCntrlRnfStirr s = ((Extension)ThisExtension).Data.FormsRnfS;
			s.CheckInit = chkStirrup.Checked;
			s.Cntrl_ComboRebar = cboRebar.SelectedIndex;
			s.Cntrl_FamilesRebar = cboRebar.Text;
			s.Cntrl_ComboHook = cboHook.SelectedIndex;
			s.Cntrl_FamilesHook = cboHook.Text;
			s.Space = edtSpace.GetValue();
			s.Cover = edtCover.GetValue();
			// The cover name is cleared, so only the edited distance stays in Cover, as on the
			// bar-layer pages.
			s.Cntrl_FamiliesCover = "";
			s.SetDefault();
		}

		public void EnableControls(bool Enable)
		{
			foreach (Control c in Controls)
				c.Enabled = Enable;
		}
	}
}
