/*
 * Shape and source enumerations for the spread footing module.
 */
namespace REX.DReinfFootingSpread
{
  public enum TypeColumn
  {
    NULL = 0,
    /// <summary>
    /// NONE, None, NotSet and NULL are aliases of zero, so a default value of each enum matches
    /// them.
    /// </summary>
    NONE = NULL,
    CIRCLE = 1,
    RECTANGLE = 2,
    OTHER = 3
  }

  public enum TypeFooting
  {
    NULL = 0,
    None = NULL,
    RECTANGLE = 1,
    T_SECTION = 2,
    TRAPEZOID = 3
  }

  public enum eSourceProgram
  {
    NotSet = 0,
    None = NotSet,
    NULL = NotSet,
    RST = 1,
    RSA = 2,
    ASD = 3,
    /// <summary>The module itself (data made by its own pages).</summary>
    REX = 4
  }

  enum eSpreadFoot
  {
    RECTANGLE = 0,
    TRAPEZIUM = 1
  }

  enum eSpreadFootColumn
  {
    RECTANGLE = 0,
    CIRCLE = 1,
    STEEL_PROFILE = 2
  }

  enum eSpreadFootDowel
  {
    L_SHAPED = 0,
    L_SHAPED_INVERSE = 1,
    U_SHAPED = 2
  }
}
