/*
 * Edits the dowel bars and dowel stirrups of a column. SetDialog copies stored values from
 * m_Data.FormsRnfB and FormsRnfDowelS into the controls, registering each edit box with m_Dfm for
 * units and bounds, and SetData writes them back. The bStarted flag is false while SetDialog fills
 * the controls, so most event handlers do nothing during loading. The dowel type combo index, kept
 * in m_ComboImageIndx1, drives ControlComboImage1, which enables the matching controls and draws a
 * preview by section type. CalculateDowelStirrups combines values from this control with the
 * stirrup and bars controls to set the bounds for stirrup spacing, offset, lap splice and count.
 */
using System;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Geometry;
using REX.Common.Math;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.Common.Reinforcement;
using REX.Common.Engine.Controls;
using REX.Common.Structural.Concrete;

namespace REX.DReinfColumn.Resources.Dialogs
{
	internal partial class UserControlDowels : REXExtensionControl
	{
		#region variables

		/// <summary>
		/// Current dowel selections, copied from the stored data in SetDialog and replaced by the
		/// combo handlers. SetData reads their Name and CalculateDowelStirrups reads m_RebarDowel
		/// and m_ParamDowel, so these need to be set before either runs.
		/// </summary>
		REXHook m_HookDowelStr = null;		// kind of bars hook
		REXHook m_HookDowelEnd = null;
		REXBar m_RebarDowel = null;			// kind of bars
		REXBarParam m_ParamDowel = null;		// material of bars, which is now use
		/// <summary>
		/// Selected index in cboDowelType. What it means depends on how many items the combo holds
		/// (4, 2 or 1), as GetTypeBars shows.
		/// </summary>
		int m_ComboImageIndx1 = 0;				// index of bars (Bars-Dialog)
		/// <summary>
		/// Once true, SetStirrupType no longer copies the type from the stirrup control. It keeps
		/// the stored StirType instead.
		/// </summary>
		bool m_bStirTypeSet = false;			// set the stirrup type once unless the user change it
		/// <summary>
		/// True while code changes cboStirType, so its SelectedIndexChanged handler does not treat
		/// the change as a user choice.
		/// </summary>
		bool m_bStirTypeSetFromCode = false;	// to avoid setting the stirrup type from the 'SelectedIndexChanged'

		Data m_Data = null;
		REXDFM m_Dfm;

		private Extension m_Ext = null;

		/// <summary>
		/// Checked by the handlers and the public methods so that values set during loading do not
		/// start recalculation or change the type list.
		/// </summary>
		bool bStarted;		// dialog inicialized already
		bool bAsd;			// Autocad product
		#endregion

		#region constructors
		public UserControlDowels(REXExtension Ext) : base(Ext)
		{
			InitializeComponent();
			m_Ext = (Extension)ThisExtension;

			groupBox2.Text = "       " + groupBox2.Text;
			grpDowelStirrups.Text = "       " + grpDowelStirrups.Text;

			bStarted = false;
			// Evaluated once here. ControlComboImage1 uses it to enable the material combo when no
			// content generator is in use.
			bAsd = Ext.ThisApplication.Context2.Product.Type == REXInterfaceType.AUTODESK_AUTOCAD;
			// --
			m_Dfm = ((Extension)ThisExtension).DFM;
			cboDowelType.AdjustToCurrentResolution();
			cboStirType.AdjustToCurrentResolution();
		}
		#endregion

		#region internal methods
		/// <summary>
		/// Refreshes the unit names on the controls. Stirrup bounds are recalculated only after
		/// SetDialog has finished, because CalculateDowelStirrups needs the dowel bar and material
		/// fields.
		/// </summary>
		public void SetLayout()
		{
			REXTools.UpdateUnitName((REXExtension)m_Ext, this);
			if (bStarted)
			{
				CalculateDowelStirrups();
			}
		}

