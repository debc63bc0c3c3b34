/*
 * Shows one diagonal's section, angle and gap, bound to the Data.Diagonal that Initialize gives
 * it; Initialize must come before SetDialog or SetData. Leaving the angle box writes the angle
 * into that diagonal at once and raises AngleChanged. The page then recomputes the read-only gap
 * and shows it again through SetCurrGapValue.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Controls.Forms;

namespace REX.DSteelConnTubeTruss.Resources.Dialogs
{
	/// <summary>
	/// One diagonal on the diagonals page: its section, its angle to the chord and its gap g, which
	/// the page works out.
	/// </summary>
	public class UsrCtrlDiagonalBar : REXExtensionControl
	{
		/// <summary>
		/// The same object the page's Data holds, so writes here change Data directly.
		/// </summary>
		private Data.Diagonal m_Diagonal;
		private REXDFM m_dfm;

		private GroupBox BarGroupBox;
		private Label SectionLabel;
		private Label alphaLabel;
		private REXEditBox alphaEditBox;
		private Label gLabel;
		private REXEditBox gEditBox;

		/// <summary>Raised when the user leaves the angle box.</summary>
		public event EventHandler AngleChanged;

		public UsrCtrlDiagonalBar(REXExtension Ext, string caption)
			: base(Ext)
		{
			m_dfm = Ext.DFM;
			InitializeComponent();
			BarGroupBox.Text = caption;
		}

		public REXEditBox AngleBox
		{
			get { return alphaEditBox; }
		}

		public REXEditBox GapBox
		{
			get { return gEditBox; }
		}

		public void Initialize(Data.Diagonal diagonal)
		{
			m_Diagonal = diagonal;
		}

		public void SetLayout()
		{
			// Registers the boxes so that SetDataBase and GetDataBase convert between stored
			// values and the displayed angle and length units.
			m_dfm.AddUnitObject(alphaEditBox, EUnitType.UT_Angle, 1);
			m_dfm.AddUnitObject(gEditBox, EUnitType.UT_Length, 1);
		}

		public void SetDialog()
		{
			SectionLabel.Text = m_Diagonal.bar.section.name;
			m_dfm.SetDataBase(alphaEditBox, m_Diagonal.alpha);
			SetCurrGapValue();
		}

		public void SetData()
		{
			// Only the angle is read back, because the gap box is read-only and its value comes
			// from the page's gap calculation.
			m_Diagonal.alpha = m_dfm.GetDataBase(alphaEditBox);
		}

		/// <summary>
		/// Shows the diagonal's gap as the data holds it.
		/// </summary>
		public void SetCurrGapValue()
		{
			m_dfm.SetDataBase(gEditBox, m_Diagonal.g);
		}

		private void alphaEditBox_Leave(object sender, EventArgs e)
		{
			m_Diagonal.alpha = m_dfm.GetDataBase(alphaEditBox);
			if (AngleChanged != null)
				AngleChanged(this, EventArgs.Empty);
		}

		private void InitializeComponent()
		{
			BarGroupBox = new GroupBox { Location = new Point(0, 0), Size = new Size(170, 100) };
			SectionLabel = new Label { Location = new Point(8, 20), Size = new Size(150, 20) };
			alphaLabel = new Label { Text = "\u03b1 =", Location = new Point(8, 48), Size = new Size(40, 20) };
			alphaEditBox = new REXEditBox { Location = new Point(50, 44), Size = new Size(80, 20), Name = "alphaEditBox" };
			alphaEditBox.Leave += alphaEditBox_Leave;
			gLabel = new Label { Text = "g =", Location = new Point(8, 74), Size = new Size(40, 20) };
			gEditBox = new REXEditBox { Location = new Point(50, 70), Size = new Size(80, 20), Name = "gEditBox", ReadOnly = true };
			BarGroupBox.Controls.AddRange(new Control[] { SectionLabel, alphaLabel, alphaEditBox, gLabel, gEditBox });
			Controls.Add(BarGroupBox);
			Size = new Size(172, 102);
		}
	}
}
