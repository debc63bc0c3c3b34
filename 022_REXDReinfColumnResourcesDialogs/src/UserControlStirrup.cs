using REX.Common;
using REX.Common.Reinforcement;

namespace REX.DReinfColumn.Resources.Dialogs
{
	/// <summary>
	/// The column's main stirrups as the other pages read them: type, bar diameter and whether
	/// stirrups are given (from Data.FormsRnfS).
	/// </summary>
	internal class UserControlStirrup : REXExtensionControl
	{
		public UserControlStirrup(REXExtension Ext)
			: base(Ext)
		{
		}

		private Data.UserCntrlStirr Forms
		{
			get { return ((Extension)ThisExtension).Data.FormsRnfS; }
		}

		public RnfStirType GetTypeStirrups
		{
			get { return (RnfStirType)Forms.StirType; }
		}

		public double GetStirDiam
		{
			get { return Forms.Rebar != null ? Forms.Rebar.Diameter : 0; }
		}

		public bool IsStirEnabled
		{
			get { return Forms.StirExist; }
		}
	}
}
