/*
 * Edits one bolt group's settings: column and row counts, edge distances e1 and e2, spacings p and
 * p2, class, diameter, symmetry and shear plane. The values live in a Data.BoltsParams object and
 * are checked against the design code stored in m_Data.Global. Call SetParameters first, then
 * SetLayout to register units and minimums with the DFM, then SetDialog to load the stored values
 * into the controls; SetData copies the control values back. Leave and CheckedChanged handlers
 * update the bolt object as the user edits and recompute a symmetric edge distance. SetDialogFlag
 * silences these handlers while SetDialog fills the controls.
 */
using System;
using System.Drawing;
using Autodesk.REX.Framework;
using System.Windows.Forms;
using REX.Common;
using REX.Common.Engine;
using REX.Common.Engine.Controls;
using REX.Common.Robot.Tools;
using REX.DSteelConnBeamData;
using System.Resources;
using REX.Controls.Common;
using REX.Controls.Forms;

namespace REX.DSteelConnComponents {
	/// <summary>
	/// Also implements RassExtensionDialInterface; InitializeComponent builds the controls, and the
	/// methods below move values between them and the bolt data.
	/// </summary>
	public class UsrCtrlBolts : REXExtensionControl, RassExtensionDialInterface { // extension control 
		private Data m_Data;
		/// <summary>
		/// Bolt values edited here; the Leave handlers write single fields into it before SetData
		/// writes the rest.
		/// </summary>
		private Data.BoltsParams m_Bolts;
        private REXDFM dfm;
		private PictureBox m_PictureBox;
		/// <summary>
		/// Resource names for the preview image; VisibleChanged reads entries 0–3, 0–4 or 5–12
		/// depending on the branch taken, so the array must reach the highest index that branch
		/// uses.
		/// </summary>
		private string[] m_Img;
		/// <summary>
		/// Side and dialog type together decide whether e2 (main-side seat bolts under the Euro/PN
		/// codes) or e1 is the distance derived from symmetry.
		/// </summary>
		private Data.Side m_Side;
		private Data.DialogType m_DialogType;
		/// <summary>
		/// Width across which the bolts are laid out; its val feeds the symmetric edge distances
		/// and the derived spacing p.
		/// </summary>
		private Data.RexDouble m_Width;

        /// <summary>
        /// True only inside SetDialog, so that setting control values there does not fire handlers
        /// that would overwrite m_Bolts or recompute distances from half-loaded values.
        /// </summary>
        private bool SetDialogFlag = false;
        /// <summary>
        /// Computed in SetDialog; until then it is false, so a ShowCodeDependentControls call made
        /// earlier (via SwitchRowsWithColumns) applies the non-Euro layout.
        /// </summary>
        private bool isPN90orEuroCode = false;
        private ResourceManager m_ResourceManager;
        private System.ComponentModel.IContainer components;
        public GroupBox TittleGroupBox;
        public Label SpacingHLabel;
        public Label e2DistanceLabel;
        public Label e1DistanceLabel;
        public Label RowsLabel;
        public Label ColsLabel;
        public ComboBox DiameterComboBox;
        public ComboBox ClassComboBox;
        public Label DiameterLabel;
        public Label ClassLabel;
        public REXIndexLabel e2IndexLabel;
        public REXIndexLabel e1IndexLabel;
        public REXIndexLabel pIndexLabel;
        public REXIndexLabel p2IndexLabel;
        public Label SpacingVLabel;
        public Label wLabel;
        public Label kLabel;
        public REXEditBox pEditBox;
        public REXEditBox p2EditBox;
        public REXEditBox e2EditBox;
        public REXEditBox e1EditBox;
        public REXEditBox wEditBox;
        public REXEditBox kEditBox;
        public CheckBox CenterCheckBox;
        public Label label1;
        public GroupBox ShearPlaneGroupBox;
        public RadioButton ThreadedRadioButton;
        public RadioButton UnthreadedRadioButton;

		public UsrCtrlBolts() {
            InitializeComponent();
        }

        /// <summary>
        /// Only stores references; every other method reads dfm and m_Data, so this must run before
        /// SetLayout or SetDialog.
        /// </summary>
        public void SetParameters(REXExtension Ext,
		    PictureBox pictureBox,
		    string[] img,
		    Data.BoltsParams bolts,
		    Data data,
            Data.RexDouble component_width,
		    Data.DialogType dialogType,
		    Data.Side side,
            ResourceManager ResourceManager) {

            this.ThisExtension = Ext;
		    dfm = ThisExtension.DFM;
		    m_Data = data;
		    m_Bolts = bolts;
			m_PictureBox = pictureBox;
		    m_Img = img;
			m_Side = side;
		    m_DialogType = dialogType;
            m_Width = new Data.RexDouble();
            m_Width = component_width;
            m_ResourceManager = ResourceManager;
        }

		/// <summary>
		/// k and w hold counts, so they get an integer unit type and a minimum of 1; the four
		/// distance boxes get a length unit and a tiny positive minimum, so a zero distance is
		/// below the limit.
		/// </summary>
		public void SetLayout(){
            dfm.AddUnitObject(this.kEditBox, EUnitType.UT_STEEL_INT, 1);
            dfm.AddUnitObject(this.wEditBox, EUnitType.UT_STEEL_INT, 1);
            dfm.AddUnitObject(this.e1EditBox, EUnitType.UT_LENGTH, 1);
            dfm.AddUnitObject(this.e2EditBox, EUnitType.UT_LENGTH, 1);
            dfm.AddUnitObject(this.pEditBox, EUnitType.UT_LENGTH, 1);
            dfm.AddUnitObject(this.p2EditBox, EUnitType.UT_LENGTH, 1);
			dfm.SetBaseMinValue(kEditBox, true, 1);
			dfm.SetBaseMinValue(wEditBox, true, 1);
			dfm.SetBaseMinValue(e1EditBox, true, 1.0e-12);
			dfm.SetBaseMinValue(e2EditBox, true, 1.0e-12);
			dfm.SetBaseMinValue(pEditBox, true, 1.0e-12);
            dfm.SetBaseMinValue(p2EditBox, true, 1.0e-12);
		}

