using System;
using REX.Common.Reinforcement;

namespace REX.Common.Reinforcement
{
  /// <summary>
  /// Numbering starts at 1, so a zero value is not a valid type.
  /// </summary>
  enum RnfInterStirType { STIRRUP = 1, PIN, SHACKLE, DOUBLE, DIAMOND };

  enum ERnfCoverState { NULL = 0, PLUS = 1, MINUS = 2, MAX = 3 };

  /// <summary>
  /// Obsahuje informace o parametrech pruteze.
  /// </summary>
  struct RnfSteelElem
  {
    public string strSteel;
    public double dblDiam;
    public double dblBendDiam;
    public double dblHookBendDiam;
    /// <summary>
    /// A non-zero value refers to a hook in the hook list, so zero must stay reserved for a
    /// straight end.
    /// </summary>
    public int intHookStart;       /* 0 = bez hacku, jinak návaznost na seznam rozpracovaných hácků */
    public int intHookEnd;         /* 0 = bez hacku, jinak návaznost na seznam rozpracovaných hácků */
    public double dblHookStartLen; /* délka hacku, používá se jen při generování prutu, při jiných operacích má hodnotu 0 */
    public double dblHookEndLen;   /* délka hacku, používá se jen při generování prutu, při jiných operacích má hodnotu 0 */
    /// <summary>
    /// Holds an object for a foundation element that does not exist yet, not an existing model
    /// element.
    /// </summary>
    public Object RebarObj;        /* tady bude vždy objekt pro ještě neexistující element fundace! */
    public Object HookObjStart;    /* do tohoto se exportuje buď null (=== přímý prut), nebo objekt pro ještě neexistující hák (tyto isou v]ždy jen dva) */
    public Object HookObjEnd;      /* do tohoto se exportuje buď null (=== přímý prut), nebo objekt pro ještě neexistující hák (tyto isou v]ždy jen dva) */
  }

  /// <summary>
  /// Definuje typ stírupu.
  /// </summary>
  enum RnfStirType
  {
    /// <summary>
    /// Kroužkový třmen.
    /// </summary>
    CLOSED = 1,

    /// <summary>
    /// Čtyřramenný třmen.
    /// </summary>
    FOUR_LEG,

    /// <summary>
    /// Otevřený tvar.
    /// </summary>
    U_LETTER,

    /// <summary>
    /// Kroužkový třmen pro vysoký sesmik.
    /// </summary>
    SEISMIC
  };

  /// <summary>
  /// Definuje typ rozdělení stírupu.
  /// </summary>
  enum RnfStirDistType
  {
    /// <summary>
    /// Jednoduché.
    /// </summary>
    SIMPLE = 1,

    /// <summary>
    /// Dole zahuštěné.
    /// </summary>
    BOTTOM_DENSE,

    /// <summary>
    /// Nahoře i dole zahuštěné.
    /// </summary>
    BOTH_DENSE,

    /// <summary>
    /// Volně zadávané.
    /// </summary>
    FREE

  };
}
