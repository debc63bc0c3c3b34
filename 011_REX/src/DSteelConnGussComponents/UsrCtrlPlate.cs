/*
 * Edits a gusset plate's dimensions, offsets and material, and for simple connections also its
 * fastening type and placement. SetParameters must run first, since it stores the extension, its
 * unit manager dfm, the data container and the image resource names that the later methods read.
 * SetLayout then registers the fourteen edit boxes as length fields and fills the material list.
 * SetDialog copies the plate values into the controls and SetData copies them back. For welded
 * plates one placement combo index encodes two values, whether the plate meets the main member's
 * corner and vertical versus diagonal profile position; SetComboBitmaps, SetData and the combo's
 * handler share that mapping, and onSetDialog keeps handlers from writing to the data while
 * SetDialog fills the controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using REX.Controls.Forms;
using REX.Common.Engine.Controls;
using REX.DSteelConnGuss;
using Autodesk.REX.Framework;
using REX.Common;

namespace REX.DSteelConnGussComponents
{
    public partial class UsrCtrlPlate : REXExtensionControl
    {
        #region Zaèlenìné promìnné
		private Data m_Data;
		private REXDFM dfm;
		/// <summary>
		/// Plate parameters read and written by the methods below, taken from m_Data.gussetPlate in
		/// SetParameters.
		/// </summary>
		Data.PlateParams m_Plate;
        /// <summary>
        /// Resource names of the placement images. Entries 0 and 1 serve bolted plates and entries
        /// 2 to 5 serve welded ones, so at least six are needed when a welded plate uses the CM66
        /// or EURO code.
        /// </summary>
        string[] m_Combos;
        System.Resources.ResourceManager m_ResourceManager;
        #endregion

        #region Konstruktor
        /// <summary>
        /// Konstruktor ovladaèe Desky
        /// </summary>
        public UsrCtrlPlate()
        {
			InitializeComponent();
			typeComboBox.AdjustToCurrentResolution();
        }
        #endregion


        #region Metody
        /// <summary>
        /// Nastaví soukromé promìnné
        /// </summary>
        /// <param name="Ext"> Objekt pøíslušného rozšíøení</param>
        /// <param name="data"> Reference na datový kontejner komponenty</param>
        /// <param name="img"> Pole obrázkù pùdorysù pro grafický panel</param>
        /// <param name="combos"> Pole obrázkù pro comboboxy</param>
        /// <param name="ResourceManager"> Správce zdrojù</param>
        public void SetParameters(REXExtension Ext, Data data, string[] img, string[] combos, System.Resources.ResourceManager ResourceManager)
        {
            // SetLayout, SetDialog and SetData all go through dfm and m_Data stored here, so this
            // method has to be called before any of them.
            ThisExtension = Ext;
            dfm = Ext.DFM;
            m_Data = data;
            m_Plate = m_Data.gussetPlate;
            // Only the simple, cross and flange types pick a plan picture, from img[0], img[1] and
            // img[2]; any other type leaves the picture box unchanged.
            switch (m_Data.globalParams.connectionType)
            {
                case Data.GlobalParams.ConnectionType.simple: 
                    pictureBox.Image = (System.Drawing.Bitmap)ResourceManager.GetObject(img[0]); 
                    break;
                case Data.GlobalParams.ConnectionType.cross: 
                    pictureBox.Image = (System.Drawing.Bitmap)ResourceManager.GetObject(img[1]); 
                    break;
                case Data.GlobalParams.ConnectionType.flange: 
                    pictureBox.Image = (System.Drawing.Bitmap)ResourceManager.GetObject(img[2]); 
                    break;
            }
            m_Combos = combos;
            m_ResourceManager = ResourceManager;
        }

        /// <summary>
        /// Propojí jednotlivé editboxy s kolekcí editboxù Øídicího prvku jednotek a nastaví  poèáteèní hodnoty
        /// </summary>
        public void SetLayout()
        {
			REXTools.UpdateUnitName(ThisExtension, this);
			dfm.AddUnitObject(lpEditBox, EUnitType.UT_LENGTH, 1);
			dfm.AddUnitObject(hpEditBox, EUnitType.UT_LENGTH, 1);
			dfm.AddUnitObject(tpEditBox, EUnitType.UT_LENGTH, 1);
			dfm.AddUnitObject(h1EditBox, EUnitType.UT_LENGTH, 1);
			dfm.AddUnitObject(v1EditBox, EUnitType.UT_LENGTH, 1);
			dfm.AddUnitObject(h2EditBox, EUnitType.UT_LENGTH, 1);
			dfm.AddUnitObject(v2EditBox, EUnitType.UT_LENGTH, 1);
			dfm.AddUnitObject(v4EditBox, EUnitType.UT_LENGTH, 1);
			dfm.AddUnitObject(h4EditBox, EUnitType.UT_LENGTH, 1);
			dfm.AddUnitObject(v3EditBox, EUnitType.UT_LENGTH, 1);
			dfm.AddUnitObject(h3EditBox, EUnitType.UT_LENGTH, 1);
			dfm.AddUnitObject(ehEditBox, EUnitType.UT_LENGTH, 1);
			dfm.AddUnitObject(evEditBox, EUnitType.UT_LENGTH, 1);
			dfm.AddUnitObject(e0EditBox, EUnitType.UT_LENGTH, 1);
			// Plate length, height and thickness get a positive minimum of 1e-12, while every
			// other box below gets 0.
			dfm.SetBaseMinValue(lpEditBox, true, 1e-12);
            dfm.SetBaseMinValue(hpEditBox, true, 1e-12);
            dfm.SetBaseMinValue(tpEditBox, true, 1e-12);
            dfm.SetBaseMinValue(h1EditBox, true, 0);
            dfm.SetBaseMinValue(v1EditBox, true, 0);
            dfm.SetBaseMinValue(h2EditBox, true, 0);
            dfm.SetBaseMinValue(v2EditBox, true, 0);
            dfm.SetBaseMinValue(v4EditBox, true, 0);
            dfm.SetBaseMinValue(h4EditBox, true, 0);
            dfm.SetBaseMinValue(v3EditBox, true, 0);
            dfm.SetBaseMinValue(h3EditBox, true, 0);
            dfm.SetBaseMinValue(ehEditBox, true, 0);
            dfm.SetBaseMinValue(evEditBox, true, 0);
            dfm.SetBaseMinValue(e0EditBox, true, 0);

            // Items are appended, not replaced, and the handler below is added again on each call,
            // so SetLayout is meant to run once per control.
            MaterialComboBox.Items.AddRange(m_Data.globalParams.availableMaterials);

            dfm.ControlUnitObjectLostFocus += new REXDFM.EventHandlerLost(dfm_ControlUnitObjectLostFocus);
        }
        /// <summary>
        /// True only while SetDialog moves data into the controls; the radio button and placement
        /// combo handlers return early while it is set, so the data they would overwrite stays as
        /// loaded.
        /// </summary>
        bool onSetDialog;

        /// <summary>
        /// Nastaví hodnoty z datového kontejneru komponenty na øídicí prvek
        /// </summary>
        public void SetDialog()
        {
            onSetDialog = true;

			bool simpleConnection = m_Data.globalParams.connectionType == Data.GlobalParams.ConnectionType.simple;
            bool connectToFlange  = m_Data.globalParams.connectionType == Data.GlobalParams.ConnectionType.flange;

			dfm.SetDataBase(lpEditBox, m_Plate.lp);
            dfm.SetDataBase(hpEditBox, m_Plate.hp);
            dfm.SetDataBase(tpEditBox, m_Plate.tp);
            dfm.SetDataBase(h1EditBox, m_Plate.h1);
            dfm.SetDataBase(v1EditBox, m_Plate.v1);
            dfm.SetDataBase(h2EditBox, m_Plate.h2);
            dfm.SetDataBase(v2EditBox, m_Plate.v2);
            dfm.SetDataBase(v4EditBox, m_Plate.v4);
            dfm.SetDataBase(h4EditBox, m_Plate.h4);
            dfm.SetDataBase(v3EditBox, m_Plate.v3);
            dfm.SetDataBase(h3EditBox, m_Plate.h3);
            dfm.SetDataBase(ehEditBox, m_Plate.eh);
            dfm.SetDataBase(evEditBox, m_Plate.ev);
            dfm.SetDataBase(e0EditBox, m_Plate.e0);

            MaterialComboBox.SelectedItem = m_Plate.materialName;

			plate2constructionGroupBox.Visible = simpleConnection;
			if (simpleConnection)
            {
                // SetComboBitmaps runs before the radio buttons are set because it builds the
                // items from m_Plate.fixType; the radio button handler that would rebuild them
                // again is muted by onSetDialog.
                SetComboBitmaps();
                BoltedRadioButton.Checked = m_Plate.fixType == Data.FixTypeParams.bolted;
                WeldedRadioButton.Checked = m_Plate.fixType == Data.FixTypeParams.welded;
            }
            typeComboBox.Visible = simpleConnection;

            // The e0 row is shown only for flange connections.
            e0DescriptionLabel.Visible = connectToFlange;
            e0label.Visible = connectToFlange;
            e0EditBox.Visible = connectToFlange;

            // The rows check box ends up hidden whatever the connection type.
            rowsCheckBox.Visible = false;

            onSetDialog = false;
        }

        /// <summary>
        /// Nastaví hodnoty ze zoviadacích prvkù do kontejneru
        /// </summary>
        public void SetData()
        {
			m_Plate.lp = dfm.GetDataBase(lpEditBox);
			m_Plate.hp = dfm.GetDataBase(hpEditBox);
			m_Plate.tp = dfm.GetDataBase(tpEditBox);
			m_Plate.h1 = dfm.GetDataBase(h1EditBox);
			m_Plate.v1 = dfm.GetDataBase(v1EditBox);
			m_Plate.h2 = dfm.GetDataBase(h2EditBox);
			m_Plate.v2 = dfm.GetDataBase(v2EditBox);
			m_Plate.v4 = dfm.GetDataBase(v4EditBox);
			m_Plate.h4 = dfm.GetDataBase(h4EditBox);
			m_Plate.v3 = dfm.GetDataBase(v3EditBox);
			m_Plate.h3 = dfm.GetDataBase(h3EditBox);
			m_Plate.eh = dfm.GetDataBase(ehEditBox);
			m_Plate.ev = dfm.GetDataBase(evEditBox);
			m_Plate.e0 = dfm.GetDataBase(e0EditBox);

            // For a drop-down list this is the selected item's text, or an empty string when
            // nothing is selected.
            m_Plate.materialName = MaterialComboBox.Text;

            bool simpleConnection = m_Data.globalParams.connectionType == Data.GlobalParams.ConnectionType.simple;
            // The fix type is read only for simple connections; an unchecked Bolted button counts
            // as welded.
            if (simpleConnection) m_Plate.fixType = BoltedRadioButton.Checked ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
            // Bolted plates have two images: index 0 means vertical, anything else, including -1
            // for no selection, means diagonal.
            if (simpleConnection && m_Plate.fixType == Data.FixTypeParams.bolted)
            {
                m_Plate.profilePosition = typeComboBox.SelectedIndex == 0 ? Data.PlateParams.ProfilePosition.vertical : Data.PlateParams.ProfilePosition.diagonal;
            }
            else if (simpleConnection)
            {
                // Welded decoding, e.g. index 3 sets isPlateToMainCorner false and the diagonal
                // position; with no selection (-1) neither value changes.
                // typeComboBox_SelectedIndexChanged uses the same table and SetComboBitmaps
                // encodes it in reverse.
                switch(typeComboBox.SelectedIndex)
                {
                    case 0: 
						m_Data.plateConnectors.isPlateToMainCorner = true;
						m_Plate.profilePosition = Data.PlateParams.ProfilePosition.vertical;
                        break;
						
					case 1: 
						m_Data.plateConnectors.isPlateToMainCorner = false;
						m_Plate.profilePosition = Data.PlateParams.ProfilePosition.vertical;
						break;
						
					case 2: 
						m_Data.plateConnectors.isPlateToMainCorner = true;
						m_Plate.profilePosition = Data.PlateParams.ProfilePosition.diagonal;
						break;
						
					case 3: 
						m_Data.plateConnectors.isPlateToMainCorner = false;
						m_Plate.profilePosition = Data.PlateParams.ProfilePosition.diagonal;
                        break;
                }
            }

            onSetDialog = false;
        }

        /// <summary>
        /// Do comboboxu umístìní plátu nastaví pøíslušné výkresy sloužící k názorné ukázce možností umístìní
        /// </summary>
        private void SetComboBitmaps()
        {
            // Items and images are both emptied first, so a rebuild after a fix-type change keeps
            // no images of the other type; item n is created with the number n, matching the n-th
            // image added.
            typeComboBox.Items.Clear();
            typeComboBox.ImageList.Images.Clear(); typeComboBox.ImageList.ImageSize = new Size(55, 55);

            switch (m_Plate.fixType)
            {
                case Data.FixTypeParams.bolted:
                    typeComboBox.ImageList.Images.Add((Image)m_ResourceManager.GetObject(m_Combos[0]));
                    typeComboBox.ImageList.Images.Add((Image)m_ResourceManager.GetObject(m_Combos[1]));
                    typeComboBox.Items.Add(new ImageComboItem(0));
                    typeComboBox.Items.Add(new ImageComboItem(1));
                    break;
                case Data.FixTypeParams.welded:
                    // CM66 and EURO get a fourth welded layout from m_Combos[5]; other codes get
                    // three.
                    if (m_Data.globalParams.code == Data.JointCodeNumber.CM66 || m_Data.globalParams.code == Data.JointCodeNumber.EURO)
                    {
                        typeComboBox.ImageList.Images.Add((Image)m_ResourceManager.GetObject(m_Combos[2]));
                        typeComboBox.ImageList.Images.Add((Image)m_ResourceManager.GetObject(m_Combos[3]));
                        typeComboBox.ImageList.Images.Add((Image)m_ResourceManager.GetObject(m_Combos[4]));
                        typeComboBox.ImageList.Images.Add((Image)m_ResourceManager.GetObject(m_Combos[5]));
                        typeComboBox.Items.Add(new ImageComboItem(0));
                        typeComboBox.Items.Add(new ImageComboItem(1));
                        typeComboBox.Items.Add(new ImageComboItem(2));
                        typeComboBox.Items.Add(new ImageComboItem(3));
                    }
                    else
                    {
                        typeComboBox.ImageList.Images.Add((Image)m_ResourceManager.GetObject(m_Combos[2]));
                        typeComboBox.ImageList.Images.Add((Image)m_ResourceManager.GetObject(m_Combos[3]));
                        typeComboBox.ImageList.Images.Add((Image)m_ResourceManager.GetObject(m_Combos[4]));
                        typeComboBox.Items.Add(new ImageComboItem(0));
                        typeComboBox.Items.Add(new ImageComboItem(1));
                        typeComboBox.Items.Add(new ImageComboItem(2));
                    }
                    break;
            }

            typeComboBox.Refresh();

            // Bolted: vertical selects item 0 and diagonal item 1. Outside SetDialog this
            // assignment raises typeComboBox_SelectedIndexChanged, which decodes it back to the
            // same position.
            if (m_Plate.fixType == Data.FixTypeParams.bolted)
            {
                int index = m_Plate.profilePosition == Data.PlateParams.ProfilePosition.vertical ? 0 : 1;
                typeComboBox.SelectedIndex = index;
                return;
            }

            // Welded encoding: 0 corner and vertical, 1 not corner and vertical, 2 corner and
            // diagonal, 3 not corner and diagonal.
            int pictureIndex = 0;
			if (m_Data.plateConnectors.isPlateToMainCorner && m_Plate.profilePosition == Data.PlateParams.ProfilePosition.vertical)
			{
				pictureIndex = 0;
			}
			if (!m_Data.plateConnectors.isPlateToMainCorner && m_Plate.profilePosition == Data.PlateParams.ProfilePosition.vertical)
			{
				pictureIndex = 1;
			}
	
			if (m_Data.plateConnectors.isPlateToMainCorner && m_Plate.profilePosition == Data.PlateParams.ProfilePosition.diagonal)
			{
				pictureIndex = 2;
			}
			
			if (!m_Data.plateConnectors.isPlateToMainCorner && m_Plate.profilePosition == Data.PlateParams.ProfilePosition.diagonal)
			{
				// Codes without the fourth image fall back to item 2. E.g. under a code other than
				// CM66 or EURO, a non-corner diagonal plate selects 2, and if the combo handler
				// then runs it decodes 2 as a corner plate, setting isPlateToMainCorner to true.
				if (m_Data.globalParams.code == Data.JointCodeNumber.CM66 || m_Data.globalParams.code == Data.JointCodeNumber.EURO)
				{
					pictureIndex = 3;
				}
				else
				{
					pictureIndex = 2;
				}
			}

            // Setting the index after the rebuild raises the combo handler unless onSetDialog is
            // set.
            typeComboBox.SelectedIndex = pictureIndex;
        }
        #endregion

        #region Obsluhy udalostí
        /// <summary>
        /// Obsluha události vyvolané zmìnou spojovacího prostøedku
        /// </summary>
        /// <param name="sender">Objekt vyvolávající událost</param>
        /// <param name="e">Argumenty události</param>
        private void BoltedRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons sit in the same group box, so checking Welded unchecks Bolted and
            // this handler runs for either choice.
            if (onSetDialog) return;
            RadioButton rb = sender as RadioButton;
            m_Plate.fixType = rb.Checked ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
            // The rows check box is enabled only for bolted plates.
            rowsCheckBox.Enabled = rb.Checked;

            // The item set depends on the fix type, so the combo is rebuilt and reselected from
            // the stored position.
            SetComboBitmaps();
        }

        /// <summary>
        /// Obsluha události ztráty fokusu v editboxech jednotek
        /// </summary>
        /// <param name="sender">Objekt vyvolávající událost</param>
        private void dfm_ControlUnitObjectLostFocus(REX.Controls.Common.IUnitObject sender)
        {
        }

        /// <summary>
        /// Obsluha události vyvolané zmìnou umístìní øadì
        /// </summary>
        /// <param name="sender">Objekt vyvolávající událost</param>
        /// <param name="e">Argumenty události</param>
        private void rowsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            // Checked means vertical and unchecked diagonal; unlike the other handlers this one
            // does not test onSetDialog, so it writes to the plate whenever it fires.
            m_Plate.profilePosition = cb.Checked ? Data.PlateParams.ProfilePosition.vertical : Data.PlateParams.ProfilePosition.diagonal;

            SetComboBitmaps();
        }

        /// <summary>
        /// Obsluha události vyvolané zmìnou polohy plochy plátu pro pøipojení prutù
        /// </summary>
        /// <param name="sender">Objekt vyvolávající událost</param>
        /// <param name="e">Argumenty události</param>
        private void typeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (onSetDialog) return;
            // Bolted decoding matches SetData: index 0 is vertical, anything else diagonal.
            if (m_Plate.fixType == Data.FixTypeParams.bolted)
            {
                m_Plate.profilePosition = typeComboBox.SelectedIndex == 0 ? Data.PlateParams.ProfilePosition.vertical : Data.PlateParams.ProfilePosition.diagonal;
                return;
            }
            // Welded decoding matches SetData; an index of -1 matches no case and leaves both
            // values unchanged.
            switch (typeComboBox.SelectedIndex)
            {
                case 0: 
					m_Data.plateConnectors.isPlateToMainCorner = true;
					m_Plate.profilePosition = Data.PlateParams.ProfilePosition.vertical;
                    break;
					
				case 1: 
					m_Data.plateConnectors.isPlateToMainCorner = false;
					m_Plate.profilePosition = Data.PlateParams.ProfilePosition.vertical;
                    break;
					
                case 2: 
					m_Data.plateConnectors.isPlateToMainCorner = true;
					m_Plate.profilePosition = Data.PlateParams.ProfilePosition.diagonal;
                    break;
					
                case 3: 
					m_Data.plateConnectors.isPlateToMainCorner = false;
					m_Plate.profilePosition = Data.PlateParams.ProfilePosition.diagonal;
					break;
			}
        }
        #endregion
    }
}
