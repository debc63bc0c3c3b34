using Autodesk.REX.Framework;
using RobotOM;
using REX.Common;
using REX.DSteelConnBeamData;
using REX.DSteelConnB2C.Resources.Dialogs;

namespace REX.DSteelConnB2C
{
	/// <summary>
	/// The beam-to-column joint's extension in the analysis host: it owns the joint's Data and its
	/// select-element page (beam position, components, seat type, joint number and name, shear
	/// plane), and reads the host's open joint.
	/// </summary>
	internal sealed class Extension : REXExtension
	{
		private Data m_Data = new Data();
		private UsrCtrlSelectElement m_ControlSelection;
		private RJointConnectionInfo m_JointInfo;

		public Extension(REXApplication App)
			: base(App)
		{
			m_Data.Global.connectionType = Data.GlobalParams.ConnectionType.b2c;
		}

		public Data Data { get { return m_Data; } }

		public UsrCtrlSelectElement ControlSelection { get { return m_ControlSelection; } }

		/// <summary>The host's open joint, or null.</summary>
		public RJointConnectionInfo JointInfo { get { return m_JointInfo; } }

		/// <summary>The data is kept with the joint in the analysis host, not by the framework.</summary>
		protected override bool KeepsData
		{
			get { return false; }
		}

		/// <summary>Image names: prefix_0 … prefix_(count-1), all in Properties/Resources.resx.</summary>
		internal static string[] Names(string prefix, int count)
		{
			string[] names = new string[count];
			for (int i = 0; i < count; i++)
				names[i] = prefix + "_" + i;
			return names;
		}

		/// <summary>The host's open joint (-1: the current one); with three members the beam has a left twin.</summary>
		public override void OnCreate()
		{
			base.OnCreate();
			RobotApplication app = Robot.RobotApplication as RobotApplication;
			if (app == null)
				return;
			m_JointInfo = app.Project.Connections.GetInfo(-1);
			if (m_JointInfo != null)
			{
				m_Data.Selection.beamExistLeft = m_JointInfo.Elements.Count >= 3;
				m_Data.Global.isFromStructure = m_JointInfo.DefType == IRJointConnectionDefType.I_JCDT_IN_STRUCTURE;
			}
		}

		public override void OnCreateDialogs()
		{
			base.OnCreateDialogs();
			m_ControlSelection = new UsrCtrlSelectElement(this, Names("sel", 30), Names("selc", 30));
		}

		public override void OnCreateLayout()
		{
			base.OnCreateLayout();
			m_ControlSelection.SetLayout();
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Selection", "", "Joint type", 2, m_ControlSelection, null, 0));
		}

		public override void OnSetDialogs()
		{
			base.OnSetDialogs();
			m_ControlSelection.SetDialog();
			Layout.SelectLayout("Selection");
		}

		public override void OnSetData()
		{
			base.OnSetData();
			m_ControlSelection.SetData();
		}

		public override bool OnCanClose(REXCanCloseType Type)
		{
			if (Type == REXCanCloseType.OK)
				OnSetData();
			return true;
		}
	}
}
