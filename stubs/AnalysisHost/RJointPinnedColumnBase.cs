// Stand-in for the analysis host's pinned column-base joint (RobotOM).
namespace RobotOM
{
	public interface IRJointPinnedColumnBase
	{
		RJointColumnSquare Square { get; }
	}

	public class RJointPinnedColumnBase : RJointColumnBase, IRJointPinnedColumnBase
	{
		public RJointPinnedColumnBase()
		{
			Bearing = new RJointPlate();
			BearingPlate = new RJointBearingPlate();
			StiffVert = new RJointStiff();
			StiffHoriz = new RJointStiff();
			Square = new RJointColumnSquare();
		}

		public override IRJointConnectionType ConnectionType { get { return IRJointConnectionType.I_CT_COLUMN_BASE_PINNED; } }

		public IRJointPinnedColumnBaseStiffType StiffType { get; set; }
		public RJointPlate Bearing { get; private set; }
		public RJointBearingPlate BearingPlate { get; private set; }
		public RJointStiff StiffVert { get; private set; }
		public RJointStiff StiffHoriz { get; private set; }

		/// <summary>The angles (foot plate type I_JFPT_ANGLE).</summary>
		public RJointColumnSquare Square { get; private set; }

		/// <summary>1 when the column's end is milled.</summary>
		public int MilledEnd { get; set; }
	}
}
