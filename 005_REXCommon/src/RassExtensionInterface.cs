using RobotOM;

namespace REX.Common
{
	/// <summary>
	/// What the beam joints' part editors (REX.DSteelConnComponents) ask of their extension: to
	/// show the pages the data needs, to recompute the bolts' edge distances, to swap bolt rows
	/// with columns, and the open joint and its members' profiles in the analysis host.
	/// </summary>
	public interface RassExtensionInterface
	{
		void SetVisibleLayouts();
		void SetE1();
		void SwitchRowsWithColumns(bool vertical);
		RJointConnectionInfo GetJointInfo();
		RJointProfile GetLeftAngle();
		RJointProfile GetRightAngle();
		RJointProfile GetLUSeat();
		RJointProfile GetLLSeat();
		RJointProfile GetRUSeat();
		RJointProfile GetRLSeat();
	}
}
