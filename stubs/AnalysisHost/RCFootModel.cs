// Stand-in for the analysis host's RC footing objects behind the RobotOM interfaces (the host's bsf and butl
// libraries): the footing, its geometry and calculation options, as plain objects a model file fills; its
// steel and reinforcement are the ones RC beams have (butl.RCSteel, butl.RCReinforcement).
using System.Collections.Generic;
using RobotOM;

namespace bsf
{
	public class RCFootCalcOptions : IRConcrFootingCalcOptions
	{
		public double NominalCover { get; set; }
		public double NominalPierCover { get; set; }
		/// <summary>The footing's cover, as a caller writes it: the nominal cover.</summary>
		public double Cover { get { return NominalCover; } set { NominalCover = value; } }
	}

	public class RCFoot : IRConcrFooting
	{
		public RCFoot()
		{
			Geometry = new butl.RCGeometry();
			Steel = new butl.RCSteel();
			Reinforcement = new butl.RCReinforcement();
			CalculationOptions = new RCFootCalcOptions();
		}

		public string Name { get; set; }
		public int UniqueId { get; set; }
		public int NumberOfElements { get; set; }
		public double FootRotation { get; set; }
		public butl.RCGeometry Geometry { get; private set; }
		public butl.RCSteel Steel { get; private set; }
		public butl.RCReinforcement Reinforcement { get; private set; }
		public RCFootCalcOptions CalculationOptions { get; private set; }

		IRConcrFootingGeometry IRConcrFooting.Geometry { get { return Geometry; } }
		IRConcrSteel IRConcrFooting.Steel { get { return Steel; } }
		IRConcrReinforcement IRConcrFooting.Reinforcement { get { return Reinforcement; } }
		IRConcrFootingCalcOptions IRConcrFooting.CalculationOptions { get { return CalculationOptions; } }
	}
}

namespace butl
{
	/// <summary>An RC footing's geometry: its dimensions by kind, shape, pier and type.</summary>
	public class RCGeometry : IRConcrFootingGeometry
	{
		private readonly Dictionary<IRConcrFootingDimType, double> dims = new Dictionary<IRConcrFootingDimType, double>();

		public IRConcrFootingShapeType Shape { get; set; }
		public IRConcrFootingPierType PierType { get; set; }
		public IRConcrFootingType Type { get; set; }

		public double GetDim(IRConcrFootingDimType dim)
		{
			double value;
			return dims.TryGetValue(dim, out value) ? value : 0;
		}

		public void SetDim(IRConcrFootingDimType dim, double value) { dims[dim] = value; }
	}
}
