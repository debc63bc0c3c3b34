/*
 * Edits the upper, lower and column-base plate settings through three UsrCtrlPlate children, two
 * check boxes and a preview picture. The overrides below tie it to the base class:
 * InitializeControl_Common binds each child to its plate type, the SetLayout variants enable or
 * hide the base-plate controls according to the design code, SetDialog_Common copies
 * ThisData.Plates into the controls, and SetData_Common copies them back. The check-box handlers
 * also write to ThisData.Plates at once, so the data can change before SetData_Common runs.
 * OnProperLayoutChange and SetProperPicture follow the stiffener settings in
 * ThisData.BaseStiffTypes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using REX.Common.Steel.Connections;
using REX.Common;
using REX.Controls.Forms;

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
    internal class UsrCtrlPlates : UserControlBaseClass
    {
        private System.ComponentModel.IContainer components = null;
        private REXPictureBox pictureBox;
        private System.Windows.Forms.GroupBox PlateGroupBox;
        private System.Windows.Forms.GroupBox DownGroupBox;
        private UsrCtrlPlate UsrCtrlUpPlate;
        private UsrCtrlPlate UsrCtrlDownPlate;
        private GroupBox columnBasePlateGroupBox;
        private UsrCtrlPlate UsrCtrlBasePlate;
        private CheckBox columnBasePlateCheckBox;
        private CheckBox CenterAnchorCheckBox;

        public UsrCtrlPlates(REXExtension Ext)
            : base(Ext)
        {
            // The designer-built child controls must exist before InitializeControl runs, because
            // the overrides below dereference them.
            InitializeComponent();
            
            InitializeControl();
        }

        protected override void InitializeControl_Common()
        {
            this.UsrCtrlUpPlate.Initialize(UsrCtrlPlate.Types.UpPlate, this.ThisMainExtension);
            this.UsrCtrlDownPlate.Initialize(UsrCtrlPlate.Types.DownPlate, this.ThisMainExtension);
            this.UsrCtrlBasePlate.Initialize(UsrCtrlPlate.Types.BasePlate, this.ThisMainExtension);
        }

        protected override void SetLayout_CodeIndependent()
        {
            this.UsrCtrlUpPlate.SetLayout();
            this.UsrCtrlDownPlate.SetLayout();
            // In code-independent mode the base-plate editor and its check box are enabled, and
            // CenterAnchorCheckBox visibility is left as it was.
            this.UsrCtrlBasePlate.Enabled = true;
            this.columnBasePlateCheckBox.Enabled = true;
            this.UsrCtrlBasePlate.SetLayout();
        }

        protected override void SetLayout_Robot()
        {
            this.UsrCtrlUpPlate.SetLayout();
            this.UsrCtrlDownPlate.SetLayout();
            JointCodeNumber jcn = ThisData.Global.code;
            // Only C_IWPZN and C_IWPZW allow a base plate, and the center-anchor option shows only
            // for a PINNED column base. Any other code disables the base-plate controls and hides
            // the anchor box.
            if (JointCodeNumber.C_IWPZN == jcn || JointCodeNumber.C_IWPZW == jcn)
            {
                this.UsrCtrlBasePlate.Enabled = true;
                this.columnBasePlateCheckBox.Enabled = true;
                this.CenterAnchorCheckBox.Visible = ThisData.Global.columnBaseType == Data.ColumnBaseType.PINNED;
            }
            else
            {
                this.UsrCtrlBasePlate.Enabled = false;
                this.columnBasePlateCheckBox.Enabled = false;
                this.CenterAnchorCheckBox.Visible = false;
            }
            this.UsrCtrlBasePlate.SetLayout();
        }

        protected override void SetDialog_Common()
        {
            this.UsrCtrlUpPlate.SetDialog();
            this.UsrCtrlDownPlate.SetDialog();
            this.UsrCtrlBasePlate.SetDialog();
            // Assigning Checked raises CheckedChanged when the value differs, so
            // columnBasePlateCheckBox_CheckedChanged also runs here and refreshes welds,
            // base-plate layout and picture.
            this.columnBasePlateCheckBox.Checked = ThisData.Plates.isBasePlate;
            this.CenterAnchorCheckBox.Checked = ThisData.Plates.isCenterAnchor;
        }

        protected override void SetData_Common()
        {
            this.UsrCtrlUpPlate.SetData();
            this.UsrCtrlDownPlate.SetData();
            this.UsrCtrlBasePlate.SetData();
            ThisData.Plates.isBasePlate = this.columnBasePlateCheckBox.Checked;
            this.ThisData.Plates.isCenterAnchor = this.CenterAnchorCheckBox.Checked;
        }

        /// <summary>
        /// Complex stiffeners always show the complex picture. Simple stiffeners with an upper
        /// plate pick a picture by isBasePlate. Trapezoid stiffeners with an upper plate ignore
        /// isBasePlate. Every other case falls through to the down-only pictures.
        /// </summary>
        public void SetProperPicture()
        {
            switch (ThisData.BaseStiffTypes.stiffType)
            {
                case Data.BaseStiffTypesParams.StiffTypes.simple:
                    if (ThisData.BaseStiffTypes.isUpperPlate == true)
                    {
                        if (ThisData.Plates.isBasePlate == true)
                        {
                            this.pictureBox.Image = Properties.Resources.BMP_Plates_with_simple_stiffs_base;
                        }
                        else
                        {
                            this.pictureBox.Image = Properties.Resources.BMP_Plates_with_simple_stiffs;
                        }
                        return;
                    }
                    break;
                case Data.BaseStiffTypesParams.StiffTypes.trapezoid:
                    if (ThisData.BaseStiffTypes.isUpperPlate == true)
                    {
                        this.pictureBox.Image = Properties.Resources.BMP_Plates_with_trapezoid_stiffs;
                        return;
                    }
                    break;
                case Data.BaseStiffTypesParams.StiffTypes.complex:
                    this.pictureBox.Image = Properties.Resources.BMP_Plates_complex;
                    return;
            }

            // Reached when there is no upper plate or the stiffener type matches no case. Example:
            // simple, isUpperPlate false, isBasePlate true gives BMP_Plates_down_only_base.
            if (ThisData.Plates.isBasePlate == true)
            {
                this.pictureBox.Image = Properties.Resources.BMP_Plates_down_only_base;
            }
            else
            {
                this.pictureBox.Image = Properties.Resources.BMP_Plates_down_only;
            }
        }

        /// <summary>
        /// The upper-plate editor can be enabled only for simple or trapezoid stiffeners that have
        /// an upper plate. The picture is refreshed afterwards so it matches the same settings.
        /// </summary>
        public void OnProperLayoutChange()
        {
            switch (ThisData.BaseStiffTypes.stiffType)
            {
                case Data.BaseStiffTypesParams.StiffTypes.simple:
                case Data.BaseStiffTypesParams.StiffTypes.trapezoid:
                    this.UsrCtrlUpPlate.Enabled = ThisData.BaseStiffTypes.isUpperPlate;
                    UsrCtrlUpPlate.ChangeLayout();
                    break;
                default:
                    this.UsrCtrlUpPlate.Enabled = false;
                    UsrCtrlUpPlate.ChangeLayout();
                    break;
            }
            SetProperPicture();
        }

        private void columnBasePlateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cbx = sender as CheckBox;
            // Events from a sender that is not a CheckBox are ignored.
            if (cbx == null)
            {
                return;
            }
            // The flag is stored before the refresh calls, because SetProperPicture reads
            // ThisData.Plates.isBasePlate.
            ThisData.Plates.isBasePlate = cbx.Checked;
            this.ThisMainExtension.CtrlWelds.SetEnabledWeldsCtrls();
            UsrCtrlBasePlate.ChangeLayout();
            SetProperPicture();
        }

        private void CenterAnchorCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cbx = sender as CheckBox;
            if (cbx == null)
            {
                return;
            }
            // Only the data flag changes here; no layout or picture depends on it in this control.
            ThisData.Plates.isCenterAnchor = cbx.Checked;
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so the null check keeps Dispose from
            // dereferencing it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlPlates));
            this.pictureBox = new REX.Controls.Forms.REXPictureBox();
            this.PlateGroupBox = new System.Windows.Forms.GroupBox();
            this.UsrCtrlUpPlate = new REX.DSteelConnColumnB.Resources.Dialogs.UsrCtrlPlate();
            this.DownGroupBox = new System.Windows.Forms.GroupBox();
            this.CenterAnchorCheckBox = new System.Windows.Forms.CheckBox();
            this.UsrCtrlDownPlate = new REX.DSteelConnColumnB.Resources.Dialogs.UsrCtrlPlate();
            this.columnBasePlateGroupBox = new System.Windows.Forms.GroupBox();
            this.columnBasePlateCheckBox = new System.Windows.Forms.CheckBox();
            this.UsrCtrlBasePlate = new REX.DSteelConnColumnB.Resources.Dialogs.UsrCtrlPlate();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.PlateGroupBox.SuspendLayout();
            this.DownGroupBox.SuspendLayout();
            this.columnBasePlateGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // PlateGroupBox
            // 
            this.PlateGroupBox.Controls.Add(this.UsrCtrlUpPlate);
            resources.ApplyResources(this.PlateGroupBox, "PlateGroupBox");
            this.PlateGroupBox.Name = "PlateGroupBox";
            this.PlateGroupBox.TabStop = false;
            // 
            // UsrCtrlUpPlate
            // 
            resources.ApplyResources(this.UsrCtrlUpPlate, "UsrCtrlUpPlate");
            this.UsrCtrlUpPlate.Name = "UsrCtrlUpPlate";
            this.UsrCtrlUpPlate.ThisExtension = null;
            // 
            // DownGroupBox
            // 
            this.DownGroupBox.Controls.Add(this.CenterAnchorCheckBox);
            this.DownGroupBox.Controls.Add(this.UsrCtrlDownPlate);
            resources.ApplyResources(this.DownGroupBox, "DownGroupBox");
            this.DownGroupBox.Name = "DownGroupBox";
            this.DownGroupBox.TabStop = false;
            // 
            // CenterAnchorCheckBox
            // 
            resources.ApplyResources(this.CenterAnchorCheckBox, "CenterAnchorCheckBox");
            this.CenterAnchorCheckBox.Name = "CenterAnchorCheckBox";
            this.CenterAnchorCheckBox.UseVisualStyleBackColor = true;
            this.CenterAnchorCheckBox.CheckedChanged += new System.EventHandler(this.CenterAnchorCheckBox_CheckedChanged);
            // 
            // UsrCtrlDownPlate
            // 
            resources.ApplyResources(this.UsrCtrlDownPlate, "UsrCtrlDownPlate");
            this.UsrCtrlDownPlate.Name = "UsrCtrlDownPlate";
            this.UsrCtrlDownPlate.ThisExtension = null;
            // 
            // columnBasePlateGroupBox
            // 
            this.columnBasePlateGroupBox.Controls.Add(this.columnBasePlateCheckBox);
            this.columnBasePlateGroupBox.Controls.Add(this.UsrCtrlBasePlate);
            resources.ApplyResources(this.columnBasePlateGroupBox, "columnBasePlateGroupBox");
            this.columnBasePlateGroupBox.Name = "columnBasePlateGroupBox";
            this.columnBasePlateGroupBox.TabStop = false;
            // 
            // columnBasePlateCheckBox
            // 
            resources.ApplyResources(this.columnBasePlateCheckBox, "columnBasePlateCheckBox");
            this.columnBasePlateCheckBox.Name = "columnBasePlateCheckBox";
            this.columnBasePlateCheckBox.UseVisualStyleBackColor = true;
            this.columnBasePlateCheckBox.CheckedChanged += new System.EventHandler(this.columnBasePlateCheckBox_CheckedChanged);
            // 
            // UsrCtrlBasePlate
            // 
            resources.ApplyResources(this.UsrCtrlBasePlate, "UsrCtrlBasePlate");
            this.UsrCtrlBasePlate.Name = "UsrCtrlBasePlate";
            this.UsrCtrlBasePlate.ThisExtension = null;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.columnBasePlateGroupBox);
            this.Controls.Add(this.DownGroupBox);
            this.Controls.Add(this.PlateGroupBox);
            this.Controls.Add(this.pictureBox);
            this.Name = "UsrCtrlPlates";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.PlateGroupBox.ResumeLayout(false);
            this.DownGroupBox.ResumeLayout(false);
            this.DownGroupBox.PerformLayout();
            this.columnBasePlateGroupBox.ResumeLayout(false);
            this.columnBasePlateGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
