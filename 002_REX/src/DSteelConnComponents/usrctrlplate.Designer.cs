using System;
using System.Windows.Forms;
using System.Drawing;
using REX.Controls.Common;
using REX.Common.Robot.Tools;
using REX.Common;
using REX.DSteelConnBeamData;
using REX.Common.Engine.Controls;

namespace REX.DSteelConnComponents
{
    partial class UsrCtrlPlate
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox TittleGroupBox;
        private REX.Common.Engine.Controls.REXIndexLabel tpIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel lpIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel hpIndexLabel;
        private System.Windows.Forms.Label DistanceLabel;
        private REX.Controls.Forms.REXEditBox hpEditBox;
        private REX.Controls.Forms.REXEditBox lpEditBox;
        private REX.Controls.Forms.REXEditBox tpEditBox;
        private System.Windows.Forms.ComboBox MaterialComboBox;
        private System.Windows.Forms.Label MaterialLabel;
        private System.Windows.Forms.Label ThickLabel;
        private System.Windows.Forms.Label LengthLabel;
        private System.Windows.Forms.Label HeightLabel;
        private System.Windows.Forms.CheckBox OneSidedCheckBox;
        private REX.Controls.Forms.REXEditBox dEditBox;
        private System.Windows.Forms.CheckBox CentralCheckBox;
        private System.Windows.Forms.Label Conn2BeamLabel;
        private REX.Common.Engine.Controls.ComboBoxImage Conn2BeamComboBoxImage;
        private REXIndexLabel dpIndexLabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlPlate));
            this.TittleGroupBox = new System.Windows.Forms.GroupBox();
            this.dpIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.Conn2BeamComboBoxImage = new REX.Common.Engine.Controls.ComboBoxImage();
            this.Conn2BeamLabel = new System.Windows.Forms.Label();
            this.CentralCheckBox = new System.Windows.Forms.CheckBox();
            this.dEditBox = new REX.Controls.Forms.REXEditBox();
            this.DistanceLabel = new System.Windows.Forms.Label();
            this.tpEditBox = new REX.Controls.Forms.REXEditBox();
            this.lpEditBox = new REX.Controls.Forms.REXEditBox();
            this.MaterialComboBox = new System.Windows.Forms.ComboBox();
            this.MaterialLabel = new System.Windows.Forms.Label();
            this.ThickLabel = new System.Windows.Forms.Label();
            this.LengthLabel = new System.Windows.Forms.Label();
            this.HeightLabel = new System.Windows.Forms.Label();
            this.hpEditBox = new REX.Controls.Forms.REXEditBox();
            this.OneSidedCheckBox = new System.Windows.Forms.CheckBox();
            this.tpIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.lpIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.hpIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.TittleGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // TittleGroupBox
            // 
            this.TittleGroupBox.Controls.Add(this.dpIndexLabel);
            this.TittleGroupBox.Controls.Add(this.Conn2BeamComboBoxImage);
            this.TittleGroupBox.Controls.Add(this.Conn2BeamLabel);
            this.TittleGroupBox.Controls.Add(this.CentralCheckBox);
            this.TittleGroupBox.Controls.Add(this.dEditBox);
            this.TittleGroupBox.Controls.Add(this.DistanceLabel);
            this.TittleGroupBox.Controls.Add(this.tpEditBox);
            this.TittleGroupBox.Controls.Add(this.lpEditBox);
            this.TittleGroupBox.Controls.Add(this.MaterialComboBox);
            this.TittleGroupBox.Controls.Add(this.MaterialLabel);
            this.TittleGroupBox.Controls.Add(this.ThickLabel);
            this.TittleGroupBox.Controls.Add(this.LengthLabel);
            this.TittleGroupBox.Controls.Add(this.HeightLabel);
            this.TittleGroupBox.Controls.Add(this.hpEditBox);
            this.TittleGroupBox.Controls.Add(this.OneSidedCheckBox);
            this.TittleGroupBox.Controls.Add(this.tpIndexLabel);
            this.TittleGroupBox.Controls.Add(this.lpIndexLabel);
            this.TittleGroupBox.Controls.Add(this.hpIndexLabel);
            resources.ApplyResources(this.TittleGroupBox, "TittleGroupBox");
            this.TittleGroupBox.Name = "TittleGroupBox";
            this.TittleGroupBox.TabStop = false;
            // 
            // dpIndexLabel
            // 
            resources.ApplyResources(this.dpIndexLabel, "dpIndexLabel");
            this.dpIndexLabel.IndexCoeff = 0.9;
            this.dpIndexLabel.LeftAlign = false;
            this.dpIndexLabel.Name = "dpIndexLabel";
            // 
            // Conn2BeamComboBoxImage
            // 
            this.Conn2BeamComboBoxImage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.Conn2BeamComboBoxImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Conn2BeamComboBoxImage.FormattingEnabled = true;
            resources.ApplyResources(this.Conn2BeamComboBoxImage, "Conn2BeamComboBoxImage");
            this.Conn2BeamComboBoxImage.Name = "Conn2BeamComboBoxImage";
            this.Conn2BeamComboBoxImage.SelectedIndexChanged += new System.EventHandler(this.Conn2BeamComboBoxImage_SelectedIndexChanged);
            // 
            // Conn2BeamLabel
            // 
            resources.ApplyResources(this.Conn2BeamLabel, "Conn2BeamLabel");
            this.Conn2BeamLabel.Name = "Conn2BeamLabel";
            // 
            // CentralCheckBox
            // 
            resources.ApplyResources(this.CentralCheckBox, "CentralCheckBox");
            this.CentralCheckBox.Name = "CentralCheckBox";
            this.CentralCheckBox.UseVisualStyleBackColor = true;
            this.CentralCheckBox.CheckedChanged += new System.EventHandler(this.CentralCheckBox_CheckedChanged);
            // 
            // dEditBox
            // 
            this.dEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.dEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.dEditBox.Complex = false;
            this.dEditBox.ComplexSeparator = ",";
            this.dEditBox.ComplexSpaceSeparator = false;
            this.dEditBox.ComplexUnitOnEnd = false;
            this.dEditBox.CorrectValue = "";
            this.dEditBox.DataType = REX.Controls.Common.EControlType.Length;
            this.dEditBox.Epsilon = 0D;
            this.dEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.dEditBox, "dEditBox");
            this.dEditBox.MaxTokens = 0;
            this.dEditBox.MinTokens = 0;
            this.dEditBox.Name = "dEditBox";
            this.dEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ClearText;
            this.dEditBox.OriginalTextOnEnter = true;
            this.dEditBox.RangeMax = 0D;
            this.dEditBox.RangeMin = 0D;
            this.dEditBox.RememberCorrect = true;
            this.dEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Auto;
            this.dEditBox.RoundingIncrement = 1E-08;
            this.dEditBox.Separator = ".";
            // 
            // DistanceLabel
            // 
            resources.ApplyResources(this.DistanceLabel, "DistanceLabel");
            this.DistanceLabel.Name = "DistanceLabel";
            // 
            // tpEditBox
            // 
            this.tpEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.tpEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.tpEditBox.Complex = false;
            this.tpEditBox.ComplexSeparator = ",";
            this.tpEditBox.ComplexSpaceSeparator = false;
            this.tpEditBox.ComplexUnitOnEnd = false;
            this.tpEditBox.CorrectValue = "";
            this.tpEditBox.DataType = REX.Controls.Common.EControlType.Length;
            this.tpEditBox.Epsilon = 0D;
            this.tpEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.tpEditBox, "tpEditBox");
            this.tpEditBox.MaxTokens = 0;
            this.tpEditBox.MinTokens = 0;
            this.tpEditBox.Name = "tpEditBox";
            this.tpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ClearText;
            this.tpEditBox.OriginalTextOnEnter = true;
            this.tpEditBox.RangeMax = 0D;
            this.tpEditBox.RangeMin = 0D;
            this.tpEditBox.RememberCorrect = true;
            this.tpEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Auto;
            this.tpEditBox.RoundingIncrement = 1E-08;
            this.tpEditBox.Separator = ".";
            // 
            // lpEditBox
            // 
            this.lpEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.lpEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.lpEditBox.Complex = false;
            this.lpEditBox.ComplexSeparator = ",";
            this.lpEditBox.ComplexSpaceSeparator = false;
            this.lpEditBox.ComplexUnitOnEnd = false;
            this.lpEditBox.CorrectValue = "";
            this.lpEditBox.DataType = REX.Controls.Common.EControlType.Length;
            this.lpEditBox.Epsilon = 0D;
            this.lpEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.lpEditBox, "lpEditBox");
            this.lpEditBox.MaxTokens = 0;
            this.lpEditBox.MinTokens = 0;
            this.lpEditBox.Name = "lpEditBox";
            this.lpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ClearText;
            this.lpEditBox.OriginalTextOnEnter = true;
            this.lpEditBox.RangeMax = 0D;
            this.lpEditBox.RangeMin = 0D;
            this.lpEditBox.RememberCorrect = true;
            this.lpEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Auto;
            this.lpEditBox.RoundingIncrement = 1E-08;
            this.lpEditBox.Separator = ".";
            // 
            // MaterialComboBox
            // 
            this.MaterialComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.MaterialComboBox, "MaterialComboBox");
            this.MaterialComboBox.Name = "MaterialComboBox";
            // 
            // MaterialLabel
            // 
            resources.ApplyResources(this.MaterialLabel, "MaterialLabel");
            this.MaterialLabel.Name = "MaterialLabel";
            // 
            // ThickLabel
            // 
            resources.ApplyResources(this.ThickLabel, "ThickLabel");
            this.ThickLabel.Name = "ThickLabel";
            // 
            // LengthLabel
            // 
            resources.ApplyResources(this.LengthLabel, "LengthLabel");
            this.LengthLabel.Name = "LengthLabel";
            // 
            // HeightLabel
            // 
            resources.ApplyResources(this.HeightLabel, "HeightLabel");
            this.HeightLabel.Name = "HeightLabel";
            // 
            // hpEditBox
            // 
            this.hpEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.hpEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.hpEditBox.Complex = false;
            this.hpEditBox.ComplexSeparator = ",";
            this.hpEditBox.ComplexSpaceSeparator = false;
            this.hpEditBox.ComplexUnitOnEnd = false;
            this.hpEditBox.CorrectValue = "";
            this.hpEditBox.DataType = REX.Controls.Common.EControlType.Length;
            this.hpEditBox.Epsilon = 0D;
            this.hpEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.hpEditBox, "hpEditBox");
            this.hpEditBox.MaxTokens = 0;
            this.hpEditBox.MinTokens = 0;
            this.hpEditBox.Name = "hpEditBox";
            this.hpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ClearText;
            this.hpEditBox.OriginalTextOnEnter = true;
            this.hpEditBox.RangeMax = 0D;
            this.hpEditBox.RangeMin = 0D;
            this.hpEditBox.RememberCorrect = true;
            this.hpEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Auto;
            this.hpEditBox.RoundingIncrement = 1E-08;
            this.hpEditBox.Separator = ".";
            this.hpEditBox.Leave += new System.EventHandler(this.hpEditBox_Leave);
            // 
            // OneSidedCheckBox
            // 
            resources.ApplyResources(this.OneSidedCheckBox, "OneSidedCheckBox");
            this.OneSidedCheckBox.Name = "OneSidedCheckBox";
            this.OneSidedCheckBox.UseVisualStyleBackColor = true;
            this.OneSidedCheckBox.CheckedChanged += new System.EventHandler(this.OneSidedCheckBox_CheckedChanged);
            // 
            // tpIndexLabel
            // 
            this.tpIndexLabel.IndexCoeff = 0.9D;
            this.tpIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.tpIndexLabel, "tpIndexLabel");
            this.tpIndexLabel.Name = "tpIndexLabel";
            // 
            // lpIndexLabel
            // 
            this.lpIndexLabel.IndexCoeff = 0.9D;
            this.lpIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.lpIndexLabel, "lpIndexLabel");
            this.lpIndexLabel.Name = "lpIndexLabel";
            // 
            // hpIndexLabel
            // 
            this.hpIndexLabel.IndexCoeff = 0.9D;
            this.hpIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.hpIndexLabel, "hpIndexLabel");
            this.hpIndexLabel.Name = "hpIndexLabel";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TittleGroupBox);
            this.Name = "UsrCtrlPlate";
            this.VisibleChanged += new System.EventHandler(this.UsrCtrlPlate_VisibleChanged);
            this.TittleGroupBox.ResumeLayout(false);
            this.TittleGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }

    class BitmapManagerPlate
    {
        PictureBox m_Picture;
        Data m_Data;
        Data.PlateParams m_Plate;

        string[] m_Img;
        string[] m_ComboImg;

        System.Resources.ResourceManager m_ResourceManager;

        const int combos_size = 2;
        const int picture_size = 4;
        public BitmapManagerPlate(PictureBox m_Pict, string[] img, string[] combos, System.Resources.ResourceManager ResourceManager)
        {
            this.m_Picture = m_Pict;
            m_ResourceManager = ResourceManager;
            m_Img = img;
            m_ComboImg = combos;
        }
        public void Initialize(ref ComboBoxImage beam, Data data, Data.PlateParams plate)
        {
            m_Data = data;
            m_Plate = plate;
            beam.Items.Clear();
            beam.ImageList.ImageSize = new Size(55, 55);
            beam.ImageList.Images.Add((Bitmap)m_ResourceManager.GetObject(m_ComboImg[0]));
            beam.ImageList.Images.Add((Bitmap)m_ResourceManager.GetObject(m_ComboImg[1]));
            beam.Items.Add(new ImageComboItem(0));
            beam.Items.Add(new ImageComboItem(1));
        }

        public void ManageBitmaps()
        {
            if (m_Plate.oneSided && m_Plate.joint2beam == Data.FixType.bolted)
                m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[0]);
            if (m_Plate.oneSided && m_Plate.joint2beam == Data.FixType.welded)
                m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[1]);
            if (!m_Plate.oneSided && m_Plate.joint2beam == Data.FixType.bolted)
                m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[2]);
            if (!m_Plate.oneSided && m_Plate.joint2beam == Data.FixType.welded)
                m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[3]);
        }
    }
}
