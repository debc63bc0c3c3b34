// Stand-in for the analysis host's fixed column-base joint (RobotOM).
namespace RobotOM
{
	public class RJointFixedColumnBase : RJointColumnBase
	{
		public RJointFixedColumnBase()
		{
			UpperPlate = new RJointPlate();
			ComplexStiff = new RJointComplexStiff();
		}

		public override IRJointConnectionType ConnectionType { get { return IRJointConnectionType.I_CT_COLUMN_BASE_FIXED; } }

		public IRJointFixedColumnBaseStiffType StiffType { get; set; }
		public RJointPlate UpperPlate { get; private set; }
		public RJointComplexStiff ComplexStiff { get; private set; }
		public IRJointColumnBaseCalcModelType ColumnBaseCalcModel { get; set; }

		/// <summary>1 when the column's end is milled.</summary>
		public int IsEndFrez { get; set; }
	}
}