		public void SetDialog() {
		    SetDialogFlag = true;
            // The same five codes are tested again in the handlers below; this flag controls
            // visibility, the symmetry checkbox and whether p is typed or derived.
            isPN90orEuroCode =  (m_Data.Global.code == Data.JointCodeNumber.EURO2004
                || m_Data.Global.code == Data.JointCodeNumber.EURO2004_POL
                || m_Data.Global.code == Data.JointCodeNumber.EURO2004_FRA
                || m_Data.Global.code == Data.JointCodeNumber.EURO2004_SWE
                || m_Data.Global.code == Data.JointCodeNumber.PN03200);

            // Must follow the flag computation because every visibility rule reads it.
            ShowCodeDependentControls();

            // Values go in as base units; the DFM registrations made in SetLayout handle display
            // conversion.
            dfm.SetDataBase(kEditBox, m_Bolts.cols);
            dfm.SetDataBase(wEditBox, m_Bolts.rows);
            dfm.SetDataBase(e1EditBox, m_Bolts.dist_e1);
            dfm.SetDataBase(e2EditBox, m_Bolts.dist_e2);
            dfm.SetDataBase(pEditBox, m_Bolts.dist_p);
			dfm.SetDataBase(p2EditBox, m_Bolts.dist_p2);

            // Cleared first so repeated SetDialog calls don't duplicate items.
            ClassComboBox.Items.Clear();
            DiameterComboBox.Items.Clear();

            if (m_Data.Global.BoltsClassVector != null) {
                ClassComboBox.Items.AddRange(m_Data.Global.BoltsClassVector.ToArray());
		        // If the stored class name is not in the list, nothing is selected and the check
		        // below falls back to the first class.
		        ClassComboBox.SelectedItem = m_Bolts.className;
            }

            if (ClassComboBox.Items.Count > 0 && ClassComboBox.SelectedIndex < 0) {
			    ClassComboBox.SelectedIndex = 0;
            }

			if (m_Data.Global.BoltsDimensionNamesVector != null) {
                DiameterComboBox.Items.AddRange(m_Data.Global.BoltsDimensionNamesVector.ToArray());
		        // DiameterComboBox is a DropDownList, so a name that matches no item leaves the
		        // selection at -1 and the next check picks the first diameter.
		        DiameterComboBox.Text = m_Bolts.diameterName;
            }
			
			if (DiameterComboBox.Items.Count > 0 && DiameterComboBox.SelectedIndex < 0) {
			    DiameterComboBox.SelectedIndex = 0;
            }

			// Runs after the counts are loaded so the spacing boxes match rows and cols.
			EnableEditBoxes();

		    // Under these codes symmetry is editable, and the edge distance it governs is disabled
		    // because SetDist_e1 or SetDist_e2 computes it.
		    if (isPN90orEuroCode) {
		        CenterCheckBox.Checked = m_Bolts.symmetry;
                CenterCheckBox.Enabled = true;
                // Main-side seat bolts centre across the columns (e2 with p2); every other case
                // centres across the rows (e1 with p).
                if (m_DialogType == Data.DialogType.seat_bolts && m_Side == Data.Side.main)
                {
                    e2EditBox.Enabled = !m_Bolts.symmetry;
                    e1EditBox.Enabled = true;
                    SetDist_e2();
                }
                else
                {
                    e1EditBox.Enabled = !m_Bolts.symmetry;
                    e2EditBox.Enabled = true;
		            SetDist_e1();
                }
            } else {
                // Only the checkbox is cleared here; SetDist_e1 still tests m_Bolts.symmetry until
                // SetData copies the unchecked box back.
                CenterCheckBox.Checked = false;
                CenterCheckBox.Enabled = false;
                e1EditBox.Enabled = true;
                e2EditBox.Enabled = true;
		        SetDist_e1();
		    }

		    // A global shear-portion setting locks the radio buttons; VisibleChanged and SetData
		    // then use the global value.
		    ShearPlaneGroupBox.Enabled = !m_Data.Global.isAllShearPortion;
		    // Any value other than unthreaded shows as threaded.
		    if (m_Bolts.shearPortion == Data.ShearPortionType.unthreaded) {
		        UnthreadedRadioButton.Checked = true;
            }
		    else {
		        ThreadedRadioButton.Checked = true;
		    }

            SetDialogFlag = false;
        }

