/*
 * Material kinds numbered from zero; OTHER covers everything besides concrete, steel and wood.
 */
namespace REX.Common.Structural.Material
{
  enum REXTypeMaterial
  {
    CONCRETE = 0,
    STEEL = 1,
    WOOD = 2,
    OTHER = 3
  }
}