		public void SetDialog()
		{
			m_Data = m_Ext.Data;
			// Setting control values below fires their change handlers. With bStarted false, those
			// handlers skip recalculation and type-list changes.
			bStarted = false;

			// bars
			Data.UserCntrlBars cv = m_Data.FormsRnfB;

			// Each edit box is registered with its unit type before any base value or bound is set
			// on it.
			m_Dfm.AddUnitObject(edStirSpacing, EUnitType.LENGTH);
			m_Dfm.AddUnitObject(edStirOffset, EUnitType.LENGTH);
			m_Dfm.AddUnitObject(edLapSplice, EUnitType.NONMETRIC);
			m_Dfm.AddUnitObject(edLength, EUnitType.GEO_LENGTH);

			m_Dfm.AddUnitObject(edDowelLength, EUnitType.RNF_DOWEL_LENGTH);
			m_Dfm.AddUnitObject(edDowelBarDiam, EUnitType.BAR_DIAMETER);
			m_Dfm.AddUnitObject(edL1, EUnitType.GEO_LENGTH);
			m_Dfm.AddUnitObject(edL2, EUnitType.GEO_LENGTH);
			m_Dfm.AddUnitObject(edL3, EUnitType.GEO_LENGTH);

			// The bounds come from the stored data. L2's minimum is the stored L1 value, e.g. L1 =
			// 0.3 makes 0.3 the lowest accepted L2 at load time.
			m_Dfm.SetBaseMaxValue(edDowelLength, true, cv.DowelLenMax);
			m_Dfm.SetBaseMinValue(edDowelLength, true, cv.DowelLenMin);
			m_Dfm.SetBaseMaxValue(edL1, true, cv.DowelLenL1Max);
			m_Dfm.SetBaseMinValue(edL1, true, 0);
			m_Dfm.SetBaseMaxValue(edL2, true, cv.DowelLenL2Max);
			m_Dfm.SetBaseMinValue(edL2, true, cv.DowelDim1);
			m_Dfm.SetBaseMaxValue(edL3, true, cv.DowelLenL3Max);
			m_Dfm.SetBaseMinValue(edL3, true, 0);

			m_Dfm.SetDataBase(edDowelLength, cv.DowelLen);
			m_Dfm.SetDataBase(edL1, cv.DowelDim1);
			m_Dfm.SetDataBase(edL2, cv.DowelDim2);
			m_Dfm.SetDataBase(edL3, cv.DowelDim3);

			// Clears and refills every combo and resets the selections, so it must run before the
			// stored hooks, bar and type are selected below.
			InitializeComboBoxes();

			m_HookDowelStr = cv.HookDowelStr;
			m_HookDowelEnd = cv.HookDowelEnd;
			m_RebarDowel = cv.RebarDowel;
			m_ParamDowel = cv.ParamDowel;

			// dowel stirrups
			Data.UserCntrlDowelStirr cv2 = m_Data.FormsRnfDowelS;

			m_Dfm.SetDataBase(edStirSpacing, cv2.StirSpacing);
			m_Dfm.SetDataBase(edStirOffset, cv2.StirOffset);
			m_Dfm.SetDataBase(edLapSplice, cv2.StirLapSplice);
			// NumericUpDown rejects a Value above Maximum, so the maximum is raised first when the
			// stored count exceeds it.
			if (updnStirCount.Maximum < cv2.StirCount)
				updnStirCount.Maximum = cv2.StirCount;
			updnStirCount.Value = cv2.StirCount;
			chkDowelStirrups.Checked = cv2.DowelStirrupsExist;
			chkStirCount.Checked = cv2.UseCount;
			chkStirSpacing.Checked = cv2.UseSpacing;
			chkStirOffset.Checked = cv2.UseOffset;
			// Must be loaded before SetStirrupType, which uses it to choose between the stirrup
			// control's type and the stored StirType.
			m_bStirTypeSet = cv2.StirTypeSet;
			SetStirrupType();

			// The stored index is accepted only if it fits the current item list. Otherwise the
			// previous m_ComboImageIndx1 stays.
			if (cv.Cntrl_ComboTypeBars < cboDowelType.Items.Count &&
				cv.Cntrl_ComboTypeBars >= 0)
				m_ComboImageIndx1 = cv.Cntrl_ComboTypeBars;

			// Each assignment fires the combo's handler, which copies the object back into its
			// field. The bar handler also refills the material combo through ControlComboSteel.
			if (cboDowelHookBottom.Items.Count > 0)
				cboDowelHookBottom.SelectedItem = m_HookDowelStr;
			if (cboDowelBar.Items.Count > 0)
				cboDowelBar.SelectedItem = m_RebarDowel;
			if (cboDowelHookTop.Items.Count > 0)
				cboDowelHookTop.SelectedItem = m_HookDowelEnd;
			// Selecting the type runs ControlComboImage1 through the handler even while bStarted
			// is false, so the enabled state and preview follow the stored type.
			if (cboDowelType.Items.Count > 0)
				cboDowelType.SelectedIndex = m_ComboImageIndx1;

			// Check state before loading, used below to decide whether the dowels handler must be
			// run by hand.
			bool bDowelsWereChecked = chkDowelsExist.Checked;
			chkDowelsExist.Checked = cv.DowelsExist;

			// row, bars
			bStarted = true;

			// Runs after bStarted is set because both reduction methods return early while it is
			// false.
			if (cv.BundlesChecked)
				ReduceDowelTypesForBundles();

			if (!cv.BarsExist)
				SetDowelType3Only();

			// chkDowelsExist.Checked was set while bStarted was false, so its handler is called
			// explicitly here when no dowels are stored or the box was unticked before loading.
			if (!cv.DowelsExist || !bDowelsWereChecked)
				chkDowelsExist_CheckedChanged(this, new EventArgs());

			if (!cv2.DowelStirrupsExist)
				chkDowelsExist_CheckedChanged(this, new EventArgs());

			// Bounds are computed once with the loaded values, then the stirrup group is enabled
			// or disabled to match the stored flag.
			CalculateDowelStirrups();
			EnableStirrupControls(cv2.DowelStirrupsExist);
		}

		/// <summary> 
		/// Save information from dialog to data
		/// </summary>
		public void SetData()
		{
			// Does nothing until SetDialog has supplied m_Data.
			if (null != m_Data && m_Dfm != null)
			{
				// bars
				Data.UserCntrlBars cv = m_Data.FormsRnfB;
				// The enum comes from the combo index together with its item count, not from the
				// index alone.
				cv.DowelType = (int)GetTypeBars;
				cv.DowelLen = m_Dfm.GetDataBase(edDowelLength);
				cv.DowelDim1 = m_Dfm.GetDataBase(edL1);
				cv.DowelDim2 = m_Dfm.GetDataBase(edL2);
				cv.DowelDim3 = m_Dfm.GetDataBase(edL3);
				// These store positions of the current selections in the shared collections, next
				// to the objects themselves and their names.
				cv.Cntrl_ComboDowelHookStr = GetHooksDowelStart;
				cv.Cntrl_ComboRebarDowel = GetRebarDowel;
				cv.Cntrl_ComboSteelDowel = GetParamDowel;
				cv.Cntrl_ComboDowelHookEnd = GetHooksDowelEnd;
				cv.Cntrl_ComboTypeBars = m_ComboImageIndx1;
				cv.ParamDowel = m_ParamDowel;		// Rebar material
				cv.HookDowelStr = m_HookDowelStr;	// starting hook
				cv.HookDowelEnd = m_HookDowelEnd;	// end hook
				cv.RebarDowel = m_RebarDowel;		// Rebar diam
				cv.Cntrl_FamiliesRebarDowel = m_RebarDowel.Name;
				cv.Cntrl_FamiliesSteelDowel = m_ParamDowel.Material.Name;
				cv.Cntrl_FamiliesDowelHookStr = m_HookDowelStr.Name;
				cv.Cntrl_FamiliesDowelHookEnd = m_HookDowelEnd.Name;
				cv.DowelsExist = chkDowelsExist.Checked;

				// dowel stirrups
				Data.UserCntrlDowelStirr cv2 = m_Data.FormsRnfDowelS;
				cv2.DowelStirrupsExist = chkDowelStirrups.Checked;
				cv2.UseCount = chkStirCount.Checked;
				cv2.UseSpacing = chkStirSpacing.Checked;
				cv2.UseOffset = chkStirOffset.Checked;
				cv2.StirTypeSet = m_bStirTypeSet;
				cv2.StirType = (int)GetTypeDowelStirrups;
				cv2.StirCount = (int)updnStirCount.Value;
				cv2.StirSpacing = m_Dfm.GetDataBase(edStirSpacing);
				cv2.StirOffset = m_Dfm.GetDataBase(edStirOffset);
				cv2.StirLapSplice = m_Dfm.GetDataBase(edLapSplice);
			}
		}

