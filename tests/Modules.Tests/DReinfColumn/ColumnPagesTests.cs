using System;
using System.IO;
using Autodesk.REX.Framework;
using REX.DReinfColumn;
using Xunit;

namespace Modules.Tests.DReinfColumn
{
	/// <summary>The column reinforcement pages as the host starts the module: the dowel page bounds
	/// the dowel stirrups from the dowel length, and the additional-stirrup page applies and saves
	/// XML templates.</summary>
	public class ColumnPagesTests : IDisposable
	{
		private readonly string store = Path.Combine(Path.GetTempPath(), "col-" + Guid.NewGuid().ToString("N"));
		private readonly string oldStore = Environment.GetEnvironmentVariable("REX_STORE");

		public ColumnPagesTests()
		{
			Environment.SetEnvironmentVariable("REX_STORE", store);
			Directory.CreateDirectory(store);
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("REX_STORE", oldStore);
			if (Directory.Exists(store))
				Directory.Delete(store, true);
		}

		private Extension Start()
		{
			REXContext context = new REXContext();
			context.Product.Type = REXInterfaceType.Robot;
			context.Product.Objects["RobotApplication"] = new RobotOM.RobotApplication();
			REX.DReinfColumn.Application start = new REX.DReinfColumn.Application();
			Assert.True(start.Create(ref context));
			return (Extension)start.ApplicationRef.GetExtension();
		}

		[Fact]
		public void DowelPageBoundsTheDowelStirrupsByTheDowelLength()
		{
			Extension ext = Start();
			Data.UserCntrlDowelStirr cd = ext.Data.FormsRnfDowelS;
			// Simple dowels: 40 x 16 mm main bars = 0.64 m, straight end hook; 10 mm stirrups.
			Assert.Equal(0.010, cd.MinOffset, 9);
			Assert.Equal(0.64 - 0.010, cd.MaxOffset, 9);
			Assert.Equal((int)Math.Floor((0.64 - cd.StirOffset) / 0.05 + 1e-9) + 1, cd.MaxCount);
			Assert.Equal((0.64 - cd.StirOffset) / (cd.StirCount - 1), cd.StirSpacing, 9);
		}

		[Fact]
		public void TemplatesAreSavedLoadedAndApplied()
		{
			Extension ext = Start();
			Data.UserCntrlStirrAdd add = ext.Data.FormsRnfSAdd;
			add.TemplatesFile = Path.Combine(store, "templates.xml");
			add.SetDefault();
			InternalStirrup pin = new InternalStirrup(add.BarNumB, add.BarNumH);
			pin.Type = (int)StirType.RNF_TYPE_PIN;
			pin.SetStirrupTies(1, 2);
			add.Stirrups.Add(pin);
			add.SaveToXML();

			add.Stirrups.Clear();
			add.LoadTemplatesFromXML();
			add.FilterTemplates();
			Assert.Single(add.HorizontalTemplates);
			add.ApplyTemplate(add.HorizontalTemplates[0], false);
			Assert.Single(add.Stirrups);
			Assert.Equal(1, add.Stirrups[0].FromTemplate);
			Assert.Equal((int)StirType.RNF_TYPE_PIN, add.Stirrups[0].Type);
			Assert.Equal(2, add.Stirrups[0].GetTiedBarNumber());
		}
	}
}
