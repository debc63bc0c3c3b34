using System;
using System.IO;
using System.Linq;
using ASD.RbcsCommon;
using ASD.RbcsCommon.RBCSParts;
using Autodesk.REX.Framework;
using HostRun;
using Xunit;

namespace Modules.Tests.DSteelConnB2CEP
{
	/// <summary>The beam-to-column end plate in the detailing host, started as HostRun starts it
	/// (StartB2CEP.Detailing): the query "UserInterface" runs the factory's Create on the picked column and
	/// beam, OK builds the end plate, welds, bolts and the beam's cut and stores the data with the joint;
	/// Modify reads the joint back and OK rebuilds its parts from the changed value.</summary>
	[Collection("Framework window")]
	public class DetailingB2CEPTests : IDisposable
	{
		public DetailingB2CEPTests()
		{
			Environment.SetEnvironmentVariable("HOSTRUN_PRESS", "ok");
			DetailingModel.Load("models/b2cep-detailing.txt");
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("HOSTRUN_PRESS", null);
			RbcsModel.Clear();
		}

		private static void Enter(REX.Common.REXExtension extension, double thick)
		{
			object data = extension.GetType().GetProperty("ThisData").GetValue(extension);
			object plates = data.GetType().GetField("Plates").GetValue(data);
			object front = plates.GetType().GetField("Front").GetValue(plates);
			object param = front.GetType().GetField("Params").GetValue(front);
			object dimens = param.GetType().GetField("Dimens").GetValue(param);
			dimens.GetType().GetField("dimY").SetValue(dimens, 0.5);
			dimens.GetType().GetField("thick").SetValue(dimens, thick);
			extension.OnSetDialogs();
		}

		private static RbcsConnectionRecord Joint(out int id)
		{
			var joint = RbcsModel.Connections.Single(c => c.Value.DefaultKey == null);
			id = joint.Key;
			return joint.Value;
		}

		[Fact]
		public void CreateBuildsTheEndPlateJointAndModifyRebuildsItFromTheChangedValue()
		{
			Assert.Equal(REXResultType.OK, StartB2CEP.Detailing("create", e => Enter(e, 0.02)));
			int id;
			RbcsConnectionRecord joint = Joint(out id);
			Assert.True(joint.Valid);
			Assert.Equal(new[] { 1, 2 }, joint.BaseParts);
			RbcsPlate plate = joint.Made.Select(RbcsModel.Get).OfType<RbcsPlate>().Single();
			Assert.Equal(new[] { 500, 180, 20.0 }, new[] { plate.Length, plate.With, plate.Thick });
			Assert.Equal(2, joint.Made.Select(RbcsModel.Get).OfType<RbcsAutoWeld>().Count());
			RbcsBolt bolts = joint.Made.Select(RbcsModel.Get).OfType<RbcsBolt>().Single();
			Assert.Equal(12, bolts.Count);
			Assert.Equal(new[] { 1, plate.IDPart }, bolts.BoltedParts);
			// The beam is cut at the plate's face, 150 + 20 mm from the column's axis.
			Assert.Equal(170, ((RbcsProfile)RbcsModel.Get(2)).Machinings.Single().Origin.x + 150, 6);
			Assert.NotEqual("", joint.Text);

			Assert.Equal(REXResultType.OK, StartB2CEP.Detailing("modify", e => Enter(e, 0.025)));
			Assert.Same(joint, Joint(out id));
			Assert.Equal(4, joint.Made.Count);
			Assert.Equal(25, joint.Made.Select(RbcsModel.Get).OfType<RbcsPlate>().Single().Thick, 6);
			Assert.Equal(175, ((RbcsProfile)RbcsModel.Get(2)).Machinings.Single().Origin.x + 150, 6);
		}

		[Fact]
		public void McopyCopiesTheJointOntoTheSelectedPairAndUpdateRebuildsIt()
		{
			StartB2CEP.Detailing("create", e => Enter(e, 0.02));
			Assert.Equal(REXResultType.UNDEFINED, StartB2CEP.Detailing("mcopy"));
			RbcsConnectionRecord copy = RbcsModel.Connections.Values.Single(c => c.DefaultKey == null && c.BaseParts.Contains(4));
			Assert.True(copy.Valid);
			Assert.Equal(new[] { 3, 4 }, copy.BaseParts);
			Assert.Equal(20, copy.Made.Select(RbcsModel.Get).OfType<RbcsPlate>().Single().Thick, 6);
			Assert.Single(((RbcsProfile)RbcsModel.Get(4)).Machinings);

			int[] before = copy.Made.ToArray();
			StartB2CEP.Detailing("update");
			Assert.Equal(4, copy.Made.Count);
			Assert.Empty(before.Intersect(copy.Made));
		}

		[Fact]
		public void McopyPlacesTheCopyAtItsOwnPair()
		{
			StartB2CEP.Detailing("create", e => Enter(e, 0.02));
			int id;
			var origin = Joint(out id).Origin;
			StartB2CEP.Detailing("mcopy");
			var copied = RbcsModel.Connections.Values.Single(c => c.DefaultKey == null && c.BaseParts.Contains(4)).Origin;
			// The second pair lies 8 m from the first along Y.
			Assert.Equal(new[] { origin.x, origin.y + 8000, origin.z }, new[] { copied.x, copied.y, copied.z });
		}
	}
}