		public RnfDowelType GetDowelType
		{
			get { return GetTypeBars; }
		}

		public double GetStirDistEnd
		{
			// Column height minus the L2 base value, e.g. height 3.0 and L2 0.8 give 2.2.
			get { return m_Data.GeomData.Height - m_Dfm.GetDataBase(edL2); }
		}

		/// <summary>
		/// Shrinks the type list to its first two entries, or rebuilds those two from a one-item
		/// list. A two-item list is left as it is.
		/// </summary>
		public void ReduceDowelTypesForBundles()
		{
			if (bStarted)
			{
				if (4 == cboDowelType.Items.Count)
				{
					// Selection is moved to 0 before items 2 and 3 go, so it never points at a
					// removed item. The change runs ControlComboImage1 through the handler.
					if (cboDowelType.SelectedIndex > 1)
						cboDowelType.SelectedIndex = 0;

					// Removing index 3 before index 2 keeps the second index valid.
					cboDowelType.Items.RemoveAt(3);
					cboDowelType.Items.RemoveAt(2);
				}
				else if (1 == cboDowelType.Items.Count)
				{
					cboDowelType.Items.RemoveAt(0);
					// Items carry image indexes 0 and 1, matching the first two entries of the
					// full list.
					cboDowelType.Items.Add(new ImageComboItem(0));
					cboDowelType.Items.Add(new ImageComboItem(1));
					cboDowelType.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Leaves one item showing image 2, which GetTypeBars reads as ADDITIONAL whatever its
		/// index.
		/// </summary>
		public void SetDowelType3Only()
		{
			if (bStarted && cboDowelType.Items.Count > 1)
			{
				// Moves the selection off the items about to be removed.
				cboDowelType.SelectedIndex = 0;

				if (cboDowelType.Items.Count == 4)
				{
					// From four items, removing 3, 1, then 0 (highest first) leaves the original
					// item 2.
					cboDowelType.Items.RemoveAt(3);
					cboDowelType.Items.RemoveAt(1);
					cboDowelType.Items.RemoveAt(0);
				}
				else if (cboDowelType.Items.Count == 2)
				{
					cboDowelType.Items.RemoveAt(1);
					cboDowelType.Items.RemoveAt(0);
					cboDowelType.Items.Add(new ImageComboItem(2));
				}
				// Reselects the single remaining item so the handler updates m_ComboImageIndx1 and
				// the preview.
				cboDowelType.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Rebuilds the full four-item list through InitializeComboBoxes, which also clears the
		/// bar, hook and material selections.
		/// </summary>
		public void SetAllDowelTypes()
		{
			if (bStarted)
			{
				int indx = cboDowelType.SelectedIndex;
				bool bOne = (cboDowelType.Items.Count == 1);

				InitializeComboBoxes();

				// A one-item list meant ADDITIONAL, which is index 2 in the full list. From a
				// two-item list, index 1 (NO_DOWELS) keeps its meaning as index 1.
				if (bOne && cboDowelType.Items.Count > 2)
				{
					cboDowelType.SelectedIndex = 2;
				}
				else
				{
					cboDowelType.SelectedIndex = indx;
				}
			}
		}
		#endregion

		#region private properties
		/// <summary>
		/// returns index of dowel starting hook - Dialog
		/// </summary>
		private int GetHooksDowelStart
		{
			get { return m_Data.InfoData.Get_ReinfHook(m_HookDowelStr); }
		}

		/// <summary>
		/// returns index of dowel end hook - Dialog
		/// </summary>
		private int GetHooksDowelEnd
		{
			get { return m_Data.InfoData.Get_ReinfHook(m_HookDowelEnd); }
		}

		/// <summary>
		/// returns index of reinforcing bar - Dialog
		/// </summary>
		private int GetRebarDowel
		{
			get { return m_Data.InfoData.Get_ReinfBar(m_RebarDowel); }
		}

		/// <summary>
		/// returns index of steel - Dialog
		/// </summary>
		private int GetParamDowel
		{
			get { return m_RebarDowel.GetParameter(m_ParamDowel); }
		}

		/// <summary>
		/// see RnfDowelType
		/// </summary>
		private RnfDowelType GetTypeBars
		{
			// Example: with 2 items, index 1 gives NO_DOWELS and index 0 gives SIMPLE. With 1 item
			// the result is ADDITIONAL. With 4 items, 0 gives SIMPLE, 1 NO_DOWELS, 2 ADDITIONAL, 3
			// BENT, and -1 falls to SIMPLE.
			get
			{
				int nIndex = cboDowelType.SelectedIndex;
				int nMax = cboDowelType.Items.Count;

				switch (nMax)
				{
					case 1:
						return RnfDowelType.ADDITIONAL;
					case 2:
						return (nIndex == 1) ? RnfDowelType.NO_DOWELS : RnfDowelType.SIMPLE;
				}

				switch (nIndex)
				{
					case 1: return RnfDowelType.NO_DOWELS;
					case 2: return RnfDowelType.ADDITIONAL;
					case 3: return RnfDowelType.BENT;
					default: return RnfDowelType.SIMPLE;
				}
			}
		}

		/// <summary>
		/// see RnfStirType
		/// </summary>
		private RnfStirType GetTypeDowelStirrups
		{
			get
			{
				// Index -1 and the single item shown for circle, L and double-T sections all map
				// to CLOSED.
				switch (cboStirType.SelectedIndex)
				{
					case 1: return RnfStirType.SEISMIC;
					case 2: return RnfStirType.FOUR_LEG;
					case 3: return RnfStirType.U_LETTER;
					default: return RnfStirType.CLOSED;
				}
			}
		}
		#endregion

		#region private methods
		private void InitializeComboBoxes()
		{
			// Selections are reset before the items are cleared. The hook, bar and material
			// handlers ignore index -1, so the fields keep their objects.
			cboDowelBar.SelectedIndex = -1;
			cboDowelHookTop.SelectedIndex = -1;
			cboDowelHookBottom.SelectedIndex = -1;
			cboDowelBarMaterial.SelectedIndex = -1;

			// Image order matters: ImageComboItem(n) shows image n, and the dowel images 0 to 3
			// are the four dowel types in GetTypeBars order.
			imglstDowelTypes.Images.Clear();
			imglstDowelTypes.Images.Add((System.Drawing.Image)REX.DReinfColumn.Resources.Images.Images.Combo_Bar1);
			imglstDowelTypes.Images.Add((System.Drawing.Image)REX.DReinfColumn.Resources.Images.Images.Combo_Bar2);
			imglstDowelTypes.Images.Add((System.Drawing.Image)REX.DReinfColumn.Resources.Images.Images.Combo_Bar3);
			imglstDowelTypes.Images.Add((System.Drawing.Image)REX.DReinfColumn.Resources.Images.Images.Combo_Bar4);

			// dowel bars
			cboDowelHookBottom.Items.Clear();
			cboDowelBar.Items.Clear();
			cboDowelBarMaterial.Items.Clear();
			cboDowelHookTop.Items.Clear();

			cboDowelType.Items.Clear();
			cboDowelType.ImageList = imglstDowelTypes;
			cboDowelType.Items.Add(new ImageComboItem(0));
			cboDowelType.Items.Add(new ImageComboItem(1));
			cboDowelType.Items.Add(new ImageComboItem(2));
			cboDowelType.Items.Add(new ImageComboItem(3));

			edDowelBarDiam.Enabled = false;

			// The material can be picked here only when the content generator is used.
			if (m_Data.UsingContentGenerator)
			{
				cboDowelBarMaterial.Enabled = true;
			}
			else
			{
				cboDowelBarMaterial.Enabled = false;
				cboDowelBarMaterial.BackColor = System.Drawing.SystemColors.Window;
			}

			cboDowelHookBottom.AddToItemHook = m_Data.InfoData.CollectionReinfHook;
			cboDowelHookTop.AddToItemHook = m_Data.InfoData.CollectionReinfHook;

			cboDowelBar.AddToItemBar = m_Data.InfoData.CollectionReinfBar;

			// dowel stirrups
			imglstStirTypes.Images.Clear();
			// Stirrup images 0 to 3 are the rectangle types, 4 is used for circles, 5 for L
			// sections and 6 for double-T sections, as SetStirrupType adds them.
			imglstStirTypes.Images.Add((System.Drawing.Image)REX.DReinfColumn.Resources.Images.Images.Combo_Stirr1);
			imglstStirTypes.Images.Add((System.Drawing.Image)REX.DReinfColumn.Resources.Images.Images.Combo_Stirr2);
			imglstStirTypes.Images.Add((System.Drawing.Image)REX.DReinfColumn.Resources.Images.Images.Combo_Stirr3);
			imglstStirTypes.Images.Add((System.Drawing.Image)REX.DReinfColumn.Resources.Images.Images.Combo_Stirr4);
			imglstStirTypes.Images.Add((System.Drawing.Image)REX.DReinfColumn.Resources.Images.Images.Combo_Stirr5);
			imglstStirTypes.Images.Add((System.Drawing.Image)REX.DReinfColumn.Resources.Images.Images.Combo_Stirr_L1);
			imglstStirTypes.Images.Add((System.Drawing.Image)REX.DReinfColumn.Resources.Images.Images.Combo_Stirr_T1);
		}

		/// <summary>
		/// Refills the material combo from the selected bar's parameters and writes the bar
		/// diameter into the given edit box. Selection prefers ComboBoxSteelIndx, else the first
		/// item. With no bar selected, the material combo stays empty and the edit box is
		/// untouched.
		/// </summary>
		private void ControlComboSteel(UserComboBox ComboBoxMain, UserComboBox ComboBoxSteel,
			REXBarParam ComboBoxSteelIndx, REXEditBox CurEditBox)
		{
			double dValue = 0;
			REXBar pBar = ComboBoxMain.SelectedItem as REXBar;

			ComboBoxSteel.Items.Clear();

			if (pBar != null)
			{
				int nMax = m_Data.InfoData.Count_ReinfBar;

				// With an empty bar collection, the diameter written is 0 and no materials are
				// added.
				if (nMax > 0)
				{
					dValue = pBar.Diameter;
					ComboBoxSteel.AddToItemParam = pBar.CollectionParameter;
				}

				m_Dfm.SetDataBase(CurEditBox, dValue);

				if (ComboBoxSteelIndx != null && ComboBoxSteel.Items.Count > 0)
				{
					ComboBoxSteel.SelectedItem = ComboBoxSteelIndx;
				}
				if (ComboBoxSteel.SelectedItem == null && ComboBoxSteel.Items.Count > 0)
				{
					ComboBoxSteel.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// set every control
		/// </summary>
		private void ControlComboImage1()
		{
			// Content Generator controls
			if (m_Ext.ThisApplication.Context2.Product.Type ==
				REXInterfaceType.AUTODESK_AUTOCAD)
			{
				cboDowelBarMaterial.Enabled = true;
			}

			// Both start disabled here; the branch below enables them again where the type allows.
			edDowelBarDiam.Enabled = false;
			cboDowelBarMaterial.Enabled = false;

			// hooks, bars, materials	
			if ((cboDowelType.Items.Count > 1 && 0 == m_ComboImageIndx1) ||
				1 == m_ComboImageIndx1 || 3 == m_ComboImageIndx1)
			{
				// Reached for index 0 with several items (SIMPLE), index 1 (NO_DOWELS) and index
				// 3. The dowel bar, hooks and material cannot be chosen, so the selectors are
				// disabled and emptied.
				cboDowelHookBottom.Enabled = false;
				cboDowelHookTop.Enabled = false;
				cboDowelBar.Enabled = false;

				cboDowelBarMaterial.OnDisableAction = EOnDisable.EMPTY_VALUE;
				cboDowelBarMaterial.Enabled = false;

				edDowelBarDiam.OnDisableAction = EOnDisable.EMPTY_VALUE;
				edDowelBarDiam.Enabled = false;

				edDowelLength.Enabled = true;

				// The handlers ignore index -1, so m_HookDowelStr, m_RebarDowel and m_HookDowelEnd
				// survive and are reselected in the other branch.
				cboDowelBarMaterial.SelectedIndex = -1;
				cboDowelHookBottom.SelectedIndex = -1;
				cboDowelBar.SelectedIndex = -1;
				cboDowelHookTop.SelectedIndex = -1;
			}
			else
			{
				// With CURRENT, a disabled material combo or diameter box keeps showing its value
				// instead of going blank.
				cboDowelBarMaterial.OnDisableAction = EOnDisable.CURRENT;
				edDowelBarDiam.OnDisableAction = EOnDisable.CURRENT;

				cboDowelHookBottom.Enabled = true;
				cboDowelBar.Enabled = true;
				cboDowelHookTop.Enabled = true;

				if (m_Data.UsingContentGenerator)
				{
					cboDowelBarMaterial.Enabled = true;
					cboDowelBarMaterial.SelectedItem = m_ParamDowel;
				}
				else
				{
					if (bAsd)
					{
						cboDowelBarMaterial.Enabled = true;
					}
				}

				// Restores the remembered objects, e.g. after switching back from a type whose
				// selectors were cleared.
				cboDowelHookBottom.SelectedItem = m_HookDowelStr;
				cboDowelBar.SelectedItem = m_RebarDowel;
				cboDowelHookTop.SelectedItem = m_HookDowelEnd;
			}

			// splices		
			if (3 == m_ComboImageIndx1)
			{
				// L1 to L3 are editable only for index 3, which exists only in the four-item list.
				edL1.Enabled = true;
				edL2.Enabled = true;
				edL3.Enabled = true;

				edL1.Refresh();
				edL2.Refresh();
				edL3.Refresh();
			}
			else
			{
				edL1.Enabled = false;
				edL2.Enabled = false;
				edL3.Enabled = false;
			}

			// Enabled by default; index 1 below disables it again and blanks it.
			edDowelLength.Enabled = true;
			edDowelLength.OnDisableAction = EOnDisable.CURRENT;

			// image
			System.Drawing.Bitmap pBitmap = new System.Drawing.Bitmap(pictureBox1.Width, pictureBox1.Height);
			System.Drawing.Graphics imageGraphics;

			// The bitmap matches the picture box size and each preview is drawn at its top-left
			// corner. A section type outside the four cases leaves it blank.
			imageGraphics = System.Drawing.Graphics.FromImage(pBitmap);

			// Needed because index 0 means SIMPLE when the list has several items but ADDITIONAL
			// when it has one.
			int nItems = cboDowelType.Items.Count;

			// Preview choice: index 0 with several items gives shape 1, index 1 gives shape 2,
			// index 2 or a single item gives shape 3, and anything else gives shape 4.
			if (m_ComboImageIndx1 == 0 && nItems > 1)
			{
				switch (m_Data.GeomData.SectType)
				{
					case (int)Sect.CIRCLE:
						imageGraphics.DrawImage(REX.DReinfColumn.Resources.Images.Images.BMP_dowel_shapebar1_walec, 0, 0);
						break;
					case (int)Sect.RECTANGLE:
						imageGraphics.DrawImage(REX.DReinfColumn.Resources.Images.Images.BMP_dowel_shapebar1, 0, 0);
						break;
					case (int)Sect.DOUBLE_T:
						imageGraphics.DrawImage(REX.DReinfColumn.Resources.Images.Images.BMP_dowel_shapebar1_T, 0, 0);
						break;
					case (int)Sect.L_SECTION:
						imageGraphics.DrawImage(REX.DReinfColumn.Resources.Images.Images.BMP_dowel_shapebar1_L, 0, 0);
						break;
				}
			}
			else if (m_ComboImageIndx1 == 1)
			{
				edDowelLength.Enabled = false;
				edDowelLength.OnDisableAction = EOnDisable.EMPTY_VALUE;
				switch (m_Data.GeomData.SectType)
				{
					case (int)Sect.CIRCLE:
						imageGraphics.DrawImage(REX.DReinfColumn.Resources.Images.Images.BMP_dowel_shapebar2_walec, 0, 0);
						break;
					case (int)Sect.RECTANGLE:
						imageGraphics.DrawImage(REX.DReinfColumn.Resources.Images.Images.BMP_dowel_shapebar2, 0, 0);
						break;
					case (int)Sect.DOUBLE_T:
						imageGraphics.DrawImage(REX.DReinfColumn.Resources.Images.Images.BMP_dowel_shapebar2_T, 0, 0);
						break;
					case (int)Sect.L_SECTION:
						imageGraphics.DrawImage(REX.DReinfColumn.Resources.Images.Images.BMP_dowel_shapebar2_L, 0, 0);
						break;
				}
			}
			else if (m_ComboImageIndx1 == 2 || (m_ComboImageIndx1 == 0 && nItems == 1))
			{
				switch (m_Data.GeomData.SectType)
				{
					case (int)Sect.CIRCLE:
						imageGraphics.DrawImage(REX.DReinfColumn.Resources.Images.Images.BMP_dowel_shapebar3_walec, 0, 0);
						break;
					case (int)Sect.RECTANGLE:
						imageGraphics.DrawImage(REX.DReinfColumn.Resources.Images.Images.BMP_dowel_shapebar3, 0, 0);
						break;
					case (int)Sect.DOUBLE_T:
						imageGraphics.DrawImage(REX.DReinfColumn.Resources.Images.Images.BMP_dowel_shapebar3_T, 0, 0);
						break;
					case (int)Sect.L_SECTION:
						imageGraphics.DrawImage(REX.DReinfColumn.Resources.Images.Images.BMP_dowel_shapebar3_L, 0, 0);
						break;
				}
			}
			else
			{
				switch (m_Data.GeomData.SectType)
				{
					case (int)Sect.CIRCLE:
						imageGraphics.DrawImage(REX.DReinfColumn.Resources.Images.Images.BMP_dowel_shapebar4_walec, 0, 0);
						break;
					case (int)Sect.RECTANGLE:
						imageGraphics.DrawImage(REX.DReinfColumn.Resources.Images.Images.BMP_dowel_shapebar4, 0, 0);
						break;
					case (int)Sect.DOUBLE_T:
						imageGraphics.DrawImage(REX.DReinfColumn.Resources.Images.Images.BMP_dowel_shapebar4_T, 0, 0);
						break;
					case (int)Sect.L_SECTION:
						imageGraphics.DrawImage(REX.DReinfColumn.Resources.Images.Images.BMP_dowel_shapebar4_L, 0, 0);
						break;
				}
			}
			pictureBox1.Image = pBitmap;

			// stirrups
			bool bEnable = m_ComboImageIndx1 != 1;
			// Dowel stirrups are unavailable for index 1. Otherwise their controls follow the
			// stirrups checkbox.
			EnableStirrupControls(bEnable && chkDowelStirrups.Checked);
			chkDowelStirrups.Enabled = bEnable;
			grpDowelStirrups.Enabled = bEnable;
		}

		/// <summary>
		/// enable or disable all controls
		/// </summary>
		private void EnableStirrupControls(bool Enable)
		{
			// The whole group is switched first. The checkbox is then re-enabled so stirrups can
			// be turned back on, and edLength stays read-only because CalculateDowelStirrups fills
			// it.
			EnableControls(Enable, grpDowelStirrups);
			chkDowelStirrups.Enabled = true;
			lblLength.Enabled = false;
			edLength.Enabled = false;
			lblLapSplice.Enabled = false;
			edLapSplice.Enabled = false;

			if (Enable)
			{
				SetStirControls();

				// Lap splice is editable only for rectangular sections with stirrup index 2 or 3.
				if (m_Data.GeomData.SectType == (int)Sect.RECTANGLE)
				{
					bool enable = cboStirType.SelectedIndex > 1;
					edLapSplice.Enabled = enable;
					lblLapSplice.Enabled = enable;
				}
			}
		}
		#endregion
		#region selected or changed events -------------------------

		/// <summary>
		/// initialize section after changing of section type
		/// </summary>
		public void ReInitSection()
		{
			// Redraws the dowel preview for the new section. The stirrup list is rebuilt here only
			// in the AutoCAD product.
			if (bStarted)
			{
				ControlComboImage1();
				if (((Extension)ThisExtension).ThisApplication.Context2.Product.Type == REXInterfaceType.AUTODESK_AUTOCAD)
				{
					SetStirrupType();
				}
			}
		}

		/// <summary> 
		/// Set appropriate stirrup type
		/// </summary>
		private void SetStirrupType()
		{
			// Clearing the items leaves SelectedIndex at -1. The stirrup type list is rebuilt for
			// the current section and the flag stops the handler from marking this as a user
			// choice.
			cboStirType.Items.Clear();
			cboStirType.ImageList = imglstStirTypes;
			m_bStirTypeSetFromCode = true;

			int type = m_Data.GeomData.SectType;
			switch (type)
			{
				case (int)Sect.CIRCLE:
					cboStirType.Items.Add(new ImageComboItem(4));
					cboStirType.SelectedIndex = 0;
					break;
				case (int)Sect.RECTANGLE:
					cboStirType.Items.Add(new ImageComboItem(0));
					cboStirType.Items.Add(new ImageComboItem(1));
					cboStirType.Items.Add(new ImageComboItem(2));
					cboStirType.Items.Add(new ImageComboItem(3));

					// If the user has not chosen a type, the rectangle type is copied from the
					// main stirrup control. Otherwise the stored type is restored, because
					// clearing the list always leaves the index at -1.
					if (!m_bStirTypeSet)
					{
						SetDowelStirrupType();
					}
					else if (cboStirType.SelectedIndex == -1)
					{
						// search for the chosen stirrup type while switching section types
						type = m_Ext.Data.FormsRnfDowelS.StirType;
						// A stored type outside these four leaves the index at -1, which
						// GetTypeDowelStirrups reads as CLOSED.
						switch (type)
						{
							case (int)RnfStirType.CLOSED:
								cboStirType.SelectedIndex = 0;
								break;
							case (int)RnfStirType.SEISMIC:
								cboStirType.SelectedIndex = 1;
								break;
							case (int)RnfStirType.FOUR_LEG:
								cboStirType.SelectedIndex = 2;
								break;
							case (int)RnfStirType.U_LETTER:
								cboStirType.SelectedIndex = 3;
								break;
						}
					}
					break;
				case (int)Sect.L_SECTION:
					cboStirType.Items.Add(new ImageComboItem(5));
					cboStirType.SelectedIndex = 0;
					break;
				case (int)Sect.DOUBLE_T:
					cboStirType.Items.Add(new ImageComboItem(6));
					cboStirType.SelectedIndex = 0;
					break;
			}
			// Reset only after every programmatic selection above has fired its handler.
			m_bStirTypeSetFromCode = false;
		}

		/// <summary> 
		/// Set appropriate dowel stirrup type
		/// </summary>
		public void SetDowelStirrupType()
		{
			// data are needed for getting the section type
			if (m_Data != null && !m_bStirTypeSet)
			{
				// Copies the main stirrup control's type, but only for rectangular sections and
				// only while the user has not picked one.
				m_bStirTypeSetFromCode = true;

				int type = m_Data.GeomData.SectType;
				switch (type)
				{
					case (int)Sect.RECTANGLE:
						switch (m_Ext.userControlStirrup.GetTypeStirrups)
						{
							case RnfStirType.CLOSED:
								cboStirType.SelectedIndex = 0;
								break;
							case RnfStirType.SEISMIC:
								cboStirType.SelectedIndex = 1;
								break;
							case RnfStirType.FOUR_LEG:
								cboStirType.SelectedIndex = 2;
								break;
							case RnfStirType.U_LETTER:
								cboStirType.SelectedIndex = 3;
								break;
						}
						break;
				}
			}
		}

		/// <summary> 
		/// Calculate max, min and default values for dowel stirups component and
		/// set them in the dialog
		/// </summary>
		public void CalculateDowelStirrups()
		{
			// Diameters come from the stirrup and bars controls. The dowel bar diameter and hook
			// bend diameter come from this control's fields.
			double diamStir = m_Ext.userControlStirrup.GetStirDiam;

			double diamBar = m_Ext.userControlBars.GetBarDiam;
			double barHookD = m_Ext.userControlBars.GetBarHookBendDiam;

			double diamRnf = m_RebarDowel.Diameter;
			double hookD = m_ParamDowel.BendHookDiameter;

			double limit = 0.002;

			// Nothing is recalculated unless both the stirrup and main bar diameters exceed 0.002.
			if (diamStir > limit && diamBar > limit)
			{
				double length = 0;
				double hookLengthEnd = 0;

				RnfDowelType type = GetDowelType;		// type of the dowels

				if (type == RnfDowelType.SIMPLE || type == RnfDowelType.BENT)
				{
					// edDowelLength holds a coefficient times a diameter. For SIMPLE or BENT it
					// uses the main bar diameter, e.g. 40 × 0.02 = 0.8.
					length = m_Dfm.GetDataBase(edDowelLength) * diamBar;

					REXHook pEnd = m_Ext.userControlBars.GetHookEnd; // end bar hook
					// The hook is counted only when it bends (angle above 0.01) and has a bend
					// diameter. For example, bend 0.16 with bar 0.02 gives 0.5 × 0.16 + 0.02 =
					// 0.1.
					if (pEnd != null &&					// straight or no end bar hook
						pEnd.Angle > 0.01)
						hookLengthEnd = (barHookD > 0.01) ? (0.5 * barHookD + diamBar) : 0;
					else
						hookLengthEnd = 0;
				}
				else		// ADDITIONAL or NO_DOWELS
				{
					// For ADDITIONAL and NO_DOWELS, the dowel bar's own diameter and its end hook
					// are used instead.
					length = m_Dfm.GetDataBase(edDowelLength) * diamRnf;

					if (m_HookDowelEnd != null &&					// straight or no end bar hook
						m_HookDowelEnd.Angle > 0.01)				// straight or no end bar hook
					{
						hookLengthEnd = (hookD > 0.01) ? (0.5 * hookD + diamRnf) : 0;
					}
					else
						hookLengthEnd = 0;
				}

				// calculate max and min values
				Data.UserCntrlDowelStirr cd = m_Data.FormsRnfDowelS;
				// Current control values are copied into the data object first, because
				// CalculateMaxMin works on them and returns bounds and a count.
				cd.StirSpacing = m_Dfm.GetDataBase(edStirSpacing);
				cd.StirOffset = m_Dfm.GetDataBase(edStirOffset);
				cd.StirLapSplice = m_Dfm.GetDataBase(edLapSplice);
				cd.StirCount = (int)updnStirCount.Value;
				cd.DowelStirrupsExist = chkDowelStirrups.Checked;
				cd.UseCount = chkStirCount.Checked;
				cd.UseSpacing = chkStirSpacing.Checked;
				cd.UseOffset = chkStirOffset.Checked;
				cd.StirTypeSet = m_bStirTypeSet;

				// Afterwards cd holds the limits and defaults applied below, and edLength is set
				// to the computed dowel length.
				cd.CalculateMaxMin(length, diamStir, hookLengthEnd);

				// set calculated max and min values in the dialog
				m_Dfm.SetBaseMinValue(edStirOffset, true, cd.MinOffset);
				m_Dfm.SetBaseMaxValue(edStirOffset, true, cd.MaxOffset);

				m_Dfm.SetBaseMinValue(edStirSpacing, true, cd.MinSpacing);
				m_Dfm.SetBaseMaxValue(edStirSpacing, true, cd.MaxSpacing);

				m_Dfm.SetBaseMinValue(edLapSplice, true, cd.MinLapSplice);
				m_Dfm.SetBaseMaxValue(edLapSplice, true, cd.MaxLapSplice);

				// set calculated stirrup count value and bounds in the dialog
				updnStirCount.Minimum = cd.MinCount;
				// The count's Value is then assigned only when it differs from the computed count.
				updnStirCount.Maximum = cd.MaxCount;
				// set the value also when there is no change, otherwise it won't
				// be possible to enter it in the GUI
				if (updnStirCount.Value != cd.StirCount) updnStirCount.Value = cd.StirCount;

				// set calculated default CONTROLS values in the dialog if user did not use them
				// ++ value of a control in the dialog could be zero
				if (Math.Abs(m_Dfm.GetDataBase(edStirSpacing) -
					cd.StirSpacing) > REXGeometry.EpsilonDouble)
					m_Dfm.SetDataBase(edStirSpacing, cd.StirSpacing);
				// Spacing and offset are written back only when they differ from the computed
				// value by more than the geometry epsilon.
				if (Math.Abs(m_Dfm.GetDataBase(edStirOffset) -
					cd.StirOffset) > REXGeometry.EpsilonDouble)
					m_Dfm.SetDataBase(edStirOffset, cd.StirOffset);
				// -- value of a control in the dialog could be zero

				m_Dfm.SetDataBase(edLength, length);
			}
		}

		/// <summary>
		/// enable and disable stirrups controls
		/// </summary>
		private void SetStirControls()
		{
			// Works only while the group is enabled.
			if (grpDowelStirrups.Enabled)
			{
				bool value = chkStirCount.Checked;
				lblStirCount.Enabled = value;
				updnStirCount.Enabled = value;

				bool bOne = false;

				// Counting with exactly one stirrup disables both spacing and offset, including
				// their checkboxes. E.g. count mode with value 1 greys all six controls.
				if (value)	// enable up down control
				{
					if (1 == updnStirCount.Value) bOne = true;
				}

				value = chkStirSpacing.Checked;
				lblStirSpacing.Enabled = value;
				edStirSpacing.Enabled = value;

				value = chkStirOffset.Checked;
				lblOffset.Enabled = value;
				edStirOffset.Enabled = value;

				if (bOne)
				{
					chkStirSpacing.Enabled = false;
					lblStirSpacing.Enabled = false;
					edStirSpacing.Enabled = false;

					chkStirOffset.Enabled = false;
					lblOffset.Enabled = false;
					edStirOffset.Enabled = false;
				}
				else
				{
					chkStirSpacing.Enabled = true;
					chkStirOffset.Enabled = true;
				}
			}
		}

		/// <summary>
		/// When dowels.bars type is changed
		/// </summary>
		private void cboDowelType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Runs even before bStarted is set, so the preview and enabled state always follow the
			// selection.
			m_ComboImageIndx1 = cboDowelType.SelectedIndex;
			ControlComboImage1();
		}

		/// <summary>
		/// when kind of starting hook was changed
		/// </summary>
		private void cboDowelHookBottom_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cboDowelHookBottom.SelectedIndex >= 0)
			{
				// Only real selections replace the field. Resetting to -1 keeps the previous hook.
				m_HookDowelStr = cboDowelHookBottom.SelectedItem as REXHook;
			}
		}

		private void cboDowelBar_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cboDowelBar.SelectedIndex >= 0)
			{
				m_RebarDowel = cboDowelBar.SelectedItem as REXBar;
			}
			// The material combo is refilled on every bar change, keeping m_ParamDowel selected if
			// the new bar offers it.
			ControlComboSteel(cboDowelBar, cboDowelBarMaterial, m_ParamDowel, edDowelBarDiam);

			if (bStarted)
			{
				CalculateDowelStirrups();
			}
		}

		private void cboDowelHookTop_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cboDowelHookTop.SelectedIndex >= 0)
			{
				m_HookDowelEnd = cboDowelHookTop.SelectedItem as REXHook;
			}

			if (bStarted)
			{
				CalculateDowelStirrups();
			}
		}

		private void cboDowelBarMaterial_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cboDowelBarMaterial.SelectedIndex >= 0)
			{
				// Only stores the material. Stirrup bounds are not recalculated here.
				m_ParamDowel = cboDowelBarMaterial.SelectedItem as REXBarParam;
			}
		}

