using REX.Common;
using REX.Common.Steel.Connections;

namespace REX.DSteelConnSplice.Resources.Dialogs
{
	/// <summary>
	/// Base of the splice's pages. InitializeControl, SetLayout, SetDialog and SetData run the
	/// page's hook for the host the extension works in: the _Robot hook in the analysis host,
	/// otherwise the _CodeIndependent hook. Hooks a page leaves alone pass on to _Common.
	/// </summary>
	internal class UserControlBaseClass : REXExtensionControl
	{
		public UserControlBaseClass()
		{
		}

		public UserControlBaseClass(REXExtension Ext)
			: base(Ext)
		{
		}

		public new Extension ThisExtension
		{
			get { return (Extension)base.ThisExtension; }
			set { base.ThisExtension = value; }
		}

		internal Extension ThisMainExtension
		{
			get { return ThisExtension; }
		}

		/// <summary>
		/// The extension's current data; read each time, because a reload replaces its parts.
		/// </summary>
		public Data ThisData
		{
			get { return ThisExtension != null ? ThisExtension.ThisData : null; }
		}

		public REXDFM DFM
		{
			get { return ThisExtension != null ? ThisExtension.DFM : null; }
		}

		/// <summary>
		/// The factory of the host the extension works in.
		/// </summary>
		public REXConnectionBaseFactory<Data, Extension> CurrentFactory
		{
			get { return ThisExtension != null ? ThisExtension.CurrentFactory : null; }
		}

		protected bool IsRobotContext
		{
			get { return ThisExtension.IsRobotContext; }
		}

		protected void InitializeControl()
		{
			if (IsRobotContext)
				InitializeControl_Robot();
			else
				InitializeControl_CodeIndependent();
		}

		public void SetLayout()
		{
			if (IsRobotContext)
				SetLayout_Robot();
			else
				SetLayout_CodeIndependent();
		}

		public void SetDialog()
		{
			if (IsRobotContext)
				SetDialog_Robot();
			else
				SetDialog_CodeIndependent();
		}

		public void SetData()
		{
			if (IsRobotContext)
				SetData_Robot();
			else
				SetData_CodeIndependent();
		}

		/// <summary>
		/// Asks the page's query hook; a query the page does not know gives null.
		/// </summary>
		public object Query(string query, params object[] args)
		{
			return Query_Common(query, args);
		}

		#region Hooks

		protected virtual void InitializeControl_Common()
		{
		}

		protected virtual void InitializeControl_CodeIndependent()
		{
			InitializeControl_Common();
		}

		protected virtual void InitializeControl_Robot()
		{
			InitializeControl_Common();
		}

		protected virtual void SetLayout_Common()
		{
		}

		protected virtual void SetLayout_CodeIndependent()
		{
			SetLayout_Common();
		}

		protected virtual void SetLayout_Robot()
		{
			SetLayout_Common();
		}

		protected virtual void SetDialog_Common()
		{
		}

		protected virtual void SetDialog_CodeIndependent()
		{
			SetDialog_Common();
		}

		protected virtual void SetDialog_Robot()
		{
			SetDialog_Common();
		}

		protected virtual void SetData_Common()
		{
		}

		protected virtual void SetData_CodeIndependent()
		{
			SetData_Common();
		}

		protected virtual void SetData_Robot()
		{
			SetData_Common();
		}

		protected virtual object Query_Common(string query, params object[] args)
		{
			return null;
		}

		#endregion
	}
}
