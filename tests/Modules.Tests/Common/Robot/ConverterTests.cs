/*
 * Checks Converter in both directions on the bolt table of joint 1 in the column base sample
 * project. The host's name and diameter arrays replace the old list contents, and the list goes
 * back into a host value array.
 */
using System.Collections.Generic;
using Autodesk.REX.Framework;
using HostRun;
using REX.Common;
using REX.Common.Robot.Tools;
using RobotOM;
using Xunit;

namespace Modules.Tests.Common.Robot
{
	/// <summary>Converter copying the host's 1-based arrays (a joint's bolt table) into the data's lists.</summary>
	public class ConverterTests
	{
		[Fact]
		public void CopiesBoltTableUpToTheCount()
		{
			RobotModel model;
			REXExtension extension = RobotExtension.Create(out model);
			RJointColumnBase joint = (RJointColumnBase)model.Application.Project.Connections.Get(1);

			List<string> names = new List<string> { "old" };
			Converter.Convert(joint.BoltsDimensionNamesVector(0), ref names);
			Assert.Equal(new[] { "M16", "M20", "M24", "M27", "M30" }, names);

			List<double> diameters = new List<double> { 1 };
			// With a count of 3, only the first three of the five diameters are kept, in metres:
			// 0.016, 0.02, 0.024.
			Converter.Convert(joint.BoltsDimensionsVector(0), ref diameters, 3, EUnitType.UT_Length, extension);
			Assert.Equal(new[] { 0.016, 0.02, 0.024 }, diameters);

			RobotValuesArray back = new RobotValuesArray();
			Converter.Convert(diameters, back, EUnitType.UT_Length, extension);
			Assert.Equal("0.016 0.02 0.024", back.ToString());
		}
	}
}