		/// <summary>
		/// Enabling also calls SetDialog, which reloads everything from stored data and replaces
		/// values not yet saved with SetData.
		/// </summary>
		public void EnableControls(bool Enable)
		{
			if (Enable)
			{
				foreach (object obj in Controls)
				{
					((System.Windows.Forms.Control)obj).Enabled = true;
				}

				SetDialog();
			}
			else
			{
				foreach (System.Windows.Forms.Control cnt in this.Controls)
				{
					cnt.Enabled = false;

					if (!(cnt is System.Windows.Forms.GroupBox))
					{
						cnt.BackColor = System.Drawing.SystemColors.Window;
					}
				}
			}
		}

		/// <summary>
		/// Switches every control in the group. Disabled labels and combos get the control colour;
		/// other disabled controls keep the window colour.
		/// </summary>
		public void EnableControls(bool Enable, System.Windows.Forms.GroupBox grp)
		{
			if (Enable)
			{
				foreach (System.Windows.Forms.Control cnt in grp.Controls)
				{
					cnt.Enabled = true;
					if (cnt is System.Windows.Forms.ComboBox)
					{
						cnt.BackColor = System.Drawing.SystemColors.Window;
					}
				}
			}
			else
			{
				foreach (System.Windows.Forms.Control cnt in grp.Controls)
				{
					cnt.Enabled = false;

					if (!(cnt is System.Windows.Forms.GroupBox))
					{
						if (cnt is System.Windows.Forms.Label)
						{
							cnt.BackColor = System.Drawing.SystemColors.Control;
						}
						else if (cnt is System.Windows.Forms.ComboBox)
						{
							cnt.BackColor = System.Drawing.SystemColors.Control;
						}
						else
						{
							cnt.BackColor = System.Drawing.SystemColors.Window;
						}
					}
				}
			}
		}

