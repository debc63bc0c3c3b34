/*
 * Keeps Data.Selection and the page's controls in step. SetParameters must run first, since every
 * other member reads m_Data or bMgr. SetLayout fills the seat combo, and SetDialog then loads the
 * controls. Each user change goes through a handler that writes the controls back with SetData and
 * asks bMgr to check and redraw. The shared handlerFlag marks changes made by code, so the events
 * those changes raise are ignored.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.DSteelConnBeamData;

namespace REX.DSteelConnB2C.Resources.Dialogs
{
	/// <summary>
	/// The beam-to-column joint's position (the beam on the column's web or flange) and components:
	/// angles or a plate, brackets (stiffeners) and seats, and the seat type (L or T) in an image
	/// combo. A change of position refreshes the page, which shows the beams control for web
	/// connections only. A choice that makes no joint type
	/// (BitmapManagerSelection.GetElemType throws) is taken back; the others are written to
	/// Data.Selection at once and the picture follows.
	/// </summary>
	internal class UsrCtrlComponentType : REXExtensionControl, RassExtensionDialInterface
	{
		/// <summary>
		/// Set only by SetParameters; while it is null, the handlers do nothing.
		/// </summary>
		private Data m_Data;
		private BitmapManagerSelection bMgr;
		/// <summary>
		/// True while code, not the user, is setting controls; every handler returns at once when
		/// it is set.
		/// </summary>
		private bool handlerFlag;

		internal GroupBox PositionGroupBox;
		internal RadioButton WebRadioButton;
		internal RadioButton FlangeRadioButton;
		internal GroupBox ComponentsGroupBox;
		internal CheckBox AngleCheckBox;
		internal CheckBox PlateCheckBox;
		internal CheckBox StiffenerCheckBox;
		internal CheckBox SeatsCheckBox;
		internal Label SeatTypeLabel;
		internal ComboBoxImage SeatTypeComboBoxImage;

		public UsrCtrlComponentType()
		{
			InitializeComponent();
		}

		public void SetParameters(REXExtension Ext, BitmapManagerSelection bMgr)
		{
			ThisExtension = Ext;
			this.bMgr = bMgr;
			m_Data = ((Extension)Ext).Data;
		}

		private void InitializeComponent()
		{
			PositionGroupBox = new GroupBox();
			WebRadioButton = new RadioButton();
			FlangeRadioButton = new RadioButton();
			ComponentsGroupBox = new GroupBox();
			AngleCheckBox = new CheckBox();
			PlateCheckBox = new CheckBox();
			StiffenerCheckBox = new CheckBox();
			SeatsCheckBox = new CheckBox();
			SeatTypeLabel = new Label();
			SeatTypeComboBoxImage = new ComboBoxImage();
			PositionGroupBox.SuspendLayout();
			ComponentsGroupBox.SuspendLayout();
			SuspendLayout();

			WebRadioButton.Name = "WebRadioButton";
			WebRadioButton.Text = "Column web";
			WebRadioButton.Location = new Point(10, 18);
			WebRadioButton.Size = new Size(110, 20);
			WebRadioButton.CheckedChanged += PositionRadioButton_CheckedChanged;

			FlangeRadioButton.Name = "FlangeRadioButton";
			FlangeRadioButton.Text = "Column flange";
			FlangeRadioButton.Location = new Point(130, 18);
			FlangeRadioButton.Size = new Size(110, 20);
			FlangeRadioButton.CheckedChanged += PositionRadioButton_CheckedChanged;

			PositionGroupBox.Name = "PositionGroupBox";
			PositionGroupBox.Text = "Beam position";
			PositionGroupBox.Location = new Point(3, 0);
			PositionGroupBox.Size = new Size(370, 46);
			PositionGroupBox.Controls.Add(WebRadioButton);
			PositionGroupBox.Controls.Add(FlangeRadioButton);

			CheckBox[] boxes = { AngleCheckBox, PlateCheckBox, StiffenerCheckBox, SeatsCheckBox };
			string[] texts = { "Angles", "Plate", "Brackets", "Seats" };
			for (int i = 0; i < boxes.Length; i++)
			{
				boxes[i].Name = texts[i] + "CheckBox";
				boxes[i].Text = texts[i];
				boxes[i].Location = new Point(10, 18 + 24 * i);
				boxes[i].Size = new Size(120, 20);
				boxes[i].CheckedChanged += ComponentCheckBox_CheckedChanged;
				ComponentsGroupBox.Controls.Add(boxes[i]);
			}

			SeatTypeLabel.Name = "SeatTypeLabel";
			SeatTypeLabel.Text = "Seat type";
			SeatTypeLabel.Location = new Point(150, 18);
			SeatTypeLabel.Size = new Size(100, 20);
			SeatTypeComboBoxImage.Name = "SeatTypeComboBoxImage";
			SeatTypeComboBoxImage.Location = new Point(150, 40);
			SeatTypeComboBoxImage.Size = new Size(120, 60);
			SeatTypeComboBoxImage.SelectedIndexChanged += SeatTypeComboBoxImage_SelectedIndexChanged;
			ComponentsGroupBox.Controls.Add(SeatTypeLabel);
			ComponentsGroupBox.Controls.Add(SeatTypeComboBoxImage);

			ComponentsGroupBox.Name = "ComponentsGroupBox";
			ComponentsGroupBox.Text = "Connecting elements";
			ComponentsGroupBox.Location = new Point(3, 50);
			ComponentsGroupBox.Size = new Size(370, 120);
			Controls.Add(PositionGroupBox);
			Controls.Add(ComponentsGroupBox);
			Name = "UsrCtrlComponentType";
			Size = new Size(380, 175);
			PositionGroupBox.ResumeLayout(false);
			ComponentsGroupBox.ResumeLayout(false);
			ResumeLayout(false);
		}

		public void SetLayout()
		{
			REXTools.UpdateUnitName(ThisExtension, this);
			bMgr.Initialize(ref SeatTypeComboBoxImage);
		}

		/// <summary>The position and check boxes from the selection; the seat-type combo shows only for the seated types.</summary>
		public void SetDialog()
		{
			// Raising the flag keeps the CheckedChanged handlers from writing back or checking the
			// selection while the boxes are loaded.
			handlerFlag = true;
			WebRadioButton.Checked = m_Data.Selection.beamType == Data.SelectionParams.BeamType.web;
			FlangeRadioButton.Checked = m_Data.Selection.beamType == Data.SelectionParams.BeamType.flange;
			AngleCheckBox.Checked = m_Data.Selection.angle;
			PlateCheckBox.Checked = m_Data.Selection.plate;
			StiffenerCheckBox.Checked = m_Data.Selection.stiff;
			SeatsCheckBox.Checked = m_Data.Selection.seat;
			handlerFlag = false;
			ShowCombo();
		}

		public void SetData()
		{
			// If neither button is checked, web is written.
			m_Data.Selection.beamType = FlangeRadioButton.Checked ? Data.SelectionParams.BeamType.flange : Data.SelectionParams.BeamType.web;
			m_Data.Selection.angle = AngleCheckBox.Checked;
			m_Data.Selection.plate = PlateCheckBox.Checked;
			m_Data.Selection.stiff = StiffenerCheckBox.Checked;
			m_Data.Selection.seat = SeatsCheckBox.Checked;
		}

		private void ShowCombo()
		{
			bool visible = bMgr.IsComboVisible();
			SeatTypeComboBoxImage.Visible = visible;
			SeatTypeLabel.Visible = visible;
		}

		/// <summary>
		/// Angles and a plate exclude each other, as brackets and seats do. A choice that leaves no
		/// joint type is taken back.
		/// </summary>
		private void ComponentCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (handlerFlag || m_Data == null)
				return;
			handlerFlag = true;
			CheckBox cb = (CheckBox)sender;
			// Only checking a box clears its partner; unchecking leaves the partner alone, so both
			// boxes of a pair may end up unchecked.
			if (cb.Checked)
			{
				if (cb == AngleCheckBox) PlateCheckBox.Checked = false;
				if (cb == PlateCheckBox) AngleCheckBox.Checked = false;
				if (cb == StiffenerCheckBox) SeatsCheckBox.Checked = false;
				if (cb == SeatsCheckBox) StiffenerCheckBox.Checked = false;
			}
			// Snapshot of the four flags taken before SetData, so a rejected choice can be rolled
			// back; beamType is not saved because this handler cannot change it.
			Data.SelectionParams old = new Data.SelectionParams();
			old.angle = m_Data.Selection.angle;
			old.plate = m_Data.Selection.plate;
			old.stiff = m_Data.Selection.stiff;
			old.seat = m_Data.Selection.seat;
			SetData();
			try
			{
				bMgr.GetElemType();
			}
			catch (Exception)
			{
				// Example: Plate is on and the user checks Angles, so Plate is cleared above; if
				// GetElemType throws, the data and the boxes go back to Plate on and Angles off.
				// handlerFlag is still true here, so no nested handler runs.
				m_Data.Selection.angle = old.angle;
				m_Data.Selection.plate = old.plate;
				m_Data.Selection.stiff = old.stiff;
				m_Data.Selection.seat = old.seat;
				AngleCheckBox.Checked = old.angle;
				PlateCheckBox.Checked = old.plate;
				StiffenerCheckBox.Checked = old.stiff;
				SeatsCheckBox.Checked = old.seat;
			}
			// Runs in both outcomes, so the picture and the combo match whichever selection
			// remains.
			bMgr.ManageBitmaps();
			ShowCombo();
			handlerFlag = false;
		}

		private void PositionRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			// A switch raises CheckedChanged on both buttons; only the button becoming checked
			// acts, so the page refreshes once.
			if (handlerFlag || m_Data == null || !((RadioButton)sender).Checked)
				return;
			SetData();
			((Extension)ThisExtension).ControlSelection.SetDialog();
		}

		private void SeatTypeComboBoxImage_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (handlerFlag || m_Data == null)
				return;
			// The flag is held during ElementsComboChanged, so any check-box or combo events it
			// causes are ignored.
			handlerFlag = true;
			bMgr.ElementsComboChanged();
			handlerFlag = false;
		}
	}
}
