using System;
using System.Reflection;
using REX.Common.Robot.Reinforcement;
using REX.Geometry.Robot;
using Xunit;

namespace Modules.Tests.Reinforcement
{
	/// <summary>The analysis-host shape-code tables the reinforcement factories call: bar or stirrup
	/// hooks to a shape code, and a bar read back from its code to hook angles, lengths and directions.
	/// The tables are internal classes; they are made and called as the factories do, by reflection.</summary>
	public class ShapeCodeTests
	{
		private static readonly Assembly Modules = typeof(RobotRebarNew).Assembly;

		private static object Table(string name, object code)
		{
			return Activator.CreateInstance(Modules.GetType("REX.Common.Robot.Reinforcement." + name), code);
		}

		private static object[] Call(object table, string method, params object[] args)
		{
			object[] all = new object[args.Length + 4];
			args.CopyTo(all, 0);
			object ok = table.GetType().GetMethod(method).Invoke(table, all);
			Assert.True((bool)ok);
			return all;
		}

		private static object StirType(string name)
		{
			return Enum.Parse(Modules.GetType("REX.Common.Reinforcement.RnfStirType"), name);
		}

		[Fact]
		public void StirrupCodeFollowsTheStandardAndHooks()
		{
			object aci = Table("RobotRebarShapeNew", eRobotRnfShapeCode.ACI_2009);
			object[] closed = Call(aci, "GetStirCode", 135, 135, StirType("CLOSED"), true);
			Assert.Equal("T1", closed[4]);
			Assert.Equal(new[] { 0, 1, 2, 3 }, (int[])closed[6]);
			Assert.Equal(new[] { -1.0, 1.0 }, (double[])closed[7]);
			Assert.Equal("T2", Call(aci, "GetStirCode", 90, 90, StirType("CLOSED"), true)[4]);
			// Unequal hooks match no ACI entry: no code, no segments.
			object[] none = Call(aci, "GetStirCode", 90, 135, StirType("U_LETTER"), false);
			Assert.Equal("", none[4]);
			Assert.Null(none[6]);

			object[] seismic = Call(Table("RobotRebarShapeNew", eRobotRnfShapeCode.GOST), "GetStirCode", 135, 135, StirType("SEISMIC"), true);
			Assert.Equal("41", seismic[4]);
			Assert.Equal(1, seismic[5]);
		}

		[Fact]
		public void LegacyBarCodeTellsMirroredHooksByRotation()
		{
			object ba = Table("RobotRebarShape", eRobotRnfCode.BA);
			object[] endHook = Call(ba, "GetSimpleBarCode", 0, 90);
			object[] startHook = Call(ba, "GetSimpleBarCode", 90, 0);
			Assert.Equal((ushort)104, endHook[2]);
			Assert.Equal((ushort)104, startHook[2]);
			Assert.Equal(-1.0, ((double[])endHook[5])[0]);
			Assert.Equal(1.0, ((double[])startHook[5])[0]);
			Assert.Equal(new[] { 0, 101 }, (int[])endHook[4]);
			Assert.Equal(new[] { 0, 100 }, (int[])startHook[4]);
		}

		[Fact]
		public void BarReadBackGivesHookOfItsCode()
		{
			RobotRebarNew bar = new RobotRebarNew { ShapeCode = 101, Diameter = 0.02, DirZ = new RobotVector(0, 0, 2) };
			bar.Segments.Add(new RobotRebarSegment(0.1, 0, 0));
			bar.Segments.Add(new RobotRebarSegment(2.0, -135 * Math.PI / 180 - 1e-9, 0.08));
			bar.Segments.Add(new RobotRebarSegment(0.3, 0, 0));
			object iso = Table("RobotRebarShapeNew", eRobotRnfShapeCode.ISO);

			object[] args = { bar, 0, 0, 0.0, 0.0, 0.0, null, null, 0, false };
			Assert.True((bool)iso.GetType().GetMethod("GetShapeParam").Invoke(iso, args));
			Assert.Equal(135, args[1]);                       // start hook, made positive
			Assert.Equal(0, args[2]);                         // no end hook for 101
			Assert.Equal(0.1, (double)args[3], 9);            // start hook length: the first segment
			Assert.Equal(0.06, (double)args[5], 9);           // bend diameter less the bar diameter
			Assert.Equal(new[] { 0.0, 0.0, 1.0 }, (double[])args[6]);
			Assert.Equal(1, args[8]);

			// A code the ISO table does not hold is refused.
			bar.ShapeCode = 102;
			args = new object[] { bar, 0, 0, 0.0, 0.0, 0.0, null, null, 0, false };
			Assert.False((bool)iso.GetType().GetMethod("GetShapeParam").Invoke(iso, args));
		}
	}
}
