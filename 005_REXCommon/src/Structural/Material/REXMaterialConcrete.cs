namespace REX.Common.Structural.Material
{
	/// <summary>
	/// A concrete grade.
	/// </summary>
	public class REXMaterialConcrete : REXMaterial
	{
	}
}
