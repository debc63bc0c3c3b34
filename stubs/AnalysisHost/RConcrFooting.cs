// Stand-in for the analysis host's reinforced-concrete spread footing (RobotOM): the RC footing the host's RC
// module holds as current, its geometry (dimensions, shape, pier), calculation options (covers), the steel it
// is reinforced with and the bars it carries; and the project component through which a caller hands an RC
// element over. The host program itself does not run here.
namespace RobotOM
{
	public enum IRConcrFootingDimType
	{
		I_CFDT_LENGTH = 0, I_CFDT_WIDTH = 1, I_CFDT_BANDNG = 2, I_CFDT_BANDHG = 3, I_CFDT_BANDLG = 4, I_CFDT_HEIGHT = 5,
		I_CFDT_EXLEN = 6, I_CFDT_EXWD = 7, I_CFDT_EXLENN = 8, I_CFDT_EXWDN = 9, I_CFDT_EXLENH = 10, I_CFDT_EXWDH = 11,
	}

	public enum IRConcrFootingShapeType { I_CFST_RECTANGULAR = 0, I_CFST_TRAPEZOIDAL = 1 }

	/// <summary>The pier (column) on the footing: none, rectangular, or of another shape.</summary>
	public enum IRConcrFootingPierType { I_CFPT_INFMT = 1, I_CFPT_RMT = 2, I_CFPT_CUSTOMPR = 3 }

	public enum IRConcrFootingType { I_CFT_RECTANGULAR = 0, I_CFT_COMPLICATED = 1 }

	public interface IRConcrFooting
	{
		string Name { get; }
		int UniqueId { get; }
		int NumberOfElements { get; set; }
		/// <summary>The footing's rotation in plan.</summary>
		double FootRotation { get; }
		IRConcrFootingGeometry Geometry { get; }
		IRConcrSteel Steel { get; }
		IRConcrReinforcement Reinforcement { get; }
		IRConcrFootingCalcOptions CalculationOptions { get; }
	}

	public interface IRConcrFootingGeometry
	{
		IRConcrFootingShapeType Shape { get; set; }
		IRConcrFootingPierType PierType { get; set; }
		IRConcrFootingType Type { get; set; }
		double GetDim(IRConcrFootingDimType dim);
		void SetDim(IRConcrFootingDimType dim, double value);
	}

	public interface IRConcrFootingCalcOptions
	{
		double NominalCover { get; set; }
		double NominalPierCover { get; set; }
	}

	public interface IRobotProjectComponent
	{
		/// <summary>The component's data: the RC element it stands for (an IRConcrFooting …).</summary>
		object Data { get; }
	}

	/// <summary>A component of the project: an RC element a caller hands over.</summary>
	public class RobotProjectComponent : IRobotProjectComponent
	{
		public object Data { get; set; }
	}
}
