using System;
using System.Drawing;
using REX.Common;
using REX.DSteelConnTubeTruss.Resources.Strings;

namespace REX.DSteelConnTubeTruss.Resources.Dialogs
{
	/// <summary>
	/// The diagonals page: the left and right diagonals' angles, and the gaps g they give with the
	/// chord, the eccentricity e0 and the horizontal bracket.
	/// </summary>
	public class UsrCtrlDiagonals : REXExtensionControl
	{
		private Data m_Data;

		private UsrCtrlDiagonalBar m_Left;
		private UsrCtrlDiagonalBar m_Right;

		public UsrCtrlDiagonals(REXExtension Ext)
			: base(Ext)
		{
			m_Data = ((Extension)Ext).Data;
			m_Left = new UsrCtrlDiagonalBar(Ext, Texts.ROBOT_DiagonalLeft) { Location = new Point(8, 8) };
			m_Right = new UsrCtrlDiagonalBar(Ext, Texts.ROBOT_DiagonalRight) { Location = new Point(188, 8) };
			m_Left.Initialize(m_Data.diagLeft);
			m_Right.Initialize(m_Data.diagRight);
			m_Left.AngleChanged += Diagonal_AngleChanged;
			m_Right.AngleChanged += Diagonal_AngleChanged;
			Controls.Add(m_Left);
			Controls.Add(m_Right);
			Name = "UsrCtrlDiagonals";
			Size = new Size(370, 120);
		}

		public UsrCtrlDiagonalBar LeftUsrCtrlDiagonalBar
		{
			get { return m_Left; }
		}

		public UsrCtrlDiagonalBar RightUsrCtrlDiagonalBar
		{
			get { return m_Right; }
		}

		public void SetLayout()
		{
			m_Left.SetLayout();
			m_Right.SetLayout();
		}

		public void SetDialog()
		{
			m_Left.SetDialog();
			m_Right.SetDialog();
		}

		public void SetData()
		{
			m_Left.SetData();
			m_Right.SetData();
		}

		/// <summary>
		/// Works out the diagonals' gaps from the chord height hf, e0, the horizontal bracket's
		/// thickness t (when it exists), and each diagonal's height hd and angle alpha:
		/// g = (hf/2 + e0 + t)/tan(alpha) - hd/(2 sin(alpha)); for N and KT the post's half height
		/// hp/2 comes off (N: the right diagonal only). Other joint types keep their gaps.
		/// </summary>
		public void SetGaps()
		{
			double t = m_Data.brackets.bracketH.exist ? m_Data.brackets.bracketH.thick : 0;
			double face = 0.5 * m_Data.flange.section.Dimens.h + m_Data.e0 + t;
			double hp = m_Data.post.section.Dimens.h;

			switch (m_Data.global.tubeType)
			{
				case Data.TubeType.tube_K:
					m_Data.diagLeft.g = Gap(face, m_Data.diagLeft);
					m_Data.diagRight.g = Gap(face, m_Data.diagRight);
					break;
				case Data.TubeType.tube_N:
					m_Data.diagRight.g = Gap(face, m_Data.diagRight) - 0.5 * hp;
					break;
				case Data.TubeType.tube_KT:
					m_Data.diagLeft.g = Gap(face, m_Data.diagLeft) - 0.5 * hp;
					m_Data.diagRight.g = Gap(face, m_Data.diagRight) - 0.5 * hp;
					break;
			}

			m_Left.SetCurrGapValue();
			m_Right.SetCurrGapValue();
		}

		private static double Gap(double face, Data.Diagonal diagonal)
		{
			return face / Math.Tan(diagonal.alpha) - 0.5 * diagonal.bar.section.Dimens.h / Math.Sin(diagonal.alpha);
		}

		private void Diagonal_AngleChanged(object sender, EventArgs e)
		{
			SetGaps();
		}
	}
}