		private void EnableDowelControls(bool Enabled)
		{
			if (!Enabled)
			{
				// Turning dowels off selects index 1, which is NO_DOWELS in both the four- and
				// two-item lists. The handler then redraws the preview.
				if (cboDowelType.Items.Count > 1)
					cboDowelType.SelectedIndex = 1;
				cboDowelBarMaterial.OnDisableAction = EOnDisable.EMPTY_VALUE;
				edDowelBarDiam.OnDisableAction = EOnDisable.EMPTY_VALUE;
			}
			// After enabling, ControlComboImage1 disables again the controls the current type does
			// not use.
			EnableControls(Enabled, groupBox2);
			if (Enabled)
				ControlComboImage1();
			// Stays usable so dowels can be turned back on.
			chkDowelsExist.Enabled = true;
		}

		private void chkDowelsExist_CheckedChanged(object sender, EventArgs e)
		{
			if (bStarted)
			{
				EnableDowelControls(chkDowelsExist.Checked);
			}
		}

		private void chkDowelStirrups_CheckedChanged(object sender, EventArgs e)
		{
			if (bStarted)
			{
				EnableStirrupControls(chkDowelStirrups.Checked);

				// this is needed to disable the enabling of the first tab
				// page when the second tab page is enabled
				if (chkDowelStirrups.Checked)
				{
					ControlComboImage1();
				}
			}
		}

