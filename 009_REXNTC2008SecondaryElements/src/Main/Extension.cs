using Autodesk.REX.Framework;
using REX.Common;
using REX.NTC2008SecondaryElements.Resources.Dialogs;
using REX.NTC2008SecondaryElements.Resources.Strings;

namespace REX.NTC2008SecondaryElements.Main
{
	/// <summary>
	/// The secondary-element check's extension: it reads the analysis host's storeys and seismic load
	/// cases into Data and owns the three pages (secondary elements, storeys and cases, results).
	/// </summary>
	public class Extension : REXExtension
	{
		private SubControlSetSecondary m_CtrlSecondary;
		private SubControlSelection m_CtrlSelection;
		private SubControlResults m_CtrlResults;

		public Extension(REXApplication App)
			: base(App)
		{
		}

		public Data Data { get; private set; }

		public SubControlSetSecondary CtrlSecondary
		{
			get { return m_CtrlSecondary; }
		}

		public SubControlSelection CtrlSelection
		{
			get { return m_CtrlSelection; }
		}

		public SubControlResults CtrlResults
		{
			get { return m_CtrlResults; }
		}

		public override void OnCreate()
		{
			base.OnCreate();

			// The pages read the host's storeys and cases from their constructors on.
			Data = new Data(this);
		}

		public override void OnCreateDialogs()
		{
			base.OnCreateDialogs();

			m_CtrlSecondary = new SubControlSetSecondary(this);
			m_CtrlSelection = new SubControlSelection(this);
			m_CtrlResults = new SubControlResults(this);
		}

		public override void OnCreateLayout()
		{
			base.OnCreateLayout();

			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Secondary", "", Texts.Layout_Secondary, 2, m_CtrlSecondary, null, 0));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Selection", "", Texts.Layout_Selection, 2, m_CtrlSelection, null, 1));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Results", "", Texts.Layout_Results, 2, m_CtrlResults, null, 2));
		}

		public override void OnSetDialogs()
		{
			base.OnSetDialogs();

			m_CtrlResults.SetDialog();
			Layout.SelectLayout("Secondary");
		}

		/// <summary>
		/// The results page shows its rows only while they belong to the present list and selection.
		/// </summary>
		public override void OnActivateLayout(REXLayoutItem LItem, bool Activate)
		{
			base.OnActivateLayout(LItem, Activate);

			if (Activate && LItem.Name == "Results")
				m_CtrlResults.SetDialog();
		}

		/// <summary>On OK a changed list of secondary elements goes to the project.</summary>
		public override bool OnCanClose(REXCanCloseType Type)
		{
			if (Type == REXCanCloseType.OK && Data.listModified)
				Data.secElementsList.SaveToRobot();
			return true;
		}

		public override string OnGetText(string Name)
		{
			if (Name == "REX_ModuleDescription")
				return Texts.REX_ModuleDescription;

			return Texts.ResourceManager.GetString(Name);
		}

		public override REXData GetData()
		{
			return Data;
		}
	}
}
