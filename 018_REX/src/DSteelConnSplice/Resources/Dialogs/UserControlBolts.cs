/*
 * Edits the parameters of one bolt group in a steel splice connection: diameter, class, shear
 * portion, connection category, the mi and ks coefficients, the rows and columns, and the edge
 * distances and spacings. boltsSetType picks which entry of the extension's data.Bolts the control
 * reads and writes. It also picks which layout and enabling rules apply. SetLayout_Common fills
 * the combo lists and InitializeControl_Common registers the edit boxes with the DFM unit manager.
 * SetDialog_Common then copies the stored group into the controls, and SetData_Common copies the
 * controls back. User edits raise ParamsChanged, and with centering on, edits to rows, columns or
 * spacings also recompute e1 and e2 through OnCenter.
 */
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Robot.Tools;

using REX.Common.Steel.Connections;
using REX.Controls.Forms;
using REX.DSteelConnSplice.Resources.Strings;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static REX.DSteelConnSplice.Data;

namespace REX.DSteelConnSplice.Resources.Dialogs
{
	/// <summary>
	/// One instance serves one bolt group at a time, keyed by boltsSetType; the host reads values
	/// back only when it calls SetData_Common.
	/// </summary>
	internal class UserControlBolts : REXExtensionControl
	{
		#region Events
		public delegate void EventHandlerParamsChanged();
		/// <summary>
		/// Raised by the handlers below after a user edit; it carries no data, so subscribers must
		/// pull values with SetData_Common.
		/// </summary>
		public event EventHandlerParamsChanged ParamsChanged;
		#endregion Events

		#region Fields
		/// <summary>
		/// True while SetDialog_Common or SetLayout_Common fill the controls. Only
		/// centerCheckBox_CheckedChanged checks it, so setting Checked from code then neither
		/// recenters nor raises ParamsChanged. Combo selection changes made from code still raise
		/// ParamsChanged.
		/// </summary>
		private bool onSetFlag;

		// types available for connection category for bolts
		private string[] availableConnectionCategories = {"A", "B", "C"};

		/// <summary>
		/// Order matters: index 0 maps to Unthreaded and index 1 to Threaded in SetData_Common,
		/// SetDialog_Common and SetTheSameBoltsShearPlane.
		/// </summary>
		private string[] availableShearPortions =
		{
			Texts.ControlBolts_ShearPlane_Unthreaded,
			Texts.ControlBolts_ShearPlane_Threaded
		};

		/// <summary>
		/// Cast to int to index data.Bolts; it also decides which of the left/right, web/flange
		/// rules apply in the switches below.
		/// </summary>
		private Data.BoltsParams.BoltsSetType boltsSetType;

		#endregion Fields

		#region Handler EventsControl

		private void diameterComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (ParamsChanged != null)
				ParamsChanged();
		}