		/// <summary>
		/// Only a user selection marks the type as chosen. The lap splice state is refreshed
		/// because it depends on the selected index.
		/// </summary>
		private void cboStirType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (bStarted)
			{
				if (!m_bStirTypeSetFromCode)
				{
					m_bStirTypeSet = true;
				}
				EnableStirrupControls(chkDowelStirrups.Checked);
			}
		}

		/// <summary>
		/// check boxes for stirrups controls
		/// </summary>
		private void checkStir_CheckedChanged(object sender, EventArgs e)
		{
			// Shared by the count, spacing and offset checkboxes. Field states are updated before
			// the bounds are recalculated.
			if (bStarted)
			{
				SetStirControls();
				CalculateDowelStirrups();
			}
		}

		/// <summary>
		/// control for number of stirrups
		/// </summary>
		private void updnStirCount_ValueChanged(object sender, EventArgs e)
		{
			// Recalculates first so the count is within the new bounds before SetStirControls
			// checks whether it is 1.
			if (bStarted)
			{
				CalculateDowelStirrups();
				SetStirControls();
			}
		}

		/// <summary>
		/// control for distance range
		/// </summary>
		private void edStirSpacing_Validated(object sender, EventArgs e)
		{
			// Recalculates once the spacing entry has been accepted, which may adjust the other
			// stirrup values.
			if (bStarted)
				CalculateDowelStirrups();
		}

		/// <summary>
		/// control for distance from top surface
		/// </summary>
		private void edStirOffset_Validated(object sender, EventArgs e)
		{
			if (bStarted)
				CalculateDowelStirrups();
		}

		/// <summary>
		/// control for length of column
		/// </summary>
		private void editBox4_Validated(object sender, EventArgs e)
		{
			// The dowel length coefficient feeds the length CalculateDowelStirrups derives, so the
			// bounds are recomputed after each accepted edit.
			if (bStarted)
			{
				CalculateDowelStirrups();
			}
		}
		#endregion
	}
}