        /// <summary>
        /// Euro/PN codes show every field; otherwise e1 appears only for vertical bolts, p2 only
        /// for horizontal ones, and p stays hidden because SetData derives it.
        /// </summary>
        private void ShowCodeDependentControls() {
            SpacingVLabel.Visible = isPN90orEuroCode;
            SpacingHLabel.Visible = isPN90orEuroCode;
            e1DistanceLabel.Visible = (m_Data.Global.boltsType == Data.GlobalParams.BoltsType.vertical) || isPN90orEuroCode;
            e1IndexLabel.Visible = (m_Data.Global.boltsType == Data.GlobalParams.BoltsType.vertical) || isPN90orEuroCode;
            e1EditBox.Visible = (m_Data.Global.boltsType == Data.GlobalParams.BoltsType.vertical) || isPN90orEuroCode;
            CenterCheckBox.Visible = isPN90orEuroCode;
            pIndexLabel.Visible = isPN90orEuroCode;
            p2IndexLabel.Visible = (m_Data.Global.boltsType == Data.GlobalParams.BoltsType.horizontal) || isPN90orEuroCode;
            pEditBox.Visible = isPN90orEuroCode;
            p2EditBox.Visible = (m_Data.Global.boltsType == Data.GlobalParams.BoltsType.horizontal) || isPN90orEuroCode;
            // Only the count along the active direction can be edited outside the Euro/PN codes:
            // columns for horizontal bolts, rows for vertical.
            kEditBox.Enabled = (m_Data.Global.boltsType == Data.GlobalParams.BoltsType.horizontal) || isPN90orEuroCode;
            wEditBox.Enabled = (m_Data.Global.boltsType == Data.GlobalParams.BoltsType.vertical) || isPN90orEuroCode;
		}

		public void SetData() {
            // The cast truncates any fraction in the count boxes.
            m_Bolts.cols = (int)dfm.GetDataBase(kEditBox);
            m_Bolts.rows = (int)dfm.GetDataBase(wEditBox);
            m_Bolts.dist_e1 = dfm.GetDataBase(e1EditBox);
            m_Bolts.dist_e2 = dfm.GetDataBase(e2EditBox);
            m_Bolts.dist_p = dfm.GetDataBase(pEditBox);
		    m_Bolts.dist_p2 = dfm.GetDataBase(p2EditBox);
            m_Bolts.symmetry = CenterCheckBox.Checked;
            m_Bolts.className = ClassComboBox.Text;
			m_Bolts.diameterName = DiameterComboBox.Text;

		    // Outside the Euro/PN codes p is derived so the rows span the width between the two
		    // edge distances, e.g. width 300, e1 40, rows 5 gives (300 − 80) / 4 = 55.
		    if (!isPN90orEuroCode) {
                // With a single row there is no spacing and this skip avoids a division by zero; p
                // keeps the box value.
                if (m_Bolts.rows != 1)
                    m_Bolts.dist_p = (m_Width.val - 2.0 * m_Bolts.dist_e1) / (m_Bolts.rows - 1.0);
            }

            // The global setting overrides the radio buttons when it is active.
            if (m_Data.Global.isAllShearPortion) {
                m_Bolts.shearPortion = m_Data.Global.allShearPortion;
            }
            else {
                if (UnthreadedRadioButton.Checked) {
                    m_Bolts.shearPortion = Data.ShearPortionType.unthreaded;
                }
                else {
                    m_Bolts.shearPortion = Data.ShearPortionType.threaded;
                }
            }
		}

		public void EnableControls(bool enable) {
            // The shear-plane group sits inside this group box, so disabling it disables every
            // input on the control.
            TittleGroupBox.Enabled = enable;
		}

        /// <summary>
        /// Moves the count to the other axis and sets the other axis to 1. It also changes the
        /// shared global bolt orientation. Edit box values and EnableEditBoxes are not refreshed
        /// here.
        /// </summary>
        public void SwitchRowsWithColumns(bool columns2rows) {

            if (columns2rows) {
                m_Bolts.rows = m_Bolts.cols;
                m_Bolts.cols = 1;
                m_Data.Global.boltsType = Data.GlobalParams.BoltsType.vertical;
            }

            if (!columns2rows) {
                m_Bolts.cols = m_Bolts.rows;
                m_Bolts.rows = 1;
                m_Data.Global.boltsType = Data.GlobalParams.BoltsType.horizontal;
            }

            // Refreshes visibility for the new orientation; isPN90orEuroCode keeps its last value.
            ShowCodeDependentControls();
        }

		/// <summary>
		/// A spacing means nothing with one row or column, so that box is disabled, and
		/// OnDisableAction hides it instead of greying it; e.g. rows = 1 hides p.
		/// </summary>
		private void EnableEditBoxes() {
			var enable = m_Bolts.rows != 1;
			pEditBox.Enabled = enable;
			pEditBox.OnDisableAction = enable ? EOnDisable.DISABLE_NONE : EOnDisable.DISABLE_INVISIBLE;
			enable = m_Bolts.cols != 1;
			p2EditBox.Enabled = enable;
			p2EditBox.OnDisableAction = enable ? EOnDisable.DISABLE_NONE : EOnDisable.DISABLE_INVISIBLE;
		}

		private void CenterCheckBox_CheckedChanged(object sender, EventArgs e) {
			if (SetDialogFlag) return;
            var c = sender as CheckBox;
			// Written at once so the SetDist call below sees the new state.
			m_Bolts.symmetry = c.Checked;
		    // Same test SetDialog uses to pick e2 for main-side seat bolts under the Euro/PN
		    // codes.
		    if ((m_Data.Global.code == Data.JointCodeNumber.EURO2004
		         || m_Data.Global.code == Data.JointCodeNumber.EURO2004_POL
		         || m_Data.Global.code == Data.JointCodeNumber.EURO2004_FRA
		         || m_Data.Global.code == Data.JointCodeNumber.EURO2004_SWE
		         || m_Data.Global.code == Data.JointCodeNumber.PN03200) && m_DialogType == Data.DialogType.seat_bolts
		        && Data.Side.main == m_Side) {
		        e2EditBox.Enabled = !m_Bolts.symmetry;
			    SetDist_e2();
			} else {
			    e1EditBox.Enabled = !m_Bolts.symmetry;
			    SetDist_e1();
			}
		}

