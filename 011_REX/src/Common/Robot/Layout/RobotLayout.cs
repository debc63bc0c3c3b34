/*
 * Stores or restores a dialog position in the Robot project's extended parameters, using one
 * schema with two integer parameters, LocationX and LocationY. With Save set, the schema is
 * created if absent and both coordinates are written as text; without it, Location is left
 * untouched unless the schema exists and both stored values are non-empty. Restored coordinates
 * outside the primary screen's working area are replaced by a quarter of that area's size.
 */
using System;
using RobotOM;
using System.Drawing;
using System.Windows.Forms;

//*************************************************************************
//   Class represents functionality to handle Robot dialog layout

namespace REX.Common.Robot.Layout
{
    public class RobotLayout
    {
        public static void DialogLocation(RobotApplication RobotApp, ref Point Location, Boolean Save)
        {         
            IRobotParamServer paramServer = RobotApp.Project.Structure.ExtParams;
            RobotParamSchema wndParams = null;
            const string WND = "www.autodesk.com/robot/params/location-rasspropdialog";
            // Reading from a project that has no schema yet returns immediately, leaving the
            // caller's Location as it was.
            if (!paramServer.Schemas.Exist(WND))
            {
                if (Save)
                {
                    wndParams = paramServer.Schemas.Create(WND);                 
                    
                    RobotParamDef paramDefX = new RobotParamDefClass();
                    paramDefX.ValueType = IRobotParamValueType.I_PVT_INT;
                    paramDefX.Name = "LocationX";
                    wndParams.Def.AddParam(paramDefX);
                    RobotParamDef paramDefY = new RobotParamDefClass();
                    paramDefY.ValueType = IRobotParamValueType.I_PVT_INT;
                    paramDefY.Name = "LocationY";
                    wndParams.Def.AddParam(paramDefY);
                }
                else return;
            }
            // When the schema already existed, wndParams is still null here and is obtained
            // through Create with the same key.
            if (wndParams == null) wndParams = paramServer.Schemas.Create(WND);
            if (Save) 
            {
                wndParams.SetParam(0, "LocationX", Location.X.ToString());
                wndParams.SetParam(1, "LocationY", Location.Y.ToString());
            }
            else 
            {
                String saved;
                wndParams.GetParam(0, "LocationX", out saved);
                string savedX = saved;
                wndParams.GetParam(1, "LocationY", out saved);
                string savedY = saved;

                savedX.Trim();
                savedY.Trim();
                if (savedX.Length > 0 && savedY.Length > 0)
                {
                    int valueX = Int32.Parse(savedX);
                    int valueY = Int32.Parse(savedY);

                    Rectangle wa = Screen.PrimaryScreen.WorkingArea;
                    // Each axis is checked on its own; e.g. with a 1920x1040 working area at the
                    // origin, a saved X of 2500 becomes 480 while a valid Y of 300 is kept.
                    if (valueX < 0 || valueX >= wa.Right) valueX = Convert.ToInt32(0.25 * wa.Width);
                    if (valueY < 0 || valueY >= wa.Bottom) valueY = Convert.ToInt32(0.25 * wa.Height);

                    Location.X = valueX;
                    Location.Y = valueY;
                }
            }
        }
    }
}
