/*
 * Runs the eccentric bracing module on a K-braced bay and checks the links page, the link check,
 * the member check and the notes, using the same reflection helpers as the other module tests.
 * Some values are kept in the project: the ductility class, Qy, the Ω switches and the q from the
 * calculator. Each is set on a page or in another module first, then read back from the stored
 * parameters or from a later start. The member check depends on the link check, so CheckLinks runs
 * first and the diagonals' forces can be amplified with the links' Ω.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using DM2008Steel.DM2008EccentricBracingsFrames;
using HostRun;
using REX.DM2008EccentricBracings;
using Xunit;

namespace Modules.Tests.DM2008EccentricBracings
{
	/// <summary>The eccentric bracing checks (DM2008EccentricBracings), started as HostRun's analysis start
	/// does on models/ebf-robot.txt: two storeys of a K-braced bay with central links e = 0.8 m (bars 9, 10,
	/// HEB 240: Vl,Rd = 354.06 kN), HEB 160 diagonals (11-14, Npl,Rd = 1422 kN), S275, Qx = 4.</summary>
	public class EccentricBracingsTests
	{
		/// <summary>
		/// Evaluates to 275e6 / √3 × 0.01 × 0.223 ≈ 354 060 N, the 354.06 kN in the summary. The
		/// expected ratios below are built from this value rather than from a rounded figure.
		/// </summary>
		private const double VlRd = 275e6 / 1.7320508075688772 * 0.01 * 0.223;

		private readonly RobotModel model = RobotModel.Load("models/ebf-robot.txt");

		private Extension Start()
		{
			REXContext context;
			REX.DM2008EccentricBracings.Application start = new REX.DM2008EccentricBracings.Application();
			Assert.True(AnalysisRun.Start(model, start, REXControlMode.Full, out context));
			return (Extension)start.ApplicationRef.GetExtension();
		}

		private static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		private static void Click(object owner, string name)
		{
			owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { null, EventArgs.Empty });
		}

		private static void CheckLinks(Extension extension)
		{
			// The links results page is reached through its private field on the extension, and
			// its calculation handler is invoked.
			Click(Field<Control>(extension, "m_CtrlLinksVerifications"), "buttonCalculation_Click");
		}

		[Fact]
		public void LinksPageListsTheLinksAndKeepsTheDuctilityClassInTheProject()
		{
			Extension extension = Start();
			DataGridView grid = Field<DataGridView>(extension.CtrlLinks, "dataGridViewLinks");
			// Only the two links, bars 9 and 10, are listed, and Qx comes from the project as 4.
			Assert.Equal(new[] { "9", "10" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
			Assert.Equal("2", Field<Label>(extension.CtrlLinks, "labelTotalLinks").Text);
			Assert.Equal(4, extension.Data.Qx);

			// Ticking CDB writes the class into the DM2008Steel schema at once, without OK, as the
			// enum's name, which the parse below turns back into the enum.
			Field<RadioButton>(extension.CtrlLinks, "radioButtonDcutilityClassCDB").Checked = true;
			string stored;
			model.Application.Project.Structure.ExtParams.Schemas.Create("DM2008Steel").GetParam(0, "DuctilityClass", out stored);
			Assert.Equal(DM2008Steel.DM2008GlobalCostants.DM2008DuctilityType.CDB, (DM2008Steel.DM2008GlobalCostants.DM2008DuctilityType)Enum.Parse(typeof(DM2008Steel.DM2008GlobalCostants.DM2008DuctilityType), stored));
		}

		[Fact]
		public void AQTypedOnTheLinksPageIsTheOneTheProjectKeeps()
		{
			Extension extension = Start();
			// Unticking Qy lets the typed 2.5 reach the data at once. Closing with OK then saves
			// it as the Qy default in the q calculator's schema.
			Field<CheckBox>(extension.CtrlLinks, "checkBoxQy").Checked = false;
			Field<REX.Controls.Forms.REXEditBox>(extension.CtrlLinks, "rexEditBoxQy").Text = "2.5";
			Assert.Equal(2.5, extension.Data.Qy);
			Assert.True(extension.OnCanClose(REXCanCloseType.OK));
			Assert.Equal(2.5, new QCalculatorSchema(model.Application).GetParameterDefinitionDefaultValue("Qy", 1));
		}

		[Fact]
		public void LinkCheckGivesRatiosRotationAndOmegaSpread()
		{
			Extension extension = Start();
			CheckLinks(extension);
			DM2008LinksVerifications links = extension.Data.dm2008LinksVerifications;

			DM2008Link link = links.LinksList[0];
			// VEd/Vl,Rd = 300 000 / 354 060 ≈ 0.847, and the link counts as short.
			Assert.Equal(300000 / VlRd, link.VedRatio, 6);
			Assert.True(link.IsShort);
			// θ = q Δ / e = 4 × 0.003 / 0.8, short link: θmax = 0.08.
			Assert.Equal(0.015, link.Theta, 9);
			Assert.Equal(0.08, link.ThetaMax, 9);
			Assert.True(link.Verified);
			// A single minimum Ω, 1.5 × 354 060 / 300 000 ≈ 1.77, comes from the link with the
			// larger shear.
			Assert.Equal(1.5 * VlRd / 300000, links.OmegaMinList.Single(), 6);
			// Ω of the links 1.5 Vl/300 kN and 1.5 Vl/260 kN: spread 300/260 - 1 = 15.4 % ≤ 25 %.
			Assert.Equal(300.0 / 260 - 1, links.MaxDeltaPercentOmega, 6);
			Assert.True(links.OmegaVerified);
			// One row per link.
			Assert.Equal(2, Field<DataGridView>(Field<Control>(extension, "m_CtrlLinksVerifications"), "dataGridViewLinksVerifications").Rows.Count);
		}

		/// <summary>A double-click on a checked link writes its notes and opens them in the notes viewer (DM2008Notes.dll).</summary>
		[Fact]
		public void DoubleClickOnALinkShowsItsNotesInTheViewer()
		{
			Extension extension = Start();
			CheckLinks(extension);
			Control page = Field<Control>(extension, "m_CtrlLinksVerifications");
			string shown = null;
			// The assertions rely on a tick running before the handler returns. Every 100 ms the
			// timer looks for the viewer window, copies its notes text and closes it, which lets
			// the handler finish.
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				Form viewer = System.Windows.Forms.Application.OpenForms.OfType<REXFrameworkWindow>().FirstOrDefault();
				if (viewer == null)
					return;
				timer.Stop();
				shown = viewer.Controls.Find("textBoxNotes", true)[0].Text;
				viewer.Close();
			};
			timer.Start();
			// Cell (column 0, row 1) is link 10's row. Its Ω = 1.5 × 354 060 / 260 000 ≈ 2.04,
			// which the notes show after a tab.
			page.GetType().GetMethod("dataGridViewLinksVerifications_CellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { null, new DataGridViewCellEventArgs(0, 1) });
			Assert.Contains("Link 10", shown);
			Assert.Contains("Ω\t2.04", shown);
		}

		[Fact]
		public void OmegaSpreadFailsAndAnIntermediateLinkGetsAnInterpolatedRotationLimit()
		{
			// Link 10 with a third of the shear and end moments 0 and 80 kN m (α = 0): e = 0.8 m lies
			// between 0.8 Ml/Vl and 1.5 Ml/Vl, and its Ω = 1.5 Ml/MEd is far from link 9's.
			RobotOM.RobotBarForceServer forces = model.Application.Project.Structure.Results.Bars.Forces;
			// Cases 2 and 3 give the same shear with opposite signs and end moments of -80 and 80
			// kN m. They are set before Start so the module reads them.
			forces.Set(10, 2, new RobotOM.RobotBarForceData { FZ = 100000 }, new RobotOM.RobotBarForceData { FZ = 100000, MY = -80000 });
			forces.Set(10, 3, new RobotOM.RobotBarForceData { FZ = -100000 }, new RobotOM.RobotBarForceData { FZ = -100000, MY = 80000 });
			Extension extension = Start();
			CheckLinks(extension);
			DM2008LinksVerifications links = extension.Data.dm2008LinksVerifications;
			DM2008Link link = links.LinksList[1];
			double ratio = link.MlRd / link.VlRd;
			Assert.False(link.IsShort);
			// The limit falls linearly from 0.08 at e = 0.8 Ml/Vl to 0.02 at e = 1.5 Ml/Vl. At 0.8
			// Ml/Vl the fraction is 0, and at 1.5 Ml/Vl it is 1, leaving 0.08 - 0.06.
			Assert.Equal(0.08 - 0.06 * (0.8 - 0.8 * ratio) / (0.7 * ratio), link.ThetaMax, 9);
			// Ω now comes from the moment, as 1.5 Ml,Rd / 80 kN m.
			Assert.Equal(1.5 * link.MlRd / 80000, link.Omega, 6);
			Assert.False(links.OmegaVerified);
			Assert.Contains("not verified", Field<RichTextBox>(Field<Control>(extension, "m_CtrlLinksVerifications"), "richTextBoxWarnings").Text);
		}

		/// <summary>A link whose Ω the code parameters' links page (020) turns off stays out of the Ω spread.</summary>
		[Fact]
		public void ALinkWhoseOmegaTheCodeParametersTurnOffIsLeftOutOfTheSpread()
		{
			REXContext context;
			REX.DM2008SteelMembersCodeParameters.Application parameters = new REX.DM2008SteelMembersCodeParameters.Application();
			Assert.True(AnalysisRun.Start(model, parameters, REXControlMode.Full, out context));
			Control page = ((REX.DM2008SteelMembersCodeParameters.Extension)parameters.ApplicationRef.GetExtension()).CtrlEccentricLinks;
			// The code parameters module stores the switch for the bars in the selection box in
			// the same model. The links module started afterwards leaves link 10 out, and a single
			// remaining Ω gives a spread of zero.
			Field<CheckBox>(page, "checkBoxOmegaActive").Checked = false;
			Field<REX.Controls.Forms.REXEditBox>(page, "rexEditBoxSelection").Text = "10";
			Click(page, "buttonApply_Click");

			Extension extension = Start();
			CheckLinks(extension);
			Assert.Equal(0, extension.Data.dm2008LinksVerifications.MaxDeltaPercentOmega);
		}

		[Fact]
		public void MembersPageTicksTheMembersOfABarList()
		{
			Extension extension = Start();
			extension.CtrlMembers.SetDialog();
			Assert.Equal(12, Field<DataGridView>(extension.CtrlMembers, "dataGridViewElements").Rows.Count);
			Click(extension.CtrlMembers, "buttonNone_Click");
			// Only 11 and 12 end up ticked; bar 9, a link, gets no tick on this page.
			Field<REX.Controls.Forms.REXEditBox>(extension.CtrlMembers, "rexEditBoxBarList").Text = "11to12 9";
			Click(extension.CtrlMembers, "buttonAddSelected_Click");
			Assert.Equal(new[] { 11, 12 }, extension.Data.dm2008ElementsVerifications.GetElementList.Where(e => e.ToBeChecked).Select(e => e.BarNumber));
		}

		[Fact]
		public void MemberCheckAmplifiesTheSeismicForcesWithOmega()
		{
			Extension extension = Start();
			CheckLinks(extension);
			// SetDialog fills the page before its calculation handler runs.
			extension.CtrlMembersVerifications.SetDialog();
			Click(extension.CtrlMembersVerifications, "buttonCalculation_Click");

			DM2008BracingElement diagonal = extension.Data.dm2008ElementsVerifications.GetElementList.Single(e => e.BarNumber == 11);
			// NEd = NEd,G + 1.1 γRd Ω (NEd - NEd,G), γRd = 1.3 (CDA), Ω = 1.5 Vl/300 kN.
			double ned = 50000 + 1.1 * 1.3 * (1.5 * VlRd / 300000) * 350000;
			Assert.Equal(ned, diagonal.Plus.Ned, 0);
			Assert.Equal(ned / (0.00543 * 275e6 / 1.05), diagonal.Plus.Ratio, 6);
			Assert.True(diagonal.Verified);
			Assert.Equal(12, Field<DataGridView>(extension.CtrlMembersVerifications, "dataGridViewElements").Rows.Count);
		}

		/// <summary>q worked out and saved in the q calculator (007) is the q the links check reads
		/// from the project once the calculator is closed with OK.</summary>
		[Fact]
		public void ReadsTheQTheCalculatorSavedOnOk()
		{
			REXContext context;
			REX.NTC2008QCalculator.Application calculator = new REX.NTC2008QCalculator.Application();
			// The calculator runs on the same model. Its page is hosted in a shown form so that
			// PerformClick raises the save button's Click.
			Assert.True(AnalysisRun.Start(model, calculator, REXControlMode.Full, out context));
			REX.NTC2008QCalculator.Extension q = (REX.NTC2008QCalculator.Extension)calculator.ApplicationRef.GetExtension();
			using (Form form = new Form())
			{
				form.Controls.Add(q.CtrlRC);
				form.Show();
				((RadioButton)q.CtrlRC.Controls.Find("radioButtonRCGroup1Type3", true)[0]).Checked = true;
				((RadioButton)q.CtrlRC.Controls.Find("radioButtonRCGroup2Type1", true)[0]).Checked = true;
				((RadioButton)q.CtrlRC.Controls.Find("radioButtonRCGroup3aType3", true)[0]).Checked = true;
				((Button)q.CtrlRC.Controls.Find("buttonSaveQx", true)[0]).PerformClick();
			}
			// Closing with OK writes the saved q into the project. The links module then reads Qx
			// 5.85 and the calculator's Qz when it starts.
			Assert.True(q.OnCanClose(REXCanCloseType.OK));

			Extension extension = Start();
			Assert.Equal(5.85, extension.Data.Qx, 6);
			Assert.Equal(q.Data.Qz, extension.Data.Qz, 6);
		}

		[Fact]
		public void NotesCommandWritesTheLinksAndMembersPages()
		{
			// The notes HTML must carry the links and members pages, the diagonal section and the
			// model file's name.
			string html = Common.NotesRun.Of(model, new REX.DM2008EccentricBracings.Application());
			foreach (string title in new[] { "Eccentric bracing frames - links check", "Eccentric bracing diagonal", "Eccentric bracing frames - members check", "ebf-robot.txt" })
				Assert.Contains(title, html);
		}
	}
}
