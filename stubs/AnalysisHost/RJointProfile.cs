// Stand-in for the analysis host's joint profile (RobotOM): a joint member's section and material,
// and the bar it comes from in the structure.
namespace RobotOM
{
	public interface IRJointProfile
	{
		string Section { get; set; }
		string Material { get; set; }
		int BarNumber { get; set; }

		/// <summary>Opens the host's own dialog for the component's section.</summary>
		void EditComponent(IRJointComponentType type);
	}

	public class RJointProfile : RJointPart, IRJointProfile
	{
		public RJointProfile()
		{
			Section = "";
			Material = "";
		}

		public string Section { get; set; }
		public string Material { get; set; }

		/// <summary>The bar of the structure the member is; 0 for none.</summary>
		public int BarNumber { get; set; }

		/// <summary>The member's rotation about its axis (a knee's beam: its slope), in degrees.</summary>
		public double Angle { get; set; }

		public double get_AngleExt(IRJointAngleUnit unit) { return unit == IRJointAngleUnit.IRJAU_DEG ? Angle : Angle * System.Math.PI / 180.0; }

		public void set_AngleExt(IRJointAngleUnit unit, double value) { Angle = unit == IRJointAngleUnit.IRJAU_DEG ? value : value * 180.0 / System.Math.PI; }

		/// <summary>The host's section dialog does not run here: no user picks another section, so the
		/// profile keeps the one it has.</summary>
		public void EditComponent(IRJointComponentType type) { }
	}
}