		/// <summary>
		/// Centres the rows: e1 = (width − (rows − 1)·p) / 2, e.g. width 300, rows 3, p 80 gives
		/// (300 − 160) / 2 = 70. Does nothing for CM66 or EURO, or when symmetry is off.
		/// </summary>
		public void SetDist_e1(){
			if (m_Data.Global.code != Data.JointCodeNumber.CM66
                    && m_Data.Global.code != Data.JointCodeNumber.EURO
                    && m_Bolts.symmetry) {
				m_Bolts.dist_e1 = (m_Width.val - (m_Bolts.rows - 1) * m_Bolts.dist_p) / 2;
				// Pushes the computed value into the disabled box so the user sees it.
				dfm.SetDataBase(e1EditBox, m_Bolts.dist_e1);
			}
		}
		/// <summary>
		/// Same centring across columns using p2 and cols, written to e2.
		/// </summary>
		public void SetDist_e2(){
            if (m_Data.Global.code != Data.JointCodeNumber.CM66
                    && m_Data.Global.code != Data.JointCodeNumber.EURO
                    && m_Bolts.symmetry) {
                m_Bolts.dist_e2 = (m_Width.val - (m_Bolts.cols - 1) * m_Bolts.dist_p2) / 2;
                dfm.SetDataBase(e2EditBox, m_Bolts.dist_e2);
            }
		}

        /// <summary>
        /// A new column count changes only p2's visibility here; no edge distance is recomputed.
        /// </summary>
        private void kEditBox_Leave(object sender, EventArgs e) {
			if (SetDialogFlag) return;
            m_Bolts.cols = (int)dfm.GetDataBase(kEditBox);
		    EnableEditBoxes();
		}

		private void wEditBox_Leave(object sender, EventArgs e) {
			if (SetDialogFlag) return;
            // A new row count changes the symmetric e1, so the matching SetDist runs before the
            // spacing boxes are updated.
            m_Bolts.rows = (int)dfm.GetDataBase(wEditBox);
            if ((m_Data.Global.code == Data.JointCodeNumber.EURO2004
                 || m_Data.Global.code == Data.JointCodeNumber.EURO2004_POL
                 || m_Data.Global.code == Data.JointCodeNumber.EURO2004_FRA
                 || m_Data.Global.code == Data.JointCodeNumber.EURO2004_SWE
                 || m_Data.Global.code == Data.JointCodeNumber.PN03200) && m_DialogType == Data.DialogType.seat_bolts
                && Data.Side.main == m_Side) {
                SetDist_e2();
			} else {
			    SetDist_e1();
			}
			EnableEditBoxes();
		}

        /// <summary>
        /// Runs when the control is shown. It syncs the shear radios to the global override, then
        /// picks the preview image.
        /// </summary>
        private void UsrCtrlBolts_VisibleChanged(object sender, EventArgs e) {
			if (SetDialogFlag) return;
            // Skips during SetDialog, before SetParameters has stored data, and on hide.
            if (m_Data == null || !Visible) return;
            if (Visible == true) {
                if (m_Data.Global.isAllShearPortion) {
                    switch (m_Data.Global.allShearPortion) {
                            case Data.ShearPortionType.unthreaded: 
                                UnthreadedRadioButton.Checked = true;
                                break;
                            case Data.ShearPortionType.threaded:
                                ThreadedRadioButton.Checked = true;
                                break;
                    }
                }
                ShearPlaneGroupBox.Enabled = !m_Data.Global.isAllShearPortion;
            }

            // A stiffened beam-to-girder joint uses entries 0–3, chosen by side and by whether
            // that side's stiffener is short.
            if (m_Data.Selection.stiff && m_Data.Global.connectionType == Data.GlobalParams.ConnectionType.b2g) {
                if (m_Side == Data.Side.main) {
                    if (m_Data.Selection.stiffLeft == Data.SelectionParams.StiffType.short_s)
                        m_PictureBox.BackgroundImage = (Image)m_ResourceManager.GetObject(m_Img[0]);
                    else
                        m_PictureBox.BackgroundImage = (Image)m_ResourceManager.GetObject(m_Img[1]);
				} else { 
                    if (m_Data.Selection.stiffRight == Data.SelectionParams.StiffType.short_s)
						m_PictureBox.BackgroundImage = (Image)m_ResourceManager.GetObject(m_Img[2]);
                    else
						m_PictureBox.BackgroundImage = (Image)m_ResourceManager.GetObject(m_Img[3]);
                }
            } else {
                // Euro/PN codes choose among entries 0–4 by side and beam type; the checks run in
                // order, so a later match overwrites an earlier one, and if none matches the
                // previous image stays.
                if (isPN90orEuroCode) {
                    if (m_Side == Data.Side.main && m_Data.Selection.beamType == Data.SelectionParams.BeamType.profile) {
                        this.m_PictureBox.BackgroundImage = (Image)m_ResourceManager.GetObject(m_Img[0]);
                    }
                    if (m_Side == Data.Side.main && m_Data.Selection.beamType == Data.SelectionParams.BeamType.profile) {
                        this.m_PictureBox.BackgroundImage = (Image)m_ResourceManager.GetObject(m_Img[1]);
                    }
                    if (m_Side == Data.Side.right && m_Data.Selection.beamType == Data.SelectionParams.BeamType.profile) {
                        this.m_PictureBox.BackgroundImage = (Image)m_ResourceManager.GetObject(m_Img[2]);
                    }
                    if (m_Side == Data.Side.main && m_Data.Selection.beamType == Data.SelectionParams.BeamType.flange) {
                        this.m_PictureBox.BackgroundImage = (Image)m_ResourceManager.GetObject(m_Img[3]);
                    }
                    if (m_Side == Data.Side.right && m_Data.Selection.beamType == Data.SelectionParams.BeamType.flange) {
                        this.m_PictureBox.BackgroundImage = (Image)m_ResourceManager.GetObject(m_Img[4]);
                    }
                } else {
                    // Other codes choose among entries 5–12 by side, beam type and vertical or
                    // horizontal bolt orientation.
                    if (m_Side == Data.Side.main && m_Data.Selection.beamType == Data.SelectionParams.BeamType.profile) {
                        if (m_Data.Global.boltsType == Data.GlobalParams.BoltsType.vertical) {
                            this.m_PictureBox.BackgroundImage = (Image)m_ResourceManager.GetObject(m_Img[5]);
                        } else {
                            this.m_PictureBox.BackgroundImage = (Image)m_ResourceManager.GetObject(m_Img[6]);
                        }
                    }
                    if (m_Side == Data.Side.right && m_Data.Selection.beamType == Data.SelectionParams.BeamType.profile) {
                        if (m_Data.Global.boltsType == Data.GlobalParams.BoltsType.vertical) {
                            this.m_PictureBox.BackgroundImage = (Image)m_ResourceManager.GetObject(m_Img[7]);
                        } else {
                            this.m_PictureBox.BackgroundImage = (Image)m_ResourceManager.GetObject(m_Img[8]);
                        }
                    }
                    if (m_Side == Data.Side.main && m_Data.Selection.beamType == Data.SelectionParams.BeamType.flange) {
                        if (m_Data.Global.boltsType == Data.GlobalParams.BoltsType.vertical) {
                            this.m_PictureBox.BackgroundImage = (Image)m_ResourceManager.GetObject(m_Img[9]);
                        } else {
                            this.m_PictureBox.BackgroundImage = (Image)m_ResourceManager.GetObject(m_Img[10]);
                        }
                    }
                    if (m_Side == Data.Side.right && m_Data.Selection.beamType == Data.SelectionParams.BeamType.flange) {
                        if (m_Data.Global.boltsType == Data.GlobalParams.BoltsType.vertical) {
                            this.m_PictureBox.BackgroundImage = (Image)m_ResourceManager.GetObject(m_Img[11]);
                        } else {
                            this.m_PictureBox.BackgroundImage = (Image)m_ResourceManager.GetObject(m_Img[12]);
                        }
                    }
                }
            }
        }

