/*
 * Saves or restores a dialog's screen position in the Robot project's extended parameters, under
 * one named schema with the integer parameters LocationX and LocationY. With Save true it creates
 * the schema when needed and writes the point as strings. With Save false it reads both values
 * back into Location and moves a coordinate that falls outside the primary screen's working area
 * back onto it. Location is left unchanged when no schema exists or either value is empty.
 */
using System;
using RobotOM;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

namespace REX.Common.Robot.Layout
{
	public class RobotLayout
	{
		public static void DialogLocation(RobotApplication RobotApp, ref Point Location, bool Save)
		{
			IRobotParamServer ps = RobotApp.Project.Structure.ExtParams;
			RobotParamSchema schema = null;

			string schemaName = "www.autodesk.com/robot/params/location-rasspropdialog";

			// When nothing was ever saved, a read returns at once and keeps the caller's Location;
			// only a save creates and defines the schema.
			if (!ps.Schemas.Exist(schemaName))
			{
				if (Save)
				{
					schema = ps.Schemas.Create(schemaName);

					RobotParamDef par = new RobotParamDefClass();
					par.ValueType = IRobotParamValueType.I_PVT_INTEGER;
					par.Name = "LocationX";
					schema.Def.AddParam(par);

					RobotParamDef par2 = new RobotParamDefClass();
					par2.ValueType = IRobotParamValueType.I_PVT_INTEGER;
					par2.Name = "LocationY";
					schema.Def.AddParam(par2);
				}
				else
					return;
			}
			if (schema == null)
				schema = ps.Schemas.Create(schemaName);
			if (Save)
			{
				schema.SetParam(0, "LocationX", Location.X.ToString());
				schema.SetParam(1, "LocationY", Location.Y.ToString());
			}
			else
			{
				object ret;
				schema.GetParam(0, "LocationX", out ret);
				string x = (string)ret;

				schema.GetParam(1, "LocationY", out ret);
				string y = (string)ret;

				x.Trim();
				y.Trim();
				if (x.Length > 0 && y.Length > 0)
				{
					int left = Int32.Parse(x);
					int top = Int32.Parse(y);
					Rectangle resolution = Screen.PrimaryScreen.WorkingArea;
					// A coordinate off the working area moves to a quarter of its size; e.g. a
					// width of 1920 from x 0 turns a saved 2000 into 480.
					if (left < 0 || left >= resolution.Right)
						left = Convert.ToInt32(0.25 * resolution.Width);
					if (top < 0 || top >= resolution.Bottom)
						top = Convert.ToInt32(0.25 * resolution.Height);
					Location.X = left;
					Location.Y = top;
				}
			}
		}
	}
}
