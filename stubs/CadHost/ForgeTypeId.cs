// Stand-in for the CAD host's type ids (Autodesk.Revit.DB.ForgeTypeId, SpecTypeId): a spec names
// the kind of value a parameter or field holds ("autodesk.spec.aec:length").
namespace Autodesk.Revit.DB
{
	public class ForgeTypeId
	{
		public ForgeTypeId(string typeId) { TypeId = typeId ?? ""; }

		public string TypeId { get; private set; }

		public bool Empty() { return TypeId.Length == 0; }

		/// <summary>
		/// The host also overloads == and != to compare ids; here only Equals compares TypeId,
		/// while == compares references. That still holds between two reads of one SpecTypeId
		/// property, because each property returns one shared instance.
		/// </summary>
		public override bool Equals(object obj)
		{
			ForgeTypeId other = obj as ForgeTypeId;
			return other != null && other.TypeId == TypeId;
		}

		public override int GetHashCode() { return TypeId.GetHashCode(); }
		public override string ToString() { return TypeId; }
	}

	/// <summary>
	/// Only some of the host's specs are defined here; the host's class has others too, such as
	/// Number, and nested groups for text, integer and yes/no values.
	/// </summary>
	public static class SpecTypeId
	{
		public static ForgeTypeId Acceleration { get; } = new ForgeTypeId("autodesk.spec.aec:acceleration");
		public static ForgeTypeId Angle { get; } = new ForgeTypeId("autodesk.spec.aec:angle");
		public static ForgeTypeId Area { get; } = new ForgeTypeId("autodesk.spec.aec:area");
		public static ForgeTypeId AreaForce { get; } = new ForgeTypeId("autodesk.spec.aec:areaForce");
		public static ForgeTypeId BarDiameter { get; } = new ForgeTypeId("autodesk.spec.aec:barDiameter");
		public static ForgeTypeId CostPerArea { get; } = new ForgeTypeId("autodesk.spec.aec:costPerArea");
		public static ForgeTypeId CrackWidth { get; } = new ForgeTypeId("autodesk.spec.aec:crackWidth");
		public static ForgeTypeId Currency { get; } = new ForgeTypeId("autodesk.spec.aec:currency");
		public static ForgeTypeId DemandFactor { get; } = new ForgeTypeId("autodesk.spec.aec:demandFactor");
		public static ForgeTypeId Displacement { get; } = new ForgeTypeId("autodesk.spec.aec:displacement");
		public static ForgeTypeId Distance { get; } = new ForgeTypeId("autodesk.spec.aec:distance");
		public static ForgeTypeId ElectricalFrequency { get; } = new ForgeTypeId("autodesk.spec.aec:electricalFrequency");
		public static ForgeTypeId Energy { get; } = new ForgeTypeId("autodesk.spec.aec:energy");
		public static ForgeTypeId Force { get; } = new ForgeTypeId("autodesk.spec.aec:force");
		public static ForgeTypeId HvacPower { get; } = new ForgeTypeId("autodesk.spec.aec:hvacPower");
		public static ForgeTypeId HvacPressure { get; } = new ForgeTypeId("autodesk.spec.aec:hvacPressure");
		public static ForgeTypeId HvacTemperature { get; } = new ForgeTypeId("autodesk.spec.aec:hvacTemperature");
		public static ForgeTypeId Length { get; } = new ForgeTypeId("autodesk.spec.aec:length");
		public static ForgeTypeId LinearForce { get; } = new ForgeTypeId("autodesk.spec.aec:linearForce");
		public static ForgeTypeId LinearMoment { get; } = new ForgeTypeId("autodesk.spec.aec:linearMoment");
		public static ForgeTypeId LuminousFlux { get; } = new ForgeTypeId("autodesk.spec.aec:luminousFlux");
		public static ForgeTypeId Mass { get; } = new ForgeTypeId("autodesk.spec.aec:mass");
		public static ForgeTypeId MassDensity { get; } = new ForgeTypeId("autodesk.spec.aec:massDensity");
		public static ForgeTypeId MassPerUnitLength { get; } = new ForgeTypeId("autodesk.spec.aec:massPerUnitLength");
		public static ForgeTypeId Moment { get; } = new ForgeTypeId("autodesk.spec.aec:moment");
		public static ForgeTypeId MomentOfInertia { get; } = new ForgeTypeId("autodesk.spec.aec:momentOfInertia");
		public static ForgeTypeId ReinforcementArea { get; } = new ForgeTypeId("autodesk.spec.aec:reinforcementArea");
		public static ForgeTypeId ReinforcementAreaPerUnitLength { get; } = new ForgeTypeId("autodesk.spec.aec:reinforcementAreaPerUnitLength");
		public static ForgeTypeId ReinforcementCover { get; } = new ForgeTypeId("autodesk.spec.aec:reinforcementCover");
		public static ForgeTypeId ReinforcementSpacing { get; } = new ForgeTypeId("autodesk.spec.aec:reinforcementSpacing");
		public static ForgeTypeId Rotation { get; } = new ForgeTypeId("autodesk.spec.aec:rotation");
		public static ForgeTypeId SectionArea { get; } = new ForgeTypeId("autodesk.spec.aec:sectionArea");
		public static ForgeTypeId SectionDimension { get; } = new ForgeTypeId("autodesk.spec.aec:sectionDimension");
		public static ForgeTypeId SectionModulus { get; } = new ForgeTypeId("autodesk.spec.aec:sectionModulus");
		public static ForgeTypeId SectionProperty { get; } = new ForgeTypeId("autodesk.spec.aec:sectionProperty");
		public static ForgeTypeId Speed { get; } = new ForgeTypeId("autodesk.spec.aec:speed");
		public static ForgeTypeId Stationing { get; } = new ForgeTypeId("autodesk.spec.aec:stationing");
		public static ForgeTypeId Stress { get; } = new ForgeTypeId("autodesk.spec.aec:stress");
		public static ForgeTypeId StructuralVelocity { get; } = new ForgeTypeId("autodesk.spec.aec:structuralVelocity");
		public static ForgeTypeId SurfaceAreaPerUnitLength { get; } = new ForgeTypeId("autodesk.spec.aec:surfaceAreaPerUnitLength");
		public static ForgeTypeId Time { get; } = new ForgeTypeId("autodesk.spec.aec:time");
		public static ForgeTypeId UnitWeight { get; } = new ForgeTypeId("autodesk.spec.aec:unitWeight");
		public static ForgeTypeId Volume { get; } = new ForgeTypeId("autodesk.spec.aec:volume");
		public static ForgeTypeId WarpingConstant { get; } = new ForgeTypeId("autodesk.spec.aec:warpingConstant");
		public static ForgeTypeId Weight { get; } = new ForgeTypeId("autodesk.spec.aec:weight");
		public static ForgeTypeId WeightPerUnitLength { get; } = new ForgeTypeId("autodesk.spec.aec:weightPerUnitLength");
	}
}
