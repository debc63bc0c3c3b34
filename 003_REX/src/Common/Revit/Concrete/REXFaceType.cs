namespace REX.Common.Revit.Concrete;

/// <summary>
/// Structural region for object face. 
/// </summary>
public enum REXFaceType
{
    // No face region.
    NONE,
    // Left bar region. Region shift direction equals to x-axis.
    LEFT_1,
    // Left bar region. Region shift direction equals to -y-axis.
    LEFT_2,
    // Right bar region. Region shift direction equals to -x-axis.
    RIGHT_1,
    // Right bar region. Region shift direction equals to y-axis.
    RIGHT_2,
    // Front bar region. Region shift direction equals to x-axis.
    FRONT_1,
    // Front bar region. Region shift direction equals to y-axis.
    FRONT_2,
    // Front bar region. Region shift direction equals to xy-axis.
    FRONT_3,
    // Back bar region. Region shift direction equals to -x-axis.
    BACK_1,
    // Back Bar region. Region shift direction equals to -y-axis.
    BACK_2,
    // Bottom bar region. Region shift direction equals to xy-axis.
    BOTTOM,
    // Bottom bar region. Region shift direction equals to -xy-axis.
    TOP,
}
