/*
 * The constructor gives each test a fresh sample model and an extension from
 * RobotExtension.Create. The tests check the steel material list, section dimensions read from a
 * project label or from the host's database, and a tapered section read at each end of bar 1.
 */
using System.Collections.Generic;
using HostRun;
using REX.Common;
using REX.Common.Robot.Tools;
using RobotOM;
using Xunit;

namespace Modules.Tests.Common.Robot
{
	/// <summary>RobotDataManagers reading the host project's materials and sections into base units.</summary>
	public class RobotDataManagersTests
	{
		private readonly RobotModel model;
		private readonly REXExtension extension;

		public RobotDataManagersTests()
		{
			extension = RobotExtension.Create(out model);
		}

		[Fact]
		public void SteelMaterialListLeavesOutConcrete()
		{
			string[] materials = null;
			// The sample project's materials come back as the steel grades only, in this order.
			Assert.True(RobotDataManagers.LoadSteelMaterials(ref materials, model.Application));
			Assert.Equal(new[] { "S235", "S355" }, materials);
		}

		[Fact]
		public void ReadsSectionOfProjectLabelOrFromDatabase()
		{
			SectionParams section = new SectionParams();
			// The HEB 300 label is read in metres: h and b are 0.3, tw 0.011, tf 0.019 and r
			// 0.027.
			Assert.True(RobotDataManagers.ReadSectionData("HEB 300", "S235", ref section, model.Application, extension.Units, IRJointConnectionDefType.I_JCDT_IN_STRUCTURE));
			Assert.Equal(0.3, section.Dimens.h, 9);
			Assert.Equal(0.3, section.Dimens.b, 9);
			Assert.Equal(0.011, section.Dimens.tw, 9);
			Assert.Equal(0.019, section.Dimens.tf, 9);
			Assert.Equal(0.027, section.Dimens.r, 9);
			Assert.Equal(11, section.shapeType);
			Assert.Equal("S235", section.materialName);

			// "IPE 100" is no label of the project: it is loaded by name from the host's database.
			Assert.True(RobotDataManagers.ReadSectionData("IPE 100", "S235", ref section, model.Application, extension.Units, IRJointConnectionDefType.I_JCDT_IN_STRUCTURE));
			Assert.Equal(0.1, section.Dimens.h, 9);
			Assert.Equal(0.0057, section.Dimens.tf, 9);
			// After the database lookup, the host's Interactive flag must still read 1.
			Assert.Equal(1, model.Application.Interactive);
		}

		[Fact]
		public void TaperedSectionIsReadAtTheBarEndOnTheJointNode()
		{
			// A box section named TAPER is built from two non-standard points: height 0.3 at
			// position 0 and 0.5 at position 1. It is put in the section base, then made a bar
			// label that loads it from there.
			RobotLabelServer labels = model.Application.Project.Structure.Labels;
			RobotBarSectionData taper = new RobotBarSectionData(labels.SectionBase);
			taper.AddNonstd(Point(0, 0.3));
			taper.AddNonstd(Point(1, 0.5));
			labels.SectionBase["TAPER"] = taper;
			IRobotLabel label = labels.Create(IRobotLabelType.I_LT_BAR_SECTION, "TAPER");
			((RobotBarSectionData)label.Data).LoadFromDBase("TAPER");
			labels.Store(label);
			RJointProfile profile = new RJointProfile { Section = "TAPER", Material = "S235", BarNumber = 1 };
			SectionParams section = new SectionParams();

			// Bar 1 runs from node 1 to node 2: node 1 meets the start point, node 2 the end point.
			RobotDataManagers.ReadSectionData(1, profile, ref section, model.Application, extension.Units, IRJointConnectionDefType.I_JCDT_IN_STRUCTURE);
			// The expected height adds twice the 0.01 flange thickness to the box height: 0.3 +
			// 0.02 = 0.32 at node 1, and 0.5 + 0.02 = 0.52 at node 2.
			Assert.Equal(0.3 + 2 * 0.01, section.Dimens.h, 9);
			RobotDataManagers.ReadSectionData(2, profile, ref section, model.Application, extension.Units, IRJointConnectionDefType.I_JCDT_IN_STRUCTURE);
			Assert.Equal(0.5 + 2 * 0.01, section.Dimens.h, 9);
			// bf matches the 0.2 box width set in Point.
			Assert.Equal(0.2, section.Dimens.bf, 9);
		}

		/// <summary>
		/// Makes one taper point at a given position and height, with a fixed width of 0.2 and
		/// flange thickness of 0.01.
		/// </summary>
		private static RobotBarSectionNonstdData Point(double position, double height)
		{
			RobotBarSectionNonstdData point = new RobotBarSectionNonstdData { Position = position };
			point.SetValue(IRobotBarSectionNonstdDataValue.I_BSNDV_BOX_H, height);
			point.SetValue(IRobotBarSectionNonstdDataValue.I_BSNDV_BOX_B, 0.2);
			point.SetValue(IRobotBarSectionNonstdDataValue.I_BSNDV_BOX_TF, 0.01);
			return point;
		}
	}
}