		private void classComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (ParamsChanged != null)
				ParamsChanged();
		}

		private void shearPortionComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (ParamsChanged != null)
				ParamsChanged();
		}

		private void connectionCategoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox comboBox = sender as ComboBox;
			if (comboBox != null)
			{
				// Category A disables the mi and ks fields; B and C enable them. EnableControls
				// applies the same rule from the stored category.
				bool enable = comboBox.Text != "A";

				ksLabel.Enabled = enable;
				ksEditBox.Enabled = enable;
				miLabel.Enabled = enable;
				miEditBox.Enabled = enable;
			}
			if (ParamsChanged != null)
				ParamsChanged();
		}

		private void miEditBox_LostFocus(object sender, EventArgs e)
		{
			if (ParamsChanged != null)
				ParamsChanged();
		}

		private void ksEditBox_LostFocus(object sender, EventArgs e)
		{
			if (ParamsChanged != null)
				ParamsChanged();
		}

		private void e1EditBox_LostFocus(object sender, EventArgs e)
		{
			if (ParamsChanged != null)
				ParamsChanged();
		}

		private void e2EditBox_LostFocus(object sender, EventArgs e)
		{
			if (ParamsChanged != null)
				ParamsChanged();
		}

		private void centerCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Skipped during programmatic fills so loading data does not overwrite the stored
			// e1/e2 with centered values.
			if (onSetFlag)
				return;

			// While centered, e1 and e2 are computed by OnCenter, so the user cannot type them;
			// unchecking only re-enables them and keeps the last computed values.
			e1EditBox.Enabled = !centerCheckBox.Checked;
			e2EditBox.Enabled = !centerCheckBox.Checked;

			OnCenter();

			if (ParamsChanged != null)
				ParamsChanged();
		}

		/// <summary>
		/// Row changes are handled in rowsEditBox_Validated, which runs once the typed value has
		/// passed validation.
		/// </summary>
		private void rowsEditBox_LostFocus(object sender, EventArgs e)
		{
		}

		private void colsEditBox_LostFocus(object sender, EventArgs e)
		{
		}

		private void p1EditBox_LostFocus(object sender, EventArgs e)
		{
			// A new vertical spacing changes the centered edge distance, so e1/e2 are recomputed
			// before listeners are notified.
			OnCenter();

			if (ParamsChanged != null)
				ParamsChanged();
		}

		private void p2EditBox_LostFocus(object sender, EventArgs e)
		{
			OnCenter();

			if (ParamsChanged != null)
				ParamsChanged();
		}

		/// <summary>
		/// Recenters, then enables p1 only when there is more than one row, since a single row has
		/// no spacing. Example: rows = 1 disables p1, rows = 2 enables it. The int cast truncates
		/// the stored value.
		/// </summary>
		private void rowsEditBox_Validated(object sender, EventArgs e)
		{
			OnCenter();

			int rows = (int)ThisExtension.DFM.GetDataBase(rowsEditBox);

			switch (boltsSetType)
			{
				case BoltsParams.BoltsSetType.BoltsWebLeft:
				case BoltsParams.BoltsSetType.BoltsWebRight:
				case BoltsParams.BoltsSetType.BoltsUpperFlangeLeft:
				case BoltsParams.BoltsSetType.BoltsUpperFlangeRight:
				case BoltsParams.BoltsSetType.BoltsLowerFlangeLeft:
				case BoltsParams.BoltsSetType.BoltsLowerFlangeRight:
					p1EditBox.Enabled = rows > 1;
					break;
			}

			if (ParamsChanged != null)
				ParamsChanged();
		}

		private void colsEditBox_Validated(object sender, EventArgs e)
		{
			OnCenter();

			int cols = (int)ThisExtension.DFM.GetDataBase(colsEditBox);

			// Only web groups tie p2 to the column count here; flange groups leave p2's enabled
			// state unchanged.
			switch (boltsSetType)
			{
				case BoltsParams.BoltsSetType.BoltsWebLeft:
				case BoltsParams.BoltsSetType.BoltsWebRight:
					p2EditBox.Enabled = cols > 1;
					break;
			}

			if (ParamsChanged != null)
				ParamsChanged();
		}
		#endregion Handler EventsControl

		#region Ctor
		public UserControlBolts()
		{
			InitializeComponent();
		}

		public UserControlBolts(REXExtension Ext) : base(Ext)
		{
			InitializeComponent();
		}
		#endregion Ctor

		#region Public methods

		/// <summary>
		/// Must run before values pass through DFM. Edit boxes get their unit kinds, and rows and
		/// columns are limited to 1..100. mi, ks, p1 and p2 get a 1e-12 minimum, which keeps them
		/// above zero. e1 and e2 get no minimum.
		/// </summary>
		public void InitializeControl_Common(BoltsParams.BoltsSetType boltsSetType)
		{
			this.boltsSetType = boltsSetType;

			var dfm = ThisExtension.DFM;
			var length = EUnitType.UT_Length;

			dfm.AddUnitObject(miEditBox, EUnitType.UT_Coefficient, 1);
			dfm.AddUnitObject(ksEditBox, EUnitType.UT_Coefficient, 1);
			dfm.AddUnitObject(rowsEditBox, EUnitType.UT_Number, 1);
			dfm.AddUnitObject(colsEditBox, EUnitType.UT_Number, 1);

			dfm.AddUnitObject(e1EditBox, length, 1);
			dfm.AddUnitObject(p1EditBox, length, 1);
			dfm.AddUnitObject(e2EditBox, length, 1);
			dfm.AddUnitObject(p2EditBox, length, 1);

			dfm.SetBaseMinValue(miEditBox, true, 1e-12);
			dfm.SetBaseMinValue(ksEditBox, true, 1e-12);
			dfm.SetBaseMinValue(rowsEditBox, true, 1);
			dfm.SetBaseMaxValue(rowsEditBox, true, 100);
			dfm.SetBaseMinValue(colsEditBox, true, 1);
			dfm.SetBaseMaxValue(colsEditBox, true, 100);
			dfm.SetBaseMinValue(p1EditBox, true, 1e-12);
			dfm.SetBaseMinValue(p2EditBox, true, 1e-12);

			AdjustControl(boltsSetType);
		}

		/// <summary>
		/// Temporarily points the control at another group so the current fields are written into
		/// that group's entry, then restores the previous group.
		/// </summary>
		public void SetData_Common(BoltsParams.BoltsSetType boltsSetType)
		{
			BoltsParams.BoltsSetType tmpBoltsSetType = this.boltsSetType;
			this.boltsSetType = boltsSetType;

			SetData_Common();

			this.boltsSetType = tmpBoltsSetType;
		}

		/// <summary>
		/// Same temporary swap as above, but loads the other group's stored values into the fields.
		/// </summary>
		public void SetDialog_Common(BoltsParams.BoltsSetType boltsSetType)
		{
			BoltsParams.BoltsSetType tmpBoltsSetType = this.boltsSetType;
			this.boltsSetType = boltsSetType;

			SetDialog_Common();

			this.boltsSetType = tmpBoltsSetType;
		}

		public void SetData_Common()
		{
			var dfm = ThisExtension.DFM;
			var data = ((Extension)ThisExtension).ThisData;
			// Writes straight into the shared data object; nothing is buffered, so values become
			// visible to other code immediately.
			var bolts = data.Bolts[(int)boltsSetType];

			bolts.center = centerCheckBox.Checked;
			bolts.mi = dfm.GetDataBase(miEditBox);
			bolts.ks = dfm.GetDataBase(ksEditBox);
			// Rows and columns are truncated to int when stored.
			bolts.rows = (int)dfm.GetDataBase(rowsEditBox);
			bolts.cols = (int)dfm.GetDataBase(colsEditBox);
			bolts.height1 = dfm.GetDataBase(e1EditBox);
			bolts.spacingV = dfm.GetDataBase(p1EditBox);
			bolts.width1 = dfm.GetDataBase(e2EditBox);
			bolts.spacingH = dfm.GetDataBase(p2EditBox);

			bolts.diam_idx = diameterComboBox.SelectedIndex;
			// The numeric diameter comes from bolts.diams by combo index; when nothing is selected
			// (index -1) or the index is past the list, the previous diameter is kept while the
			// text is still stored.
			if (bolts.diam_idx >= 0 && bolts.diam_idx < bolts.diams.Count)
			{
				bolts.diameter = bolts.diams[bolts.diam_idx];
			}
			bolts.diam_selected = diameterComboBox.Text;

			// With no class selected, cls_idx keeps its previous value.
			if (classComboBox.SelectedIndex >= 0)
				bolts.cls_idx = classComboBox.SelectedIndex;
			bolts.cls_selected = classComboBox.Text;

			// Any text other than the unthreaded entry, including an empty selection, is stored as
			// Threaded.
			if (shearPortionComboBox.Text == availableShearPortions[0])
			{
				bolts.shearPortion = BoltsParams.ShearPortionType.Unthreaded;
			}
			else
			{
				bolts.shearPortion = BoltsParams.ShearPortionType.Threaded;
			}

			// Text other than A, B or C leaves the stored category unchanged.
			switch (connectionCategoryComboBox.Text)
			{
				case "A":
					bolts.category = 'A';
					break;

				case "B":
					bolts.category = 'B';
					break;

				case "C":
					bolts.category = 'C';
					break;
			}
		}

		public void SetDialog_Common()
		{
			onSetFlag = true;

			var data = ((Extension)ThisExtension).ThisData;

			centerCheckBox.Checked = data.Bolts[(int)boltsSetType].center;

			// Web groups follow the geometry. When it is symmetrical, centering is forced on and
			// the box is locked; otherwise the stored flag stays and the box is editable. All
			// other groups always have centering cleared.
			switch (boltsSetType)
			{
				case BoltsParams.BoltsSetType.BoltsWebRight:
				case BoltsParams.BoltsSetType.BoltsWebLeft:
					if (((Extension)ThisExtension).ControlGeom.Symmetrical())
					{
						if (!centerCheckBox.Checked)
							centerCheckBox.Checked = true;
						centerCheckBox.Enabled = !((Extension)ThisExtension).ControlGeom.Symmetrical();
					}
					else
					{
						centerCheckBox.Enabled = !((Extension)ThisExtension).ControlGeom.Symmetrical();
					}
					break;

				default:
					centerCheckBox.Checked = false;
					break;
			}

			// Flange groups have the check box hidden by AdjustControl, so their e1/e2 enabled
			// state is not touched here.
			if (centerCheckBox.Visible)
			{
				e1EditBox.Enabled = !centerCheckBox.Checked;
				e2EditBox.Enabled = !centerCheckBox.Checked;
			}

			var dfm = ThisExtension.DFM;
			dfm.SetDataBase(miEditBox, data.Bolts[(int)boltsSetType].mi);
			dfm.SetDataBase(ksEditBox, data.Bolts[(int)boltsSetType].ks);
			dfm.SetDataBase(rowsEditBox, data.Bolts[(int)boltsSetType].rows);
			dfm.SetDataBase(colsEditBox, data.Bolts[(int)boltsSetType].cols);
			dfm.SetDataBase(e1EditBox, data.Bolts[(int)boltsSetType].height1);
			dfm.SetDataBase(p1EditBox, data.Bolts[(int)boltsSetType].spacingV);
			dfm.SetDataBase(e2EditBox, data.Bolts[(int)boltsSetType].width1);
			dfm.SetDataBase(p2EditBox, data.Bolts[(int)boltsSetType].spacingH);

			var bolts = data.Bolts[(int)boltsSetType];
			int i = -1;
			string txt = "";
			// Picks the stored class name by cls_idx, falling back to the first name when the
			// index is out of range. If the name is not among the combo items, the current
			// selection stays.
			if (bolts.cls_idx >= 0 && bolts.cls_idx < bolts.cls.Length)
			{
				txt = bolts.cls[bolts.cls_idx];
			}
			else if (bolts.cls.Length > 0)
			{
				txt = bolts.cls[0];
			}

			i = classComboBox.Items.IndexOf(txt);
			if (i > -1)
			{
				classComboBox.SelectedIndex = i;
				classComboBox.Tag = i;
			}

			txt = "";
			// Display names come from bolts.diam, while SetData_Common takes the numeric diameter
			// from bolts.diams at the same index.
			if (bolts.diam_idx >= 0 && bolts.diam_idx < bolts.diam.Length)
			{
				txt = bolts.diam[bolts.diam_idx];
			}
			else if (bolts.diam.Length > 0)
			{
				txt = bolts.diam[0];
			}

			i = diameterComboBox.Items.IndexOf(txt);
			if (i > -1)
			{
				diameterComboBox.SelectedIndex = i;
				diameterComboBox.Tag = i;
			}

			// Maps the enum back to the display text by the same 0/1 order used when storing.
			txt = availableShearPortions[bolts.shearPortion == BoltsParams.ShearPortionType.Unthreaded ? 0 : 1];
			i = shearPortionComboBox.Items.IndexOf(txt);
			if (i > -1)
			{
				shearPortionComboBox.SelectedIndex = i;
				shearPortionComboBox.Tag = i;
			}

			// Any category other than B or C, including an unset char, is shown as A.
			switch (bolts.category)
			{
				case 'A':
					txt = availableConnectionCategories[0];
					break;
				case 'B':
					txt = availableConnectionCategories[1];
					break;
				case 'C':
					txt = availableConnectionCategories[2];
					break;
				default:
					txt = availableConnectionCategories[0];
					break;
			}

			i = connectionCategoryComboBox.Items.IndexOf(txt);
			if (i > -1)
			{
				connectionCategoryComboBox.SelectedIndex = i;
				connectionCategoryComboBox.Tag = i;
			}

			// Reapplies the group title, center check box visibility and distance labels for the
			// current group and code.
			AdjustControl(boltsSetType);

			onSetFlag = false;
		}

		/// <summary>
		/// Fills the four combo lists and selects their first entries. The class and diameter lists
		/// are filled only when the group's array is non-null and non-empty and its first element
		/// is non-null. AddRange appends, so entries already in a list stay.
		/// </summary>
		public void SetLayout_Common()
		{
			onSetFlag = true;

			REXTools.UpdateUnitName(ThisExtension, this);

			var bolts = ((Extension)ThisExtension).ThisData.Bolts[(int)boltsSetType];

			if (bolts.cls != null && bolts.cls.Length > 0 && bolts.cls[0] != null)
				classComboBox.Items.AddRange(bolts.cls);
			if (classComboBox.Items.Count > 0)
				classComboBox.SelectedIndex = 0;

			if (bolts.diam != null && bolts.diam.Length > 0 && bolts.diam[0] != null)
				diameterComboBox.Items.AddRange(bolts.diam);
			if (diameterComboBox.Items.Count > 0)
				diameterComboBox.SelectedIndex = 0;

			connectionCategoryComboBox.Items.AddRange(availableConnectionCategories);
			if (connectionCategoryComboBox.Items.Count > 0)
				connectionCategoryComboBox.SelectedIndex = 0;

			shearPortionComboBox.Items.AddRange(availableShearPortions);
			if (shearPortionComboBox.Items.Count > 0)
				shearPortionComboBox.SelectedIndex = 0;

			onSetFlag = false;
		}

		/// <summary>
		/// Web groups only. Checking the box raises CheckedChanged, which recenters and notifies
		/// when onSetFlag is false. The box stays editable only for non-symmetrical geometry.
		/// </summary>
		public void Center()
		{
			switch (boltsSetType)
			{
				case BoltsParams.BoltsSetType.BoltsWebRight:
				case BoltsParams.BoltsSetType.BoltsWebLeft:
					if (centerCheckBox.Checked == false)
						centerCheckBox.Checked = true;
					centerCheckBox.Enabled = !((Extension)ThisExtension).ControlGeom.Symmetrical();
					break;
			}
		}

		/// <summary>
		/// sym comes from the geometry but is forced false for every right-side group, so only
		/// left-side groups are locked under symmetry. theSameBolts also locks the type fields and
		/// the mi and ks boxes.
		/// </summary>
		public void EnableControls(bool enable, bool theSameBolts)
		{
			var data = ((Extension)ThisExtension).ThisData;

			bool sym = ((Extension)ThisExtension).ControlGeom.Symmetrical();

			switch (boltsSetType)
			{
				case BoltsParams.BoltsSetType.BoltsWebRight:
					sym = false;
					break;
				case BoltsParams.BoltsSetType.BoltsUpperFlangeRight:
					sym = false;
					break;
				case BoltsParams.BoltsSetType.BoltsLowerFlangeRight:
					sym = false;
					break;
			}

			sideGroup.Enabled = enable;
			ControlEnable.Enable(diameterComboBox, enable, false);
			diameterComboBox.Enabled = enable && !sym && !theSameBolts;
			ControlEnable.Enable(classComboBox, enable, false);
			classComboBox.Enabled = enable && !sym && !theSameBolts;
			ControlEnable.Enable(shearPortionComboBox, enable, false);
			shearPortionComboBox.Enabled = enable && !sym && !theSameBolts;
			ControlEnable.Enable(connectionCategoryComboBox, enable, false);
			connectionCategoryComboBox.Enabled = enable && !sym && !theSameBolts;

			// The stored category is used rather than the combo text, so call SetData_Common first
			// if the combo was just changed.
			char connectionCategory = data.Bolts[(int)boltsSetType].category;

			miLabel.Enabled = enable & !(connectionCategory == 'A');
			miEditBox.Enabled = enable && !sym && !theSameBolts && !(connectionCategory == 'A');
			// DontChange keeps the shown value when the box is disabled only by symmetry or shared
			// bolts; a fully disabled control clears it.
			miEditBox.OnDisableAction = enable && (sym || theSameBolts) ? REX.Controls.Common.EOnDisable.DontChange : REX.Controls.Common.EOnDisable.Clear;

			ksLabel.Enabled = enable && !(connectionCategory == 'A');
			ksEditBox.Enabled = enable && !sym && !theSameBolts && !(connectionCategory == 'A');
			ksEditBox.OnDisableAction = enable && (sym || theSameBolts) ? REX.Controls.Common.EOnDisable.DontChange : REX.Controls.Common.EOnDisable.Clear;

			centerCheckBox.Enabled = enable && !((Extension)ThisExtension).ControlGeom.Symmetrical();
			rowsLabel.Enabled = enable;
			rowsEditBox.Enabled = enable && !sym;
			rowsEditBox.OnDisableAction = enable && sym ? REX.Controls.Common.EOnDisable.DontChange : REX.Controls.Common.EOnDisable.Clear;
			colsLabel.Enabled = enable;
			colsEditBox.Enabled = enable && !sym;
			colsEditBox.OnDisableAction = enable && sym ? REX.Controls.Common.EOnDisable.DontChange : REX.Controls.Common.EOnDisable.Clear;

			var dfm = ThisExtension.DFM;

			double rows = (int)dfm.GetDataBase(rowsEditBox);
			double cols = (int)dfm.GetDataBase(colsEditBox);

			// Equals enable && !centerCheckBox.Checked: e1/e2 are editable only when the control
			// is enabled and not centered.
			bool flag = enable ? !centerCheckBox.Checked : enable;
			e1Label.Enabled = flag;
			e1EditBox.Enabled = flag && !sym;
			e1EditBox.OnDisableAction = enable ? REX.Controls.Common.EOnDisable.DontChange : REX.Controls.Common.EOnDisable.Clear;
			// Example: enable true, symmetrical geometry, BoltsWebLeft, rows 3. The label is
			// enabled, the box is disabled with DontChange. BoltsWebRight with the same input gets
			// an editable p1.
			p1Label.Enabled = enable && rows > 1;
			p1EditBox.Enabled = enable && !sym && rows > 1;
			p1EditBox.OnDisableAction = enable && sym && rows > 1 ? REX.Controls.Common.EOnDisable.DontChange : REX.Controls.Common.EOnDisable.Clear;

			e2Label.Enabled = flag;
			e2EditBox.Enabled = flag && !sym;
			e2EditBox.OnDisableAction = enable ? REX.Controls.Common.EOnDisable.DontChange : REX.Controls.Common.EOnDisable.Clear;
			p2Label.Enabled = enable && cols > 1;
			p2EditBox.Enabled = enable && !sym && cols > 1;
			p2EditBox.OnDisableAction = enable && sym && cols > 1 ? REX.Controls.Common.EOnDisable.DontChange : REX.Controls.Common.EOnDisable.Clear;
		}

		public void SetTheSameBoltsDiameter(string boltsDiameter)
		{
			// Selects the matching entry only if it exists; otherwise the selection is left as is.
			// Changing the selection raises ParamsChanged through the combo's handler.
			int i = diameterComboBox.Items.IndexOf(boltsDiameter);
			if (i > -1)
			{
				diameterComboBox.SelectedIndex = i;
				diameterComboBox.Tag = i;
			}
		}

		public void SetTheSameBoltsClass(string boltsClass)
		{
			int i = classComboBox.Items.IndexOf(boltsClass);
			if (i > -1)
			{
				classComboBox.SelectedIndex = i;
				classComboBox.Tag = i;
			}
		}

		public void SetTheSameBoltsShearPlane(BoltsParams.ShearPortionType boltsShearPlane)
		{
			// Converts the enum to its display text by the shared 0/1 order before looking it up.
			int i = shearPortionComboBox.Items.IndexOf(availableShearPortions[boltsShearPlane == BoltsParams.ShearPortionType.Unthreaded ? 0 : 1]);
			if (i > -1)
			{
				shearPortionComboBox.SelectedIndex = i;
				shearPortionComboBox.Tag = i;
			}
		}

		public void SetTheSameBoltsConnectionCategory(char boltsConnectionCategory)
		{
			// Looks the category up by its one-character text, matching the A/B/C combo items.
			int i = connectionCategoryComboBox.Items.IndexOf(boltsConnectionCategory.ToString());
			if (i > -1)
			{
				connectionCategoryComboBox.SelectedIndex = i;
				connectionCategoryComboBox.Tag = i;
			}
		}

		public void SetTheSameBoltsMiFactor(double boltsMi)
		{
			// The value is in base units; DFM converts it for display.
			ThisExtension.DFM.SetDataBase(miEditBox, boltsMi);
		}

		public void SetTheSameBoltsKsFactor(double boltsKs)
		{
			ThisExtension.DFM.SetDataBase(ksEditBox, boltsKs);
		}

		/// <summary>
		/// Relabels the distance fields for the chosen code; unlike AdjustControl it also relabels
		/// ks.
		/// </summary>
		public void SetCodeNumber(JointCodeNumber codeNumber)
		{
			switch (codeNumber)
			{
				case JointCodeNumber.BoltedRigidConnections2010:
					ksLabel.Text = "@a{s} =";

					e1Label.Text = "a{1} =";
					e2Label.Text = "a{2} =";
					p2Label.Text = "a{3} =";
					p1Label.Text = "a =";
					break;
				default:
					ksLabel.Text = "k{s} =";

					e1Label.Text = "e{1} =";
					e2Label.Text = "e{2} =";
					p2Label.Text = "p{2} =";
					p1Label.Text = "p{1} =";
					break;
			}
		}

		public void SetDistances()
		{
			// Has no effect unless centering is checked.
			OnCenter();
		}
		#endregion Public methods

		#region Private methods

		/// <summary>
		/// Side titles: left groups show the left side for beam2beam and the upper side otherwise;
		/// right groups show the right or lower side. Flange groups hide the center check box.
		/// </summary>
		private void AdjustControl(BoltsParams.BoltsSetType boltsSetType)
		{
			var data = ((Extension)ThisExtension).ThisData;

			switch (boltsSetType)
			{
				case BoltsParams.BoltsSetType.BoltsWebLeft:
					if (data.General.subType == GeneralParams.SubType.beam2beam)
					{
						sideGroup.Text = Texts.GeometryLeftSide;
					}
					else
					{
						sideGroup.Text = Texts.GeometryUpperSide;
					}
					break;

				case BoltsParams.BoltsSetType.BoltsWebRight:
					if (data.General.subType == GeneralParams.SubType.beam2beam)
					{
						sideGroup.Text = Texts.GeometryRightSide;
					}
					else
					{
						sideGroup.Text = Texts.GeometryLowerSide;
					}
					break;

				case BoltsParams.BoltsSetType.BoltsUpperFlangeLeft:
					if (data.General.subType == GeneralParams.SubType.beam2beam)
					{
						sideGroup.Text = Texts.GeometryLeftSide;
					}
					else
					{
						sideGroup.Text = Texts.GeometryUpperSide;
					}
					centerCheckBox.Visible = false;
					break;

				case BoltsParams.BoltsSetType.BoltsUpperFlangeRight:
					if (data.General.subType == GeneralParams.SubType.beam2beam)
					{
						sideGroup.Text = Texts.GeometryRightSide;
					}
					else
					{
						sideGroup.Text = Texts.GeometryLowerSide;
					}
					centerCheckBox.Visible = false;
					break;

				case BoltsParams.BoltsSetType.BoltsLowerFlangeLeft:
					if (data.General.subType == GeneralParams.SubType.beam2beam)
					{
						sideGroup.Text = Texts.GeometryLeftSide;
					}
					else
					{
						sideGroup.Text = Texts.GeometryUpperSide;
					}
					centerCheckBox.Visible = false;
					break;

				case BoltsParams.BoltsSetType.BoltsLowerFlangeRight:
					if (data.General.subType == GeneralParams.SubType.beam2beam)
					{
						sideGroup.Text = Texts.GeometryRightSide;
					}
					else
					{
						sideGroup.Text = Texts.GeometryLowerSide;
					}
					centerCheckBox.Visible = false;
					break;
			}

			// Labels follow data.code here; SetCodeNumber can set them from an explicit code
			// instead.
			switch (data.code)
			{
				case JointCodeNumber.BoltedRigidConnections2010:
					e1Label.Text = "a{1} =";
					e2Label.Text = "a{2} =";
					p2Label.Text = "a{3} =";
					p1Label.Text = "a =";
					break;
				default:
					e1Label.Text = "e{1} =";
					e2Label.Text = "e{2} =";
					p2Label.Text = "p{2} =";
					p1Label.Text = "p{1} =";
					break;
			}
		}

		/// <summary>
		/// Centers the bolt pattern: e1 = (web plate width − (rows − 1)·p1) / 2 and e2 = (edge
		/// distance − (cols − 1)·p2) / 2. Example: width 300, rows 3, p1 100 gives e1 = 50;
		/// distance 120, cols 2, p2 60 gives e2 = 30. No lower bound is applied, so large spacings
		/// give negative results.
		/// </summary>
		private void OnCenter()
		{
			if (centerCheckBox.Checked == false)
				return;

			var data = ((Extension)ThisExtension).ThisData;
			var dfm = ThisExtension.DFM;

			double spacingV = dfm.GetDataBase(p1EditBox);
			double spacingH = dfm.GetDataBase(p2EditBox);
			double width1 = 0;
			double height1 = 0;

			double rows = (int)dfm.GetDataBase(rowsEditBox);
			double cols = (int)dfm.GetDataBase(colsEditBox);

			double width = 0;

			// Only the left web group measures from the left bar edge; every other group uses the
			// right edge.
			switch (boltsSetType)
			{
				case BoltsParams.BoltsSetType.BoltsWebLeft:
					width = ((Extension)ThisExtension).ControlWebPlates.GetDistanceFromLeftBarEdge();
					break;

				default:
					width = ((Extension)ThisExtension).ControlWebPlates.GetDistanceFromRightBarEdge();
					break;
			}

			height1 = (((Extension)ThisExtension).ControlWebPlates.GetWebPlateWidth() - (rows - 1) * spacingV) / 2;
			width1 = ((width) - (cols - 1) * spacingH) / 2;

			dfm.SetDataBase(e1EditBox, height1);
			dfm.SetDataBase(e2EditBox, width1);
		}
		#endregion Private methods

		#region Component Designer generated code

		/// <summary>
		/// Designer-managed container disposed in Dispose; the control fields below are created and
		/// wired in InitializeComponent.
		/// </summary>
		private IContainer components;
		private ComboBox connectionCategoryComboBox;
		private GroupBox sideGroup;
		private CheckBox centerCheckBox;
		private REXIndexLabel colsLabel;
		private REXIndexLabel rowsLabel;
		private REXIndexLabel ksLabel;
		private REXIndexLabel miLabel;
		private REXEditBox rowsEditBox;
		private REXEditBox miEditBox;
		private REXEditBox colsEditBox;
		private REXEditBox ksEditBox;
		private ComboBox shearPortionComboBox;
		private ComboBox classComboBox;
		private ComboBox diameterComboBox;
		private REXIndexLabel p2Label;
		private REXIndexLabel e2Label;
		private REXIndexLabel p1Label;
		private REXIndexLabel e1Label;
		private REXEditBox e2EditBox;
		private REXEditBox e1EditBox;
		private REXEditBox p2EditBox;
		private REXEditBox p1EditBox;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Wires the handlers. Rows and columns get both LostFocus and Validated, the other edit
		/// boxes only LostFocus, and the combo boxes SelectedIndexChanged.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(UserControlBolts));
			this.connectionCategoryComboBox = new ComboBox();
			this.sideGroup = new GroupBox();
			this.centerCheckBox = new CheckBox();
			this.colsLabel = new REXIndexLabel();
			this.rowsLabel = new REXIndexLabel();
			this.ksLabel = new REXIndexLabel();
			this.miLabel = new REXIndexLabel();
			this.rowsEditBox = new REXEditBox();
			this.miEditBox = new REXEditBox();
			this.colsEditBox = new REXEditBox();
			this.ksEditBox = new REXEditBox();
			this.shearPortionComboBox = new ComboBox();
			this.classComboBox = new ComboBox();
			this.diameterComboBox = new ComboBox();
			this.p2Label = new REXIndexLabel();
			this.e2Label = new REXIndexLabel();
			this.p1Label = new REXIndexLabel();
			this.e1Label = new REXIndexLabel();
			this.e2EditBox = new REXEditBox();
			this.e1EditBox = new REXEditBox();
			this.p2EditBox = new REXEditBox();
			this.p1EditBox = new REXEditBox();
			this.sideGroup.SuspendLayout();
			this.SuspendLayout();

			this.connectionCategoryComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.connectionCategoryComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.connectionCategoryComboBox, "connectionCategoryComboBox");
			this.connectionCategoryComboBox.Name = "connectionCategoryComboBox";
			this.connectionCategoryComboBox.SelectedIndexChanged += new EventHandler(this.connectionCategoryComboBox_SelectedIndexChanged);

			this.sideGroup.Controls.Add(this.centerCheckBox);
			this.sideGroup.Controls.Add(this.colsLabel);
			this.sideGroup.Controls.Add(this.rowsLabel);
			this.sideGroup.Controls.Add(this.ksLabel);
			this.sideGroup.Controls.Add(this.miLabel);
			this.sideGroup.Controls.Add(this.rowsEditBox);
			this.sideGroup.Controls.Add(this.miEditBox);
			this.sideGroup.Controls.Add(this.colsEditBox);
			this.sideGroup.Controls.Add(this.ksEditBox);
			this.sideGroup.Controls.Add(this.shearPortionComboBox);
			this.sideGroup.Controls.Add(this.classComboBox);
			this.sideGroup.Controls.Add(this.diameterComboBox);
			this.sideGroup.Controls.Add(this.p2Label);
			this.sideGroup.Controls.Add(this.e2Label);
			this.sideGroup.Controls.Add(this.p1Label);
			this.sideGroup.Controls.Add(this.e1Label);
			this.sideGroup.Controls.Add(this.e2EditBox);
			this.sideGroup.Controls.Add(this.e1EditBox);
			this.sideGroup.Controls.Add(this.p2EditBox);
			this.sideGroup.Controls.Add(this.p1EditBox);
			this.sideGroup.Controls.Add(this.connectionCategoryComboBox);
			this.sideGroup.ForeColor = SystemColors.ControlText;
			resources.ApplyResources(this.sideGroup, "sideGroup");
			this.sideGroup.Name = "sideGroup";
			this.sideGroup.TabStop = false;

			resources.ApplyResources(this.centerCheckBox, "centerCheckBox");
			this.centerCheckBox.Name = "centerCheckBox";
			this.centerCheckBox.UseVisualStyleBackColor = true;
			this.centerCheckBox.CheckedChanged += new EventHandler(this.centerCheckBox_CheckedChanged);

			resources.ApplyResources(this.colsLabel, "colsLabel");
			this.colsLabel.IndexCoeff = 0.9;
			this.colsLabel.LeftAlign = false;
			this.colsLabel.Name = "colsLabel";

			resources.ApplyResources(this.rowsLabel, "rowsLabel");
			this.rowsLabel.IndexCoeff = 0.9;
			this.rowsLabel.LeftAlign = false;
			this.rowsLabel.Name = "rowsLabel";

			resources.ApplyResources(this.ksLabel, "ksLabel");
			this.ksLabel.IndexCoeff = 0.9;
			this.ksLabel.LeftAlign = false;
			this.ksLabel.Name = "ksLabel";

			resources.ApplyResources(this.miLabel, "miLabel");
			this.miLabel.IndexCoeff = 0.9;
			this.miLabel.LeftAlign = false;
			this.miLabel.Name = "miLabel";

			((Control)this.rowsEditBox).BackColor = SystemColors.Window;
			this.rowsEditBox.ColorBackgroundDisabled = SystemColors.Control;
			this.rowsEditBox.ColorBackgroundNeutral = SystemColors.Window;
			this.rowsEditBox.ColorBackgroundStandard = SystemColors.Control;
			this.rowsEditBox.Complex = false;
			this.rowsEditBox.ComplexSeparator = "\u00A0";
			this.rowsEditBox.ComplexSpaceSeparator = false;
			this.rowsEditBox.ComplexUnitOnEnd = false;
			this.rowsEditBox.CorrectValue = "";
			this.rowsEditBox.DataType = default(REX.Controls.Common.EControlType);
			this.rowsEditBox.Epsilon = 0D;
			this.rowsEditBox.InvalidCharacters = "";
			resources.ApplyResources(this.rowsEditBox, "rowsEditBox");
			this.rowsEditBox.MaxTokens = 0;
			this.rowsEditBox.MinTokens = 0;
			((Control)this.rowsEditBox).Name = "rowsEditBox";
			this.rowsEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DontChange;
			this.rowsEditBox.OriginalTextOnEnter = true;
			this.rowsEditBox.RangeMax = 0D;
			this.rowsEditBox.RangeMin = 0D;
			this.rowsEditBox.RememberCorrect = true;
			this.rowsEditBox.RoundingFractional = default(REX.Controls.Common.EFractialRound);
			this.rowsEditBox.RoundingIncrement = 0.01;
			this.rowsEditBox.Separator = ",";
			((Control)this.rowsEditBox).Tag = "UC_SectionDim";
			((Control)this.rowsEditBox).LostFocus += new EventHandler(this.rowsEditBox_LostFocus);
			((Control)this.rowsEditBox).Validated += new EventHandler(this.rowsEditBox_Validated);

			((Control)this.miEditBox).BackColor = SystemColors.Window;
			this.miEditBox.ColorBackgroundDisabled = SystemColors.Control;
			this.miEditBox.ColorBackgroundNeutral = SystemColors.Window;
			this.miEditBox.ColorBackgroundStandard = SystemColors.Control;
			this.miEditBox.Complex = false;
			this.miEditBox.ComplexSeparator = "\u00A0";
			this.miEditBox.ComplexSpaceSeparator = false;
			this.miEditBox.ComplexUnitOnEnd = false;
			this.miEditBox.CorrectValue = "";
			this.miEditBox.DataType = default(REX.Controls.Common.EControlType);
			this.miEditBox.Epsilon = 0D;
			this.miEditBox.InvalidCharacters = "";
			resources.ApplyResources(this.miEditBox, "miEditBox");
			this.miEditBox.MaxTokens = 0;
			this.miEditBox.MinTokens = 0;
			((Control)this.miEditBox).Name = "miEditBox";
			this.miEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DontChange;
			this.miEditBox.OriginalTextOnEnter = true;
			this.miEditBox.RangeMax = 0D;
			this.miEditBox.RangeMin = 0D;
			this.miEditBox.RememberCorrect = true;
			this.miEditBox.RoundingFractional = default(REX.Controls.Common.EFractialRound);
			this.miEditBox.RoundingIncrement = 0.01;
			this.miEditBox.Separator = ",";
			((Control)this.miEditBox).Tag = "UC_SectionDim";
			((Control)this.miEditBox).LostFocus += new EventHandler(this.miEditBox_LostFocus);

			((Control)this.colsEditBox).BackColor = SystemColors.Window;
			this.colsEditBox.ColorBackgroundDisabled = SystemColors.Control;
			this.colsEditBox.ColorBackgroundNeutral = SystemColors.Window;
			this.colsEditBox.ColorBackgroundStandard = SystemColors.Control;
			this.colsEditBox.Complex = false;
			this.colsEditBox.ComplexSeparator = "\u00A0";
			this.colsEditBox.ComplexSpaceSeparator = false;
			this.colsEditBox.ComplexUnitOnEnd = false;
			this.colsEditBox.CorrectValue = "";
			this.colsEditBox.DataType = default(REX.Controls.Common.EControlType);
			this.colsEditBox.Epsilon = 0D;
			this.colsEditBox.InvalidCharacters = "";
			resources.ApplyResources(this.colsEditBox, "colsEditBox");
			this.colsEditBox.MaxTokens = 0;
			this.colsEditBox.MinTokens = 0;
			((Control)this.colsEditBox).Name = "colsEditBox";
			this.colsEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DontChange;
			this.colsEditBox.OriginalTextOnEnter = true;
			this.colsEditBox.RangeMax = 0D;
			this.colsEditBox.RangeMin = 0D;
			this.colsEditBox.RememberCorrect = true;
			this.colsEditBox.RoundingFractional = default(REX.Controls.Common.EFractialRound);
			this.colsEditBox.RoundingIncrement = 0.01;
			this.colsEditBox.Separator = ",";
			((Control)this.colsEditBox).Tag = "UC_SectionDim";
			((Control)this.colsEditBox).LostFocus += new EventHandler(this.colsEditBox_LostFocus);
			((Control)this.colsEditBox).Validated += new EventHandler(this.colsEditBox_Validated);

			((Control)this.ksEditBox).BackColor = SystemColors.Window;
			this.ksEditBox.ColorBackgroundDisabled = SystemColors.Control;
			this.ksEditBox.ColorBackgroundNeutral = SystemColors.Window;
			this.ksEditBox.ColorBackgroundStandard = SystemColors.Control;
			this.ksEditBox.Complex = false;
			this.ksEditBox.ComplexSeparator = "\u00A0";
			this.ksEditBox.ComplexSpaceSeparator = false;
			this.ksEditBox.ComplexUnitOnEnd = false;
			this.ksEditBox.CorrectValue = "";
			this.ksEditBox.DataType = default(REX.Controls.Common.EControlType);
			this.ksEditBox.Epsilon = 0D;
			this.ksEditBox.InvalidCharacters = "";
			resources.ApplyResources(this.ksEditBox, "ksEditBox");
			this.ksEditBox.MaxTokens = 0;
			this.ksEditBox.MinTokens = 0;
			((Control)this.ksEditBox).Name = "ksEditBox";
			this.ksEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DontChange;
			this.ksEditBox.OriginalTextOnEnter = true;
			this.ksEditBox.RangeMax = 0D;
			this.ksEditBox.RangeMin = 0D;
			this.ksEditBox.RememberCorrect = true;
			this.ksEditBox.RoundingFractional = default(REX.Controls.Common.EFractialRound);
			this.ksEditBox.RoundingIncrement = 0.01;
			this.ksEditBox.Separator = ",";
			((Control)this.ksEditBox).Tag = "UC_SectionDim";
			this.ksEditBox.TokensRangeMinCheck = true;
			((Control)this.ksEditBox).LostFocus += new EventHandler(this.ksEditBox_LostFocus);

			this.shearPortionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.shearPortionComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.shearPortionComboBox, "shearPortionComboBox");
			this.shearPortionComboBox.Name = "shearPortionComboBox";
			this.shearPortionComboBox.SelectedIndexChanged += new EventHandler(this.shearPortionComboBox_SelectedIndexChanged);

			this.classComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.classComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.classComboBox, "classComboBox");
			this.classComboBox.Name = "classComboBox";
			this.classComboBox.SelectedIndexChanged += new EventHandler(this.classComboBox_SelectedIndexChanged);

			this.diameterComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.diameterComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.diameterComboBox, "diameterComboBox");
			this.diameterComboBox.Name = "diameterComboBox";
			this.diameterComboBox.SelectedIndexChanged += new EventHandler(this.diameterComboBox_SelectedIndexChanged);

			resources.ApplyResources(this.p2Label, "p2Label");
			this.p2Label.IndexCoeff = 0.9;
			this.p2Label.LeftAlign = false;
			this.p2Label.Name = "p2Label";

			resources.ApplyResources(this.e2Label, "e2Label");
			this.e2Label.IndexCoeff = 0.9;
			this.e2Label.LeftAlign = false;
			this.e2Label.Name = "e2Label";

			resources.ApplyResources(this.p1Label, "p1Label");
			this.p1Label.IndexCoeff = 0.9;
			this.p1Label.LeftAlign = false;
			this.p1Label.Name = "p1Label";

			resources.ApplyResources(this.e1Label, "e1Label");
			this.e1Label.IndexCoeff = 0.9;
			this.e1Label.LeftAlign = false;
			this.e1Label.Name = "e1Label";

			((Control)this.e2EditBox).BackColor = SystemColors.Window;
			this.e2EditBox.ColorBackgroundDisabled = SystemColors.Control;
			this.e2EditBox.ColorBackgroundNeutral = SystemColors.Window;
			this.e2EditBox.ColorBackgroundStandard = SystemColors.Control;
			this.e2EditBox.Complex = false;
			this.e2EditBox.ComplexSeparator = "\u00A0";
			this.e2EditBox.ComplexSpaceSeparator = false;
			this.e2EditBox.ComplexUnitOnEnd = false;
			this.e2EditBox.CorrectValue = "";
			this.e2EditBox.DataType = default(REX.Controls.Common.EControlType);
			this.e2EditBox.Epsilon = 0D;
			this.e2EditBox.InvalidCharacters = "";
			resources.ApplyResources(this.e2EditBox, "e2EditBox");
			this.e2EditBox.MaxTokens = 0;
			this.e2EditBox.MinTokens = 0;
			((Control)this.e2EditBox).Name = "e2EditBox";
			this.e2EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DontChange;
			this.e2EditBox.OriginalTextOnEnter = true;
			this.e2EditBox.RangeMax = 0D;
			this.e2EditBox.RangeMin = 0D;
			this.e2EditBox.RememberCorrect = true;
			this.e2EditBox.RoundingFractional = default(REX.Controls.Common.EFractialRound);
			this.e2EditBox.RoundingIncrement = 0.01;
			this.e2EditBox.Separator = ",";
			((Control)this.e2EditBox).Tag = "UC_SectionDim";
			((Control)this.e2EditBox).LostFocus += new EventHandler(this.e2EditBox_LostFocus);

			((Control)this.e1EditBox).BackColor = SystemColors.Window;
			this.e1EditBox.ColorBackgroundDisabled = SystemColors.Control;
			this.e1EditBox.ColorBackgroundNeutral = SystemColors.Window;
			this.e1EditBox.ColorBackgroundStandard = SystemColors.Control;
			this.e1EditBox.Complex = false;
			this.e1EditBox.ComplexSeparator = "\u00A0";
			this.e1EditBox.ComplexSpaceSeparator = true;
			this.e1EditBox.ComplexUnitOnEnd = false;
			this.e1EditBox.CorrectValue = "";
			this.e1EditBox.DataType = default(REX.Controls.Common.EControlType);
			this.e1EditBox.Epsilon = 0D;
			this.e1EditBox.InvalidCharacters = "";
			resources.ApplyResources(this.e1EditBox, "e1EditBox");
			this.e1EditBox.MaxTokens = 0;
			this.e1EditBox.MinTokens = 0;
			((Control)this.e1EditBox).Name = "e1EditBox";
			this.e1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DontChange;
			this.e1EditBox.OriginalTextOnEnter = true;
			this.e1EditBox.RangeMax = 0D;
			this.e1EditBox.RangeMin = 0D;
			this.e1EditBox.RememberCorrect = true;
			this.e1EditBox.RoundingFractional = default(REX.Controls.Common.EFractialRound);
			this.e1EditBox.RoundingIncrement = 0.01;
			this.e1EditBox.Separator = ",";
			((Control)this.e1EditBox).Tag = "UC_SectionDim";
			((Control)this.e1EditBox).LostFocus += new EventHandler(this.e1EditBox_LostFocus);

			((Control)this.p2EditBox).BackColor = SystemColors.Window;
			this.p2EditBox.ColorBackgroundDisabled = SystemColors.Control;
			this.p2EditBox.ColorBackgroundNeutral = SystemColors.Window;
			this.p2EditBox.ColorBackgroundStandard = SystemColors.Control;
			this.p2EditBox.Complex = false;
			this.p2EditBox.ComplexSeparator = "\u00A0";
			this.p2EditBox.ComplexSpaceSeparator = false;
			this.p2EditBox.ComplexUnitOnEnd = false;
			this.p2EditBox.CorrectValue = "";
			this.p2EditBox.DataType = default(REX.Controls.Common.EControlType);
			this.p2EditBox.Epsilon = 0D;
			this.p2EditBox.InvalidCharacters = "";
			resources.ApplyResources(this.p2EditBox, "p2EditBox");
			this.p2EditBox.MaxTokens = 0;
			this.p2EditBox.MinTokens = 0;
			((Control)this.p2EditBox).Name = "p2EditBox";
			this.p2EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DontChange;
			this.p2EditBox.OriginalTextOnEnter = true;
			this.p2EditBox.RangeMax = 0D;
			this.p2EditBox.RangeMin = 0D;
			this.p2EditBox.RememberCorrect = true;
			this.p2EditBox.RoundingFractional = default(REX.Controls.Common.EFractialRound);
			this.p2EditBox.RoundingIncrement = 0.01;
			this.p2EditBox.Separator = ",";
			((Control)this.p2EditBox).Tag = "UC_SectionDim";
			((Control)this.p2EditBox).LostFocus += new EventHandler(this.p2EditBox_LostFocus);

			((Control)this.p1EditBox).BackColor = SystemColors.Window;
			this.p1EditBox.ColorBackgroundDisabled = SystemColors.Control;
			this.p1EditBox.ColorBackgroundNeutral = SystemColors.Window;
			this.p1EditBox.ColorBackgroundStandard = SystemColors.Control;
			this.p1EditBox.Complex = false;
			this.p1EditBox.ComplexSeparator = "\u00A0";
			this.p1EditBox.ComplexSpaceSeparator = false;
			this.p1EditBox.ComplexUnitOnEnd = false;
			this.p1EditBox.CorrectValue = "";
			this.p1EditBox.DataType = default(REX.Controls.Common.EControlType);
			this.p1EditBox.Epsilon = 0D;
			this.p1EditBox.InvalidCharacters = "";
			resources.ApplyResources(this.p1EditBox, "p1EditBox");
			this.p1EditBox.MaxTokens = 0;
			this.p1EditBox.MinTokens = 0;
			((Control)this.p1EditBox).Name = "p1EditBox";
			this.p1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DontChange;
			this.p1EditBox.OriginalTextOnEnter = true;
			this.p1EditBox.RangeMax = 0D;
			this.p1EditBox.RangeMin = 0D;
			this.p1EditBox.RememberCorrect = true;
			this.p1EditBox.RoundingFractional = default(REX.Controls.Common.EFractialRound);
			this.p1EditBox.RoundingIncrement = 0.01;
			this.p1EditBox.Separator = ",";
			((Control)this.p1EditBox).Tag = "UC_SectionDim";
			((Control)this.p1EditBox).LostFocus += new EventHandler(this.p1EditBox_LostFocus);

			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.sideGroup);
			this.Name = "UserControlBolts";
			this.sideGroup.ResumeLayout(false);
			this.sideGroup.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion Component Designer generated code
	}
}
