using Autodesk.REX.Framework;
using REX.Common;
using REX.DSteelConnColumnC.DData;
using REX.DSteelConnColumnC.Resources.Dialogs;
using REX.DSteelConnColumnC.Resources.Strings;

namespace REX.DSteelConnColumnC
{
	/// <summary>
	/// The column base on a concrete footing: it owns the data and the footing page, and the plate
	/// and column pages whose sketches follow the footing's type. The framework keeps Data on OK.
	/// </summary>
	public class Extension : REXExtension
	{
		private UsrCtrlFoot m_CtrlFoot;
		private UsrCtrlPlate m_CtrlPlate;
		private UsrCtrlColumn m_CtrlColumn;

		public Extension(REXApplication App)
			: base(App)
		{
			Data = new Data(this);
		}

		public Data Data { get; private set; }

		public UsrCtrlFoot CtrlFoot
		{
			get { return m_CtrlFoot; }
		}

		public UsrCtrlPlate CtrlPlate
		{
			get { return m_CtrlPlate; }
		}

		public UsrCtrlColumn CtrlColumn
		{
			get { return m_CtrlColumn; }
		}

		public override void OnCreateDialogs()
		{
			base.OnCreateDialogs();

			// The footing page redraws the plate and column sketches, so they exist before it.
			m_CtrlPlate = new UsrCtrlPlate(this);
			m_CtrlColumn = new UsrCtrlColumn(this);
			m_CtrlFoot = new UsrCtrlFoot(this);
		}

		public override void OnCreateLayout()
		{
			base.OnCreateLayout();

			m_CtrlFoot.SetLayout();
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Column", "", Texts.Layout_Column, 2, m_CtrlColumn, null, 0));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Plate", "", Texts.Layout_Plate, 2, m_CtrlPlate, null, 1));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Foot", "", Texts.Layout_Foot, 2, m_CtrlFoot, null, 2));
		}

		public override void OnSetDialogs()
		{
			base.OnSetDialogs();

			m_CtrlFoot.SetDialog();

			Layout.SelectLayout("Foot");
		}

		public override void OnSetData()
		{
			base.OnSetData();

			m_CtrlFoot.SetData();
		}

		public override bool OnCanClose(REXCanCloseType Type)
		{
			return true;
		}

		public override string OnGetText(string Name)
		{
			return Texts.ResourceManager.GetString(Name);
		}

		public override REXData GetData()
		{
			return Data;
		}
	}
}
