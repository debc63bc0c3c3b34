using System.Windows.Forms;
using RobotOM;
using REX.Common;
using REX.Common.Robot.Components;
using REX.Common.Robot.Tools;
using REX.DSteelConnBeamData;

namespace REX.DSteelConnComponents
{
	/// <summary>
	/// One beam of the joint on the profiles page: its section and material in the analysis host
	/// (the profile control with labels). The left beam is laid out conditionally: it is editable
	/// only while the selection has a beam on the left.
	/// </summary>
	public class UsrCtrlBeam : REXExtensionControl
	{
		public UserControlRobotElemWithLabels m_ControlProfile;

		private Data m_Data;
		private Data.BeamParams m_BeamParams;
		private SectionParams m_Section;
		private bool m_IsRight;
		private bool m_Conditional;
		private RJointProfile m_Profile;
		private RJointConnectionInfo m_JointInfo;

		public UsrCtrlBeam()
		{
			Size = new System.Drawing.Size(300, 120);
		}

		public void SetParameters(REXExtension Ext, Data.BeamParams beamParams, SectionParams section, Data data, bool isRight)
		{
			ThisExtension = Ext;
			m_BeamParams = beamParams;
			m_Section = section;
			m_Data = data;
			m_IsRight = isRight;

			m_ControlProfile = new UserControlRobotElemWithLabels(Ext, IRJointComponentType.IRJCS_Profile);
			m_ControlProfile.Dock = DockStyle.Fill;
			Controls.Add(m_ControlProfile);
		}

		public void SetLayout(SetDialogDelegate setDialogDelegate)
		{
			m_ControlProfile.SetLayout(m_Section, setDialogDelegate);
		}

		/// <summary>Lays the beam out as SetLayout does; SetDialog then enables it only when the selection has a left beam.</summary>
		public void SetLayoutConditional(SetDialogDelegate setDialogDelegate)
		{
			m_Conditional = true;
			SetLayout(setDialogDelegate);
		}

		public void SetDialog(RJointProfile profile, RJointConnectionInfo jointInfo)
		{
			m_Profile = profile;
			m_JointInfo = jointInfo;
			SetDialog();
		}

		public void SetDialog()
		{
			m_ControlProfile.SetDialog(m_Profile, m_JointInfo);
			if (m_Conditional)
				Enabled = m_Data.Selection.beamExistLeft;
		}

		public void SetData()
		{
			m_ControlProfile.SetData();
		}
	}
}
