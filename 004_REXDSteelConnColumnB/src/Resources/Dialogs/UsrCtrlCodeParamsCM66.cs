/*
 * Moves the CM66 code parameters between the extension's data object and this control. The
 * constructor takes that data object and the extension's DFM and registers both edit boxes with
 * the DFM under one unit type. SetDialog fills the radio buttons and edit boxes from
 * m_Data.CM66Params, and SetData writes the same fields back from the controls. SetLayout enables
 * the punching group only for the CM66 code. The CheckedChanged handlers enable or disable each
 * edit box to match the selected mode.
 */
using System;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Steel.Connections;
using REX.Controls.Common;

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
	public partial class UsrCtrlCodeParamsCM66 : REXExtensionControl
    {
		#region Llokalni aplikacni data
		Data m_Data;
		REXDFM m_dfm;

		#endregion

		public UsrCtrlCodeParamsCM66(REXExtension Ext):base(Ext)
		{
			InitializeComponent();

			// Ulozeni "pracovni" image pro lokalni ovladani
			m_Data = ((Extension)ThisExtension).ThisData;

			const EUnitType pstype = EUnitType.utEC3ps;
			
            // Both boxes registered here later pass through SetDataBase and GetDataBase in
            // SetDialog and SetData.
            m_dfm = ((Extension)ThisExtension).DFM;            
            m_dfm.AddUnitObject(this.nCoeffEditBox, pstype, 1);
            m_dfm.AddUnitObject(this.KEditBox, pstype, 1);
        }


		public void SetLayout()
        {
            // When the code is not CM66, the group is disabled, but SetData still reads its radio
            // buttons.
            CoeffPunchingGroupBox.Enabled = (m_Data.Global.code == JointCodeNumber.CM66);
        }

        public void SetDialog()
		{
            m_dfm.SetDataBase(nCoeffEditBox,m_Data.CM66Params.manualSteelConcrCoeff);
            // If the stored value matches neither case, both radio buttons keep their current
            // state.
            switch(m_Data.CM66Params.coeffPunchMethod)
			{  
				case Data.ParamsCM66.CoeffPunchMethods.lescouarch :
					MethodLescouarchRadioButton.Checked = true;
                    MethodBaelRadioButton.Checked = false;
					break;
				case Data.ParamsCM66.CoeffPunchMethods.B_A_E_L :
					MethodLescouarchRadioButton.Checked = false;
                    MethodBaelRadioButton.Checked = true;
					break;
			}

			// Changing ManulRadioButton.Checked raises its CheckedChanged handler, which sets the
			// edit box. When the button already has the wanted state, no event is raised, so the
			// box is set directly here instead.
			switch(m_Data.CM66Params.steelConcrCoeffType)
			{
				case Data.ParamsCM66.SteelConcrCoeffType.auto :
					AutomaticRadioButton.Checked = true;
					if (ManulRadioButton.Checked == false)
					{
						nCoeffEditBox.OnDisableAction = EOnDisable.odEmpty;
						this.nCoeffEditBox.Enabled = false;
					} 
					else
					{
						ManulRadioButton.Checked = false;
					}
					break;
				case Data.ParamsCM66.SteelConcrCoeffType.manual :
					AutomaticRadioButton.Checked = false;
					if (ManulRadioButton.Checked == true)
					{
						nCoeffEditBox.OnDisableAction = EOnDisable.odWork;
						this.nCoeffEditBox.Enabled = true;
					} 
					else
					{
						ManulRadioButton.Checked = true;
					}
					break;
			}

            m_dfm.SetDataBase(this.KEditBox, m_Data.CM66Params.coeffK);
            // The edit box is enabled only for the manual case. The value loaded at the line above
            // stays in the box even when the box is disabled.
            switch(m_Data.CM66Params.calcTypeCoeffK)
            {
                case Data.ParamsCM66.CalcTypesCoeffK.coeff_K_1_5:
                    this.KEditBox.OnDisableAction = EOnDisable.odEmpty;
                    this.KEditBox.Enabled = false;
                    this.CoeffsK_1_5RadioButton.Checked = true;
                    break;
                case Data.ParamsCM66.CalcTypesCoeffK.coeff_K_auto:
                    this.KEditBox.OnDisableAction = EOnDisable.odEmpty;
                    this.KEditBox.Enabled = false;
                    this.CoeffKAutomaticRadioButton.Checked = true;
                    break;
                case Data.ParamsCM66.CalcTypesCoeffK.coeff_K_manual:
                    this.KEditBox.OnDisableAction = EOnDisable.odWork;
                    this.KEditBox.Enabled = true;
                    this.CoeffKManualRadioButton.Checked = true;
                    break;
            }
        }

		public void SetData()
		{
			// The edit box value is stored whichever mode is selected.
			m_Data.CM66Params.manualSteelConcrCoeff = m_dfm.GetDataBase(this.nCoeffEditBox);
			// If neither radio button is checked, the previous method in m_Data is kept.
			if (MethodLescouarchRadioButton.Checked)
				m_Data.CM66Params.coeffPunchMethod = Data.ParamsCM66.CoeffPunchMethods.lescouarch;
			else if (MethodBaelRadioButton.Checked)
				m_Data.CM66Params.coeffPunchMethod = Data.ParamsCM66.CoeffPunchMethods.B_A_E_L;

			if (AutomaticRadioButton.Checked == true)
				m_Data.CM66Params.steelConcrCoeffType = Data.ParamsCM66.SteelConcrCoeffType.auto;
			else if (ManulRadioButton.Checked == true)
				m_Data.CM66Params.steelConcrCoeffType = Data.ParamsCM66.SteelConcrCoeffType.manual;

            m_Data.CM66Params.coeffK = m_dfm.GetDataBase(this.KEditBox);
            if (CoeffsK_1_5RadioButton.Checked)
                m_Data.CM66Params.calcTypeCoeffK = Data.ParamsCM66.CalcTypesCoeffK.coeff_K_1_5;
            else if (CoeffKAutomaticRadioButton.Checked)
                m_Data.CM66Params.calcTypeCoeffK = Data.ParamsCM66.CalcTypesCoeffK.coeff_K_auto;
            else if (CoeffKManualRadioButton.Checked)
                m_Data.CM66Params.calcTypeCoeffK = Data.ParamsCM66.CalcTypesCoeffK.coeff_K_manual;
        }

        /// <summary>
        /// Has no body. The edit box state is handled by ManulRadioButton_CheckedChanged, which
        /// also runs when that button is unchecked.
        /// </summary>
        private void AutomaticRadioButton_CheckedChanged(object sender, EventArgs e)
        {
        }

		private void ManulRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (((RadioButton)sender).Checked == true)
			{
				nCoeffEditBox.OnDisableAction = EOnDisable.odWork ;
				this.nCoeffEditBox.Enabled = true;
			} 
			else 
			{
				nCoeffEditBox.OnDisableAction = EOnDisable.odEmpty;
				this.nCoeffEditBox.Enabled = false;
			}
		}

        /// <summary>
        /// Disables KEditBox whether the button is being checked or unchecked. Enabling the box for
        /// manual mode therefore relies on CoeffKManualRadioButton_CheckedChanged.
        /// </summary>
        private void CoeffsK_1_5RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.KEditBox.OnDisableAction = EOnDisable.odEmpty;
            this.KEditBox.Enabled = false;
        }

        private void CoeffKAutomaticRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.KEditBox.OnDisableAction = EOnDisable.odEmpty;
            this.KEditBox.Enabled = false;
        }

        /// <summary>
        /// Unlike the other two K handlers, this one checks the sender's state, so the box is
        /// enabled on check and disabled on uncheck.
        /// </summary>
        private void CoeffKManualRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked == true)
            {
                this.KEditBox.OnDisableAction = EOnDisable.odWork;
                this.KEditBox.Enabled = true;
            }
            else
            {
                this.KEditBox.OnDisableAction = EOnDisable.odEmpty;
                this.KEditBox.Enabled = false;
            }
        }
	}
}
