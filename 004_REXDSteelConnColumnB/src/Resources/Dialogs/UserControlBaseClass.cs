using REX.Common;

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
	/// <summary>
	/// Base of the column base pages. InitializeControl, SetLayout, SetDialog, SetData and Query
	/// run the page's hook for the host the extension works in: the _Robot hook in the analysis
	/// host, otherwise the _CodeIndependent hook (for SetData and Query the _Revit hook in the CAD
	/// host). Hooks a page leaves alone pass on: _Revit to _CodeIndependent, _CodeIndependent and
	/// _Robot to _Common.
	/// </summary>
	internal class UserControlBaseClass : REXExtensionControl
	{
		/// <summary>
		/// For the designer and for pages that get their extension later (UsrCtrlPlate.Initialize).
		/// </summary>
		public UserControlBaseClass()
		{
		}

		public UserControlBaseClass(REXExtension Ext)
			: base(Ext)
		{
		}

		/// <summary>
		/// The module's extension.
		/// </summary>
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
		/// The extension's current data; read each time, because a load replaces it.
		/// </summary>
		public Data ThisData
		{
			get { return ThisExtension != null ? ThisExtension.ThisData : null; }
		}

		/// <summary>
		/// The extension's data format manager; null while the page has no extension.
		/// </summary>
		public REXDFM DFM
		{
			get { return ThisExtension != null ? ThisExtension.DFM : null; }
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
			else if (ThisExtension.IsRevitContext)
				SetData_Revit();
			else
				SetData_CodeIndependent();
		}

		/// <summary>
		/// Asks the page's query hook for the current host; a query the page does not know gives null.
		/// </summary>
		public object Query(string query, params object[] args)
		{
			if (IsRobotContext)
				return Query_Robot(query, args);
			if (ThisExtension.IsRevitContext)
				return Query_Revit(query, args);
			return Query_CodeIndependent(query, args);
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

		protected virtual void SetData_Revit()
		{
			SetData_CodeIndependent();
		}

		protected virtual void SetData_Robot()
		{
			SetData_Common();
		}

		protected virtual object Query_CodeIndependent(string query, params object[] args)
		{
			return null;
		}

		protected virtual object Query_Revit(string query, params object[] args)
		{
			return Query_CodeIndependent(query, args);
		}

		protected virtual object Query_Robot(string query, params object[] args)
		{
			return null;
		}

		#endregion
	}
}