		/// <summary>
		/// A new spacing p changes the symmetric edge distance, so it is recomputed just as after a
		/// row change.
		/// </summary>
		private void pEditBox_Leave(object sender, EventArgs e) {
			if (SetDialogFlag) return;
            m_Bolts.dist_p = dfm.GetDataBase(pEditBox);
		    if ((m_Data.Global.code == Data.JointCodeNumber.EURO2004
                    || m_Data.Global.code == Data.JointCodeNumber.EURO2004_POL
                    || m_Data.Global.code == Data.JointCodeNumber.EURO2004_FRA
                    || m_Data.Global.code == Data.JointCodeNumber.EURO2004_SWE
                    || m_Data.Global.code == Data.JointCodeNumber.PN03200) && m_DialogType == Data.DialogType.seat_bolts
                    && Data.Side.main == m_Side) {
			    SetDist_e2();
            } else {
			    SetDist_e1();
            }
		}

		/// <summary>
		/// Releases designer components before the base control disposes itself.
		/// </summary>
		protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

		/// <summary>
		/// Creates and nests the controls and applies their text and layout from the resources. It
		/// wires the Leave handlers of k, w and p, the symmetry CheckedChanged handler, and this
		/// control's VisibleChanged handler.
		/// </summary>
		private void InitializeComponent() {
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlBolts));
		    this.TittleGroupBox = new System.Windows.Forms.GroupBox();
		    this.label1 = new System.Windows.Forms.Label();
		    this.CenterCheckBox = new System.Windows.Forms.CheckBox();
		    this.wLabel = new System.Windows.Forms.Label();
		    this.kLabel = new System.Windows.Forms.Label();
		    this.pEditBox = new REX.Controls.Forms.REXEditBox();
		    this.p2EditBox = new REX.Controls.Forms.REXEditBox();
		    this.e2EditBox = new REX.Controls.Forms.REXEditBox();
		    this.e1EditBox = new REX.Controls.Forms.REXEditBox();
		    this.wEditBox = new REX.Controls.Forms.REXEditBox();
		    this.kEditBox = new REX.Controls.Forms.REXEditBox();
		    this.pIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
		    this.p2IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
		    this.SpacingVLabel = new System.Windows.Forms.Label();
		    this.SpacingHLabel = new System.Windows.Forms.Label();
		    this.e2DistanceLabel = new System.Windows.Forms.Label();
		    this.e1DistanceLabel = new System.Windows.Forms.Label();
		    this.RowsLabel = new System.Windows.Forms.Label();
		    this.ColsLabel = new System.Windows.Forms.Label();
		    this.DiameterComboBox = new System.Windows.Forms.ComboBox();
		    this.ClassComboBox = new System.Windows.Forms.ComboBox();
		    this.DiameterLabel = new System.Windows.Forms.Label();
		    this.ClassLabel = new System.Windows.Forms.Label();
		    this.e2IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
		    this.e1IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
		    this.ShearPlaneGroupBox = new System.Windows.Forms.GroupBox();
		    this.UnthreadedRadioButton = new System.Windows.Forms.RadioButton();
		    this.ThreadedRadioButton = new System.Windows.Forms.RadioButton();
		    this.TittleGroupBox.SuspendLayout();
		    this.ShearPlaneGroupBox.SuspendLayout();
		    this.SuspendLayout();
		    // 
		    // TittleGroupBox
		    // 
		    this.TittleGroupBox.Controls.Add(this.ShearPlaneGroupBox);
		    this.TittleGroupBox.Controls.Add(this.label1);
		    this.TittleGroupBox.Controls.Add(this.CenterCheckBox);
		    this.TittleGroupBox.Controls.Add(this.wLabel);
		    this.TittleGroupBox.Controls.Add(this.kLabel);
		    this.TittleGroupBox.Controls.Add(this.pEditBox);
		    this.TittleGroupBox.Controls.Add(this.p2EditBox);
		    this.TittleGroupBox.Controls.Add(this.e2EditBox);
		    this.TittleGroupBox.Controls.Add(this.e1EditBox);
		    this.TittleGroupBox.Controls.Add(this.wEditBox);
		    this.TittleGroupBox.Controls.Add(this.kEditBox);
		    this.TittleGroupBox.Controls.Add(this.pIndexLabel);
		    this.TittleGroupBox.Controls.Add(this.p2IndexLabel);
		    this.TittleGroupBox.Controls.Add(this.SpacingVLabel);
		    this.TittleGroupBox.Controls.Add(this.SpacingHLabel);
		    this.TittleGroupBox.Controls.Add(this.e2DistanceLabel);
		    this.TittleGroupBox.Controls.Add(this.e1DistanceLabel);
		    this.TittleGroupBox.Controls.Add(this.RowsLabel);
		    this.TittleGroupBox.Controls.Add(this.ColsLabel);
		    this.TittleGroupBox.Controls.Add(this.DiameterComboBox);
		    this.TittleGroupBox.Controls.Add(this.ClassComboBox);
		    this.TittleGroupBox.Controls.Add(this.DiameterLabel);
		    this.TittleGroupBox.Controls.Add(this.ClassLabel);
		    this.TittleGroupBox.Controls.Add(this.e2IndexLabel);
		    this.TittleGroupBox.Controls.Add(this.e1IndexLabel);
		    resources.ApplyResources(this.TittleGroupBox, "TittleGroupBox");
		    this.TittleGroupBox.Name = "TittleGroupBox";
		    this.TittleGroupBox.TabStop = false;
		    // 
		    // label1
		    // 
		    resources.ApplyResources(this.label1, "label1");
		    this.label1.Name = "label1";
		    // 
		    // CenterCheckBox
		    // 
		    resources.ApplyResources(this.CenterCheckBox, "CenterCheckBox");
		    this.CenterCheckBox.Name = "CenterCheckBox";
		    this.CenterCheckBox.UseVisualStyleBackColor = true;
		    this.CenterCheckBox.CheckedChanged += new System.EventHandler(this.CenterCheckBox_CheckedChanged);
		    // 
		    // wLabel
		    // 
		    resources.ApplyResources(this.wLabel, "wLabel");
		    this.wLabel.Name = "wLabel";
		    // 
		    // kLabel
		    // 
		    resources.ApplyResources(this.kLabel, "kLabel");
		    this.kLabel.Name = "kLabel";
		    // 
		    // pEditBox
		    // 
		    this.pEditBox.BackColor = System.Drawing.SystemColors.Window;
		    this.pEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
		    this.pEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		    this.pEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
		    this.pEditBox.Complex = false;
		    this.pEditBox.ComplexSeparator = ",";
		    this.pEditBox.ComplexSpaceSeparator = false;
		    this.pEditBox.ComplexUnitOnEnd = false;
		    this.pEditBox.CorrectValue = "";
		    this.pEditBox.DataType = REX.Controls.Common.EControlType.CONTROL_DECIMAL;
		    this.pEditBox.Epsilon = 0D;
		    this.pEditBox.InvalidCharacters = "";
		    resources.ApplyResources(this.pEditBox, "pEditBox");
		    this.pEditBox.MaxTokens = 0;
		    this.pEditBox.MinTokens = 0;
		    this.pEditBox.Name = "pEditBox";
		    this.pEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DISABLE_NONE;
		    this.pEditBox.OriginalTextOnEnter = true;
		    this.pEditBox.RangeMax = 0D;
		    this.pEditBox.RangeMin = 0D;
		    this.pEditBox.RememberCorrect = true;
		    this.pEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.FRACTION_NONE;
		    this.pEditBox.RoundingIncrement = 1E-08D;
		    this.pEditBox.Separator = ".";
		    this.pEditBox.Leave += new System.EventHandler(this.pEditBox_Leave);
		    // 
		    // p2EditBox
		    // 
		    this.p2EditBox.BackColor = System.Drawing.SystemColors.Window;
		    this.p2EditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
		    this.p2EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		    this.p2EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
		    this.p2EditBox.Complex = false;
		    this.p2EditBox.ComplexSeparator = ",";
		    this.p2EditBox.ComplexSpaceSeparator = false;
		    this.p2EditBox.ComplexUnitOnEnd = false;
		    this.p2EditBox.CorrectValue = "";
		    this.p2EditBox.DataType = REX.Controls.Common.EControlType.CONTROL_DECIMAL;
		    this.p2EditBox.Epsilon = 0D;
		    this.p2EditBox.InvalidCharacters = "";
		    resources.ApplyResources(this.p2EditBox, "p2EditBox");
		    this.p2EditBox.MaxTokens = 0;
		    this.p2EditBox.MinTokens = 0;
		    this.p2EditBox.Name = "p2EditBox";
		    this.p2EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DISABLE_NONE;
		    this.p2EditBox.OriginalTextOnEnter = true;
		    this.p2EditBox.RangeMax = 0D;
		    this.p2EditBox.RangeMin = 0D;
		    this.p2EditBox.RememberCorrect = true;
		    this.p2EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.FRACTION_NONE;
		    this.p2EditBox.RoundingIncrement = 1E-08D;
		    this.p2EditBox.Separator = ".";
		    // 
		    // e2EditBox
		    // 
		    this.e2EditBox.BackColor = System.Drawing.SystemColors.Window;
		    this.e2EditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
		    this.e2EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		    this.e2EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
		    this.e2EditBox.Complex = false;
		    this.e2EditBox.ComplexSeparator = ",";
		    this.e2EditBox.ComplexSpaceSeparator = false;
		    this.e2EditBox.ComplexUnitOnEnd = false;
		    this.e2EditBox.CorrectValue = "";
		    this.e2EditBox.DataType = REX.Controls.Common.EControlType.CONTROL_DECIMAL;
		    this.e2EditBox.Epsilon = 0D;
		    this.e2EditBox.InvalidCharacters = "";
		    resources.ApplyResources(this.e2EditBox, "e2EditBox");
		    this.e2EditBox.MaxTokens = 0;
		    this.e2EditBox.MinTokens = 0;
		    this.e2EditBox.Name = "e2EditBox";
		    this.e2EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DISABLE_NONE;
		    this.e2EditBox.OriginalTextOnEnter = true;
		    this.e2EditBox.RangeMax = 0D;
		    this.e2EditBox.RangeMin = 0D;
		    this.e2EditBox.RememberCorrect = true;
		    this.e2EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.FRACTION_NONE;
		    this.e2EditBox.RoundingIncrement = 1E-08D;
		    this.e2EditBox.Separator = ".";
		    // 
		    // e1EditBox
		    // 
		    this.e1EditBox.BackColor = System.Drawing.SystemColors.Window;
		    this.e1EditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
		    this.e1EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		    this.e1EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
		    this.e1EditBox.Complex = false;
		    this.e1EditBox.ComplexSeparator = ",";
		    this.e1EditBox.ComplexSpaceSeparator = false;
		    this.e1EditBox.ComplexUnitOnEnd = false;
		    this.e1EditBox.CorrectValue = "";
		    this.e1EditBox.DataType = REX.Controls.Common.EControlType.CONTROL_DECIMAL;
		    this.e1EditBox.Epsilon = 0D;
		    this.e1EditBox.InvalidCharacters = "";
		    resources.ApplyResources(this.e1EditBox, "e1EditBox");
		    this.e1EditBox.MaxTokens = 0;
		    this.e1EditBox.MinTokens = 0;
		    this.e1EditBox.Name = "e1EditBox";
		    this.e1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DISABLE_NONE;
		    this.e1EditBox.OriginalTextOnEnter = true;
		    this.e1EditBox.RangeMax = 0D;
		    this.e1EditBox.RangeMin = 0D;
		    this.e1EditBox.RememberCorrect = true;
		    this.e1EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.FRACTION_NONE;
		    this.e1EditBox.RoundingIncrement = 1E-08D;
		    this.e1EditBox.Separator = ".";
		    // 
		    // wEditBox
		    // 
		    this.wEditBox.BackColor = System.Drawing.SystemColors.Window;
		    this.wEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
		    this.wEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		    this.wEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
		    this.wEditBox.Complex = false;
		    this.wEditBox.ComplexSeparator = ",";
		    this.wEditBox.ComplexSpaceSeparator = false;
		    this.wEditBox.ComplexUnitOnEnd = false;
		    this.wEditBox.CorrectValue = "";
		    this.wEditBox.DataType = REX.Controls.Common.EControlType.CONTROL_DECIMAL;
		    this.wEditBox.Epsilon = 0D;
		    this.wEditBox.InvalidCharacters = "";
		    resources.ApplyResources(this.wEditBox, "wEditBox");
		    this.wEditBox.MaxTokens = 0;
		    this.wEditBox.MinTokens = 0;
		    this.wEditBox.Name = "wEditBox";
		    this.wEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DISABLE_NONE;
		    this.wEditBox.OriginalTextOnEnter = true;
		    this.wEditBox.RangeMax = 0D;
		    this.wEditBox.RangeMin = 0D;
		    this.wEditBox.RememberCorrect = true;
		    this.wEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.FRACTION_NONE;
		    this.wEditBox.RoundingIncrement = 1E-08D;
		    this.wEditBox.Separator = ".";
		    this.wEditBox.Leave += new System.EventHandler(this.wEditBox_Leave);
		    // 
		    // kEditBox
		    // 
		    this.kEditBox.BackColor = System.Drawing.SystemColors.Window;
		    this.kEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
		    this.kEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		    this.kEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
		    this.kEditBox.Complex = false;
		    this.kEditBox.ComplexSeparator = ",";
		    this.kEditBox.ComplexSpaceSeparator = false;
		    this.kEditBox.ComplexUnitOnEnd = false;
		    this.kEditBox.CorrectValue = "";
		    this.kEditBox.DataType = REX.Controls.Common.EControlType.CONTROL_DECIMAL;
		    this.kEditBox.Epsilon = 0D;
		    this.kEditBox.InvalidCharacters = "";
		    resources.ApplyResources(this.kEditBox, "kEditBox");
		    this.kEditBox.MaxTokens = 0;
		    this.kEditBox.MinTokens = 0;
		    this.kEditBox.Name = "kEditBox";
		    this.kEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DISABLE_NONE;
		    this.kEditBox.OriginalTextOnEnter = true;
		    this.kEditBox.RangeMax = 0D;
		    this.kEditBox.RangeMin = 0D;
		    this.kEditBox.RememberCorrect = true;
		    this.kEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.FRACTION_NONE;
		    this.kEditBox.RoundingIncrement = 1E-08D;
		    this.kEditBox.Separator = ".";
		    this.kEditBox.Leave += new System.EventHandler(this.kEditBox_Leave);
		    // 
		    // pIndexLabel
		    // 
		    this.pIndexLabel.IndexCoeff = 0.9D;
		    this.pIndexLabel.LeftAlign = false;
		    resources.ApplyResources(this.pIndexLabel, "pIndexLabel");
		    this.pIndexLabel.Name = "pIndexLabel";
		    // 
		    // p2IndexLabel
		    // 
		    this.p2IndexLabel.IndexCoeff = 0.9D;
		    this.p2IndexLabel.LeftAlign = false;
		    resources.ApplyResources(this.p2IndexLabel, "p2IndexLabel");
		    this.p2IndexLabel.Name = "p2IndexLabel";
		    // 
		    // SpacingVLabel
		    // 
		    resources.ApplyResources(this.SpacingVLabel, "SpacingVLabel");
		    this.SpacingVLabel.Name = "SpacingVLabel";
		    // 
		    // SpacingHLabel
		    // 
		    resources.ApplyResources(this.SpacingHLabel, "SpacingHLabel");
		    this.SpacingHLabel.Name = "SpacingHLabel";
		    // 
		    // e2DistanceLabel
		    // 
		    resources.ApplyResources(this.e2DistanceLabel, "e2DistanceLabel");
		    this.e2DistanceLabel.Name = "e2DistanceLabel";
		    // 
		    // e1DistanceLabel
		    // 
		    resources.ApplyResources(this.e1DistanceLabel, "e1DistanceLabel");
		    this.e1DistanceLabel.Name = "e1DistanceLabel";
		    // 
		    // RowsLabel
		    // 
		    resources.ApplyResources(this.RowsLabel, "RowsLabel");
		    this.RowsLabel.Name = "RowsLabel";
		    // 
		    // ColsLabel
		    // 
		    resources.ApplyResources(this.ColsLabel, "ColsLabel");
		    this.ColsLabel.Name = "ColsLabel";
		    // 
		    // DiameterComboBox
		    // 
		    this.DiameterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		    this.DiameterComboBox.FormattingEnabled = true;
		    resources.ApplyResources(this.DiameterComboBox, "DiameterComboBox");
		    this.DiameterComboBox.Name = "DiameterComboBox";
		    // 
		    // ClassComboBox
		    // 
		    this.ClassComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		    this.ClassComboBox.FormattingEnabled = true;
		    resources.ApplyResources(this.ClassComboBox, "ClassComboBox");
		    this.ClassComboBox.Name = "ClassComboBox";
		    // 
		    // DiameterLabel
		    // 
		    resources.ApplyResources(this.DiameterLabel, "DiameterLabel");
		    this.DiameterLabel.Name = "DiameterLabel";
		    // 
		    // ClassLabel
		    // 
		    resources.ApplyResources(this.ClassLabel, "ClassLabel");
		    this.ClassLabel.Name = "ClassLabel";
		    // 
		    // e2IndexLabel
		    // 
		    this.e2IndexLabel.IndexCoeff = 0.9D;
		    this.e2IndexLabel.LeftAlign = false;
		    resources.ApplyResources(this.e2IndexLabel, "e2IndexLabel");
		    this.e2IndexLabel.Name = "e2IndexLabel";
		    // 
		    // e1IndexLabel
		    // 
		    this.e1IndexLabel.IndexCoeff = 0.9D;
		    this.e1IndexLabel.LeftAlign = false;
		    resources.ApplyResources(this.e1IndexLabel, "e1IndexLabel");
		    this.e1IndexLabel.Name = "e1IndexLabel";
		    // 
		    // ShearPlaneGroupBox
		    // 
		    this.ShearPlaneGroupBox.Controls.Add(this.ThreadedRadioButton);
		    this.ShearPlaneGroupBox.Controls.Add(this.UnthreadedRadioButton);
		    resources.ApplyResources(this.ShearPlaneGroupBox, "ShearPlaneGroupBox");
		    this.ShearPlaneGroupBox.Name = "ShearPlaneGroupBox";
		    this.ShearPlaneGroupBox.TabStop = false;
		    // 
		    // UnthreadedRadioButton
		    // 
		    resources.ApplyResources(this.UnthreadedRadioButton, "UnthreadedRadioButton");
		    this.UnthreadedRadioButton.Name = "UnthreadedRadioButton";
		    this.UnthreadedRadioButton.TabStop = true;
		    this.UnthreadedRadioButton.UseVisualStyleBackColor = true;
		    // 
		    // ThreadedRadioButton
		    // 
		    resources.ApplyResources(this.ThreadedRadioButton, "ThreadedRadioButton");
		    this.ThreadedRadioButton.Name = "ThreadedRadioButton";
		    this.ThreadedRadioButton.TabStop = true;
		    this.ThreadedRadioButton.UseVisualStyleBackColor = true;
		    // 
		    // UsrCtrlBolts
		    // 
		    resources.ApplyResources(this, "$this");
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.Controls.Add(this.TittleGroupBox);
		    this.Name = "UsrCtrlBolts";
		    this.VisibleChanged += new System.EventHandler(this.UsrCtrlBolts_VisibleChanged);
		    this.TittleGroupBox.ResumeLayout(false);
		    this.TittleGroupBox.PerformLayout();
		    this.ShearPlaneGroupBox.ResumeLayout(false);
		    this.ShearPlaneGroupBox.PerformLayout();
		    this.ResumeLayout(false);

		}
	}
}
