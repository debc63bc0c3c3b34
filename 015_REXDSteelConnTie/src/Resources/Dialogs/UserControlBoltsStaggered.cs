namespace REX.DSteelConnTie.Resources.Dialogs
{
    using Autodesk.REX.Framework;
    using Common.Engine;
    using Controls.Common;
    using Controls.Forms;
    using System;
    using System.Windows.Forms;

    /// <summary>  Class User Control Bolts.  </summary>
    internal partial class UserControlBolts : REX.Common.REXExtensionControl
    {
        // Special constant.
        private const double EPS = 1E-12;

        // String's array for ConnectionCategory's constants.     
        private string[] availableConnectionCategories = { "D", "E", "F" };

        // String's array for Bolts Arrangement's constants.     
        private string[] availableBoltsArrangements =
            {
              REX.DSteelConnTie.Resources.Strings.Texts.ControlBolts_Arrangement_Rectangular,
              REX.DSteelConnTie.Resources.Strings.Texts.ControlBolts_Arrangement_Edge,
              REX.DSteelConnTie.Resources.Strings.Texts.ControlBolts_Arrangement_Staggered
            };         

        // Dialog's flag.
        private bool onSetFlag;             

        // Plates data.
        private Data.PlatesParams plates;

        /// <summary>   Initializes a new instance of the <see cref="UserControlBolts"/> class.  </summary>
        /// <remarks>   
        /// Default Constructor.  
        /// </remarks> 
        public UserControlBolts()
        {
            // Initialize UserControl.
            this.InitializeComponent();
        }

        /// <summary>   Initializes a new instance of the <see cref="UserControlBolts"/> class.  </summary>
        /// <param name="Ext">  The extension.  </param>
        /// <remarks>  
        /// Constructor (common).  
        /// </remarks> 
        public UserControlBolts(Common.REXExtension Ext) : base(Ext)
        {
            // Initialize UserControl.
            this.InitializeComponent();
        }

        #region Properties

        /// <summary>   Gets or sets the connection image.  </summary>
        /// <value> The connection image.   </value>
        /// <remarks>   
        /// Property for connection image.  
        /// </remarks> 
        public ImageDrawing ConnImage
        {
            // This must be assigned before SetDialog_Common, AdjustControls, SetArrangement,
            // SetStiffenersType or OnPlatesChanged run. Only
            // arrangementComboBox_SelectedIndexChanged checks it for null.
            get;
            set;
        }
        #endregion

        #region Public methods

        /// <summary>   Adjust the controls. </summary>
        /// <remarks>    
        /// <para>Invoked to adjust the controls, i.e. to disable some of them and signs. The invocation of this method is triggered by:</para>
        /// <list type="number"> 
        /// <item>
        /// <term>Result dialog</term>
        /// <description>the method <see cref="Dialogs.DialogBolts.OnTerminated()"/>.</description> 
        /// </item>
        /// </list>
        /// </remarks>
        public void AdjustControls()
        {
            // Get local data.
            Data data = ((Extension)this.ThisExtension).ThisData;

            // Setting controls.
            this.connectionCategoryComboBox.Items.Clear();
            this.connectionCategoryComboBox.Items.AddRange(this.availableConnectionCategories);
            // JS8 uses "a" symbols for edge distances and spacings; other codes use "e" and "p".
            if (data.code == REX.Common.Steel.Connections.JointCodeNumber.JS8)
            {
                // Rectangular shows a single count and single-index symbols. Edge and Staggered
                // show separate horizontal and vertical variants.
                if (this.ConnImage.Params.boltsArrangement == Data.BoltsParams.ArrangementType.Rectangular)
                {
                    this.nhLabel.Text = "n{b} =";
                    this.e2vLabel.Text = "a{1} =";
                    this.phLabel.Text = "a =";
                }
                else   // Data.BoltsParams.ArrangementType.Edge || Data.BoltsParams.ArrangementType.Staggered
                {
                    this.nhLabel.Text = "n{H} =";
                    this.e2vLabel.Text = "a{2V} =";
                    this.phLabel.Text = "a{2} =";
                }
                this.e2hLabel.Text = "a{2H} =";
                this.e1hLabel.Text = "a{1H} =";
                this.e1vLabel.Text = "a{1V} =";
                this.pvLabel.Text = "a{1} =";
            }
            else
            {
                if (this.ConnImage.Params.boltsArrangement == Data.BoltsParams.ArrangementType.Rectangular)
                {
                    this.nhLabel.Text = "n{b} =";
                    this.e2vLabel.Text = "e{1} =";
                    this.phLabel.Text = "p =";
                }
                else   // Data.BoltsParams.ArrangementType.Edge || Data.BoltsParams.ArrangementType.Staggered
                {
                    this.nhLabel.Text = "n{H} =";
                    this.e2vLabel.Text = "e{2V} =";
                    this.phLabel.Text = "p{2} =";
                }
                this.e2hLabel.Text = "e{2H} =";
                this.e1hLabel.Text = "e{1H} =";
                this.e1vLabel.Text = "e{1V} =";
                this.pvLabel.Text = "p{1} =";
                // The list was just rebuilt from D, E and F, so index 2 is always "F". Category F
                // is offered only for JS8.
                this.connectionCategoryComboBox.Items.RemoveAt(2);
            }
            int selectIndex = -1;
            string selectValue = "";
            switch (data.Bolts.category)
            {
                case 'D':
                default:
                    // Any unknown category character falls back to "D", the same as 'D'.
                    selectValue = this.availableConnectionCategories[0];
                    break;
                case 'E':
                    selectValue = this.availableConnectionCategories[1];
                    break;
                case 'F':
                    selectValue = this.availableConnectionCategories[2];
                    break;
            }
            selectIndex = this.connectionCategoryComboBox.Items.IndexOf(selectValue);
            // When the stored category is not in the list, IndexOf gives -1 and the first item is
            // taken instead. For example, category 'F' under a code other than JS8, where the list
            // is D and E, selects "D".
            this.connectionCategoryComboBox.SelectedIndex = Math.Max(selectIndex, 0);
            this.connectionCategoryComboBox.Tag = Math.Max(selectIndex, 0);

            // Only TYPE_O and TYPE_R get new titles. Other section types keep the titles from the
            // resources.
            switch (this.ConnImage.Params.TypeSec)
            {
              case ImageDrawing.Parameters.TYPE_SECTION.TYPE_O:
                this.nhTitleLabel.Text = REX.DSteelConnTie.Resources.Strings.Texts.NumberOfBolts;
                this.e2vTitleLabel.Text = REX.DSteelConnTie.Resources.Strings.Texts.DistanceFromEdge;
                this.phTitleLabel.Text = REX.DSteelConnTie.Resources.Strings.Texts.AlongAnArcSpacing;
                break;
              case ImageDrawing.Parameters.TYPE_SECTION.TYPE_R:
                this.nhTitleLabel.Text = REX.DSteelConnTie.Resources.Strings.Texts.NumberOfBolts;
                this.phTitleLabel.Text = REX.DSteelConnTie.Resources.Strings.Texts.HorizontalSpacing;
                this.e2vTitleLabel.Text = REX.DSteelConnTie.Resources.Strings.Texts.DistanceFromHorizontalEdgePlate;
                this.e1hTitleLabel.Text = REX.DSteelConnTie.Resources.Strings.Texts.DistanceFromVerticalEdgePlate;
                //
                this.AdjustDependentOnArrangementControls();
                break;
            }
        }

        /// <summary>   Plates param were changed. </summary>
        /// <remarks>  
        /// <para>Invoked after plates param was changed. The invocation of this method is triggered by:</para>
        /// <list type="number"> 
        /// <item>
        /// <term>User Control Plates</term>
        /// <description>the method <see cref="UserControlPlates.PlateGeometryV_Changed()"/>.</description> 
        /// </item>
        /// </list>
        /// </remarks>
        public void OnPlatesChanged()
        {
            // Get plates data.
            ((Extension)this.ThisExtension).ControlPlates.SetPlatesData(ref this.plates);

            // Recalc edge distanses on arrangement type "Rectangular".
            if (this.ConnImage.Params.boltsArrangement == Data.BoltsParams.ArrangementType.Rectangular)
            {
                // Only Rectangular spacings are taken from plate length and width here. Edge works
                // from the primary section, and this call does not refresh the Staggered arc
                // spacing.
                this.CalculateSpacings(true);
            }
        }

        /// <summary>   Sets the arrangement. </summary>
        /// <param name="arrangement">  The arrangement. </param>
        /// <remarks>  
        /// <para>Invoked to set the bolts arrangement. The invocation of this method is triggered by:</para>
        /// <list type="number"> 
        /// <item>
        /// <term>User control backing plate</term>
        /// <description>the method <see cref="UserControlPlates.BackingCheckBox_CheckedChanged()"/>.</description> 
        /// </item>
        /// <item>
        /// <term>User control geometry plate</term>
        /// <description>the method <see cref="UserControlGeometry.StiffenersRadiusRadioButton_CheckedChanged()"/>.</description> 
        /// </item>
        /// <item>
        /// <term>User control geometry plate</term>
        /// <description>the method <see cref="UserControlGeometry.StiffenersCoverRadioButton_CheckedChanged()"/>.</description> 
        /// </item>
        /// <item>
        /// <term>User control geometry plate</term>
        /// <description>the method <see cref="UserControlGeometry.StiffenersNoneRadioButton_CheckedChanged()"/>.</description> 
        /// </item>
        /// <item>
        /// <term>User control geometry plate</term>
        /// <description>the method <see cref="UserControlGeometry.StiffenersSimpleLatRadioButton_CheckedChanged()"/>.</description> 
        /// </item>
        /// <item>
        /// <term>User control geometry plate</term>
        /// <description>the method <see cref="UserControlGeometry.StiffenersDoubleLatRadioButton_CheckedChanged()"/>.</description> 
        /// </item>
        /// </list> 
        /// </remarks>
        public void SetArrangement(Data.BoltsParams.ArrangementType arrangement)
        {
            // Setting arrangement type.
            this.ConnImage.Params.boltsArrangement = arrangement;

            // Check "Arrangement" combo box.
            this.SetArrangementComboBox();

            // Adjust dependent on the arrangement it controls.
            this.AdjustDependentOnArrangementControls();

            // Distance from edges.
            this.CalculateDistancesFromEdges();
            // Edge distances are recalculated first, so the forced spacing pass rebuilds the
            // spacings from the capped distances.
            this.CalculateSpacings(true);
        }

        /// <summary>   Sets the stiffeners type. </summary>
        /// <remarks>  
        /// <para>Invoked to set the stiffeners type. The invocation of this method is triggered by:</para>
        /// <list type="number"> 
        /// <item>
        /// <term>Dialog geometry</term>
        /// <description>the method <see cref="Dialogs.UserControlGeometry.SetData_Geometry()"/>.</description> 
        /// </item>
        /// </list>
        /// </remarks>
        public void SetStiffenersType()
        {
            // Rectangular always locks the arrangement combo, Edge locks it only with radial
            // stiffeners, and Staggered leaves it enabled. EnableControls applies different rules
            // to the same combo, so whichever of the two runs last decides.
            bool disableArrangementControls = false;
            switch (this.ConnImage.Params.boltsArrangement)
            {
                case Data.BoltsParams.ArrangementType.Rectangular:
                    disableArrangementControls = true;
                    break;
                case Data.BoltsParams.ArrangementType.Edge:
                    if (this.ConnImage.Params.stiffenersType ==
                        Data.StiffenersParams.Type.Radial)
                    {
                        disableArrangementControls = true;
                    }
                    break;
            }
            this.arrangementComboBox.Enabled = !disableArrangementControls;
        }
        #endregion

        #region UI Action Methods

        /// <summary> Event handler for selecting a bolts' arrangement.  </summary>
        /// <param name="sender"> Source of the event.  </param>
        /// <param name="e"> Event information.    </param>
        /// <remarks>  
        /// <para>Routed event, triggered by:</para>
        /// <list type="number"> 
        /// <item>
        /// <term>UI Action</term>
        /// <description>Occurs by change combo box event <see cref="arrangementComboBox"/>.</description> 
        /// </item>        
        /// </list>
        /// <para> Designed to describe the translation on a dialog a chosen position of bolts
        /// together with the modified data. The method uses the data file of bolts parameters. In this procedure, 
        /// the chosen bolts' positions translates into the numerical variables of <see cref="Bolts.Type"/>, 
        /// used for finding the method <see cref="Strength.Parts.BoltJBoltGroup.NumberOfBolts()"/>, 
        /// which determines the strength of a chosen bolt arrangement.</para>
        /// </remarks>   
        private void arrangementComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Return if flag is in "set-mode".
            if (this.onSetFlag || this.ConnImage == null)
            {
                // This also returns while ConnImage is unset, since every step below dereferences
                // it.
                return;
            }

            // Get local data.
            Data data = ((Extension)this.ThisExtension).ThisData;

            // The arrangement is identified by comparing the localized item text with
            // availableBoltsArrangements. A text matching none of the three leaves the arrangement
            // unchanged but still runs every recalculation below.
            if (this.arrangementComboBox.Text == this.availableBoltsArrangements[0])
            {
                // Range min value from Zero to the specific value.
                this.ThisExtension.DFM.SetBaseMinValue(this.e1vEditBox, true, UserControlBolts.EPS);
                // Rectangular needs strictly positive e1v and e2h, so the minimum is EPS rather
                // than zero.
                this.ThisExtension.DFM.SetBaseMinValue(this.e2hEditBox, true, UserControlBolts.EPS);

                // Rater recalculation.
                if (this.ConnImage.Params.boltsArrangement == Data.BoltsParams.ArrangementType.Edge)
                {
                    // Edge keeps its distances in e1h and e2v while e2h and e1v are held at zero.
                    // Leaving Edge copies them back into the plate-edge fields. Example: Edge e1h
                    // = 40 and e2v = 35 give Rectangular e2h = 40 and e1v = 35.
                    data.Bolts.e2h = data.Bolts.e1h;
                    data.Bolts.e1v = data.Bolts.e2v;
                    //
                    this.ThisExtension.DFM.SetDataBase(this.e2hEditBox, data.Bolts.e2h);
                    this.ThisExtension.DFM.SetDataBase(this.e1vEditBox, data.Bolts.e1v);
                }
                // Switch Enum "Bolts.Type.Bolts".
                this.ConnImage.Params.boltsArrangement = Data.BoltsParams.ArrangementType.Rectangular;

                // Range min value correction.
                if (data.Bolts.e2v < UserControlBolts.EPS)
                {
                    // Any edge distance still below EPS, such as a zero left by Edge, would fail
                    // the EPS minimum. It defaults to 1.5 times the bolt diameter, so a diameter
                    // of 20 gives 30.
                    data.Bolts.e2v = 1.5 * data.Bolts.diameter;
                    this.ThisExtension.DFM.SetDataBase(this.e2vEditBox, data.Bolts.e2v);
                }
                if (data.Bolts.e2h < UserControlBolts.EPS)
                {
                    data.Bolts.e2h = 1.5 * data.Bolts.diameter;
                    this.ThisExtension.DFM.SetDataBase(this.e2hEditBox, data.Bolts.e2h);
                }
                if (data.Bolts.e1v < UserControlBolts.EPS)
                {
                    data.Bolts.e1v = 1.5 * data.Bolts.diameter;
                    this.ThisExtension.DFM.SetDataBase(this.e1vEditBox, data.Bolts.e1v);
                }

                // End of Down:
                this.e1vTitleLabel.Text = REX.DSteelConnTie.Resources.Strings.Texts.DistanceFromHorizontalEdgePlate;
                this.e2hTitleLabel.Text = REX.DSteelConnTie.Resources.Strings.Texts.DistanceFromVerticalEdgePlate;
            }
            else if (this.arrangementComboBox.Text == this.availableBoltsArrangements[1])
            {
                // Range min value from Zero to Zero.
                this.ThisExtension.DFM.SetBaseMinValue(this.e1vEditBox, true, 0.0);
                // Edge allows zero for e1v and e2h because it holds them at zero after the swap
                // below.
                this.ThisExtension.DFM.SetBaseMinValue(this.e2hEditBox, true, 0.0);

                // Rater recalculation.
                if (this.ConnImage.Params.boltsArrangement == Data.BoltsParams.ArrangementType.Rectangular)
                {
                    // This reverses the swap in the Rectangular branch. The plate-edge values are
                    // copied to e1h and e2v first, and only then are e2h and e1v zeroed, so these
                    // assignments must stay in this order. Example: Rectangular e2h = 40 and e1v =
                    // 35 give Edge e1h = 40, e2v = 35 and e2h = e1v = 0.
                    data.Bolts.e1h = data.Bolts.e2h;
                    data.Bolts.e2v = data.Bolts.e1v;
                    //
                    data.Bolts.e2h = 0.0;
                    this.ThisExtension.DFM.SetDataBase(this.e2hEditBox, data.Bolts.e2h);
                    data.Bolts.e1v = 0.0;
                    this.ThisExtension.DFM.SetDataBase(this.e1vEditBox, data.Bolts.e1v);
                    //
                    this.ThisExtension.DFM.SetDataBase(this.e1hEditBox, data.Bolts.e1h);
                    this.ThisExtension.DFM.SetDataBase(this.e2vEditBox, data.Bolts.e2v);
                }

                // Switch Enum "Bolts.Type.Bolts".
                this.ConnImage.Params.boltsArrangement = Data.BoltsParams.ArrangementType.Edge;

                // End of Down:
                this.e1vTitleLabel.Text = REX.DSteelConnTie.Resources.Strings.Texts.DistanceFromHorizontalEdgeSection;
                this.e2hTitleLabel.Text = REX.DSteelConnTie.Resources.Strings.Texts.DistanceFromVerticalEdgeSection;
            }
            else if (this.arrangementComboBox.Text == this.availableBoltsArrangements[2])
            {
                // Switch Enum "Bolts.Type.Bolts".
                this.ConnImage.Params.boltsArrangement = Data.BoltsParams.ArrangementType.Staggered;

                // Range min value from Zero to the specific value.
                this.ThisExtension.DFM.SetBaseMinValue(this.e1vEditBox, true, UserControlBolts.EPS);
                // Staggered does no swap. The edge values left by the previous arrangement carry
                // over as they are.
                this.ThisExtension.DFM.SetBaseMinValue(this.e2hEditBox, true, UserControlBolts.EPS);
            }

            // Range min value correction.
            if (data.Bolts.e1h < UserControlBolts.EPS)
            {
                // e1h is defaulted to 1.5 times the diameter in every arrangement when it is still
                // below EPS.
                data.Bolts.e1h = 1.5 * data.Bolts.diameter;
                this.ThisExtension.DFM.SetDataBase(this.e1hEditBox, data.Bolts.e1h);
            }

            // Recalc spacings.
            this.CalculateSpacings(true);

            // Recalc edge distanses.
            this.CalculateDistancesFromEdges();

            // Enabled controls.
            this.EnableControls();

            // Image redraw.
            this.ConnImage.ReDraw();

            // Cross-correction (min values for edit boxes).
            switch (this.ConnImage.Params.boltsArrangement)
            {
                case Data.BoltsParams.ArrangementType.Staggered:
                case Data.BoltsParams.ArrangementType.Rectangular:
                    // Rectangular and Staggered need at least two bolts each way, while Edge
                    // allows one. CalculateSpacings and CalculateDistancesFromEdges clamp the
                    // counts to the same limits, so these minimums and those clamps belong
                    // together.
                    this.ThisExtension.DFM.SetBaseMinValue(this.nhEditBox, true, 2);
                    this.ThisExtension.DFM.SetBaseMinValue(this.nvEditBox, true, 2);
                    break;
                case Data.BoltsParams.ArrangementType.Edge:
                    this.ThisExtension.DFM.SetBaseMinValue(this.nhEditBox, true, 1);
                    this.ThisExtension.DFM.SetBaseMinValue(this.nvEditBox, true, 1);
                    break;
            }

            // Set arrangement for base's properties
            ((Extension)this.ThisExtension).ControlGeom.SetArrangement();
        }

        /// <summary> Event handler for losing a focus of the edit box.  </summary>
        /// <param name="sender"> Source of the event.  </param>
        /// <param name="e"> Event information.    </param>
        /// <remarks>  
        /// <para>Routed event, triggered by:</para>
        /// <list type="number">
        /// <item>
        /// <term>UI Action</term>
        /// <description>Occurs by LostFocus event <see cref="nhEditBox"/>.</description> 
        /// </item>        
        /// </list>
        /// </remarks>   
        private void nhEditBox_LostFocus(object sender, EventArgs e)
        {
            // Distance from edges and spacings.
            this.CalculateDistancesFromEdges();
            this.CalculateSpacings(true);
        }

        /// <summary> Event handler for losing a focus of the edit box.   </summary>
        /// <param name="sender"> Source of the event. </param>
        /// <param name="e"> Event information.     </param>
        /// <remarks>  
        /// <para>Routed event, triggered by:</para>
        /// <list type="number">
        /// <item>
        /// <term>UI Action</term>
        /// <description>Occurs by LostFocus event <see cref="e2vEditBox"/>.</description> 
        /// </item>        
        /// </list>
        /// </remarks>   
        private void e2vEditBox_LostFocus(object sender, EventArgs e)
        {
            // Spacings.
            this.CalculateSpacings(false);
        }

        /// <summary> Event handler for losing a focus of the edit box.   </summary>
        /// <param name="sender"> Source of the event. </param>
        /// <param name="e"> Event information.     </param>
        /// <remarks>  
        /// <para>Routed event, triggered by:</para>
        /// <list type="number">
        /// <item>
        /// <term>UI Action</term>
        /// <description>Occurs by LostFocus event <see cref="e2hEditBox"/>.</description> 
        /// </item>        
        /// </list>
        /// </remarks>     
        private void e2hEditBox_LostFocus(object sender, EventArgs e)
        {
            // Spacings.
            this.CalculateSpacings(false);
        }

        /// <summary> Event handler for losing a focus of the edit box.   </summary>
        /// <param name="sender"> Source of the event. </param>
        /// <param name="e"> Event information.     </param>
        /// <remarks>  
        /// <para>Routed event, triggered by:</para>
        /// <list type="number">
        /// <item>
        /// <term>UI Action</term>
        /// <description>Occurs by LostFocus event <see cref="phEditBox"/>.</description> 
        /// </item>        
        /// </list>
        /// </remarks>     
        private void phEditBox_LostFocus(object sender, EventArgs e)
        {
            // Distance from edges.
            this.CalculateDistancesFromEdges();
        }

        /// <summary> Event handler for losing a focus of the edit box.     </summary>
        /// <param name="sender"> Source of the event. </param>
        /// <param name="e"> Event information.   </param>
        /// <remarks>  
        /// <para>Routed event, triggered by:</para>
        /// <list type="number">
        /// <item>
        /// <term>UI Action</term>
        /// <description>Occurs by LostFocus event <see cref="nvEditBox"/>.</description> 
        /// </item>        
        /// </list>
        /// </remarks>      
        private void nvEditBox_LostFocus(object sender, EventArgs e)
        {
            // Distance from edges and spacings.
            this.CalculateDistancesFromEdges();
            this.CalculateSpacings(true);
        }

        /// <summary> Event handler for losing a focus of the edit box.    </summary>
        /// <param name="sender"> Source of the event.   </param>
        /// <param name="e"> Event information.    </param>
        /// <remarks>  
        /// <para>Routed event, triggered by:</para>
        /// <list type="number">
        /// <item>
        /// <term>UI Action</term>
        /// <description>Occurs by LostFocus event <see cref="e1hEditBox"/>.</description> 
        /// </item>        
        /// </list>
        /// </remarks>    
        private void e1hEditBox_LostFocus(object sender, EventArgs e)
        {
        }

        /// <summary> Event handler for losing a focus of the edit box.     </summary>
        /// <param name="sender"> Source of the event.  </param>
        /// <param name="e"> Event information.   </param>
        /// <remarks>  
        /// <para>Routed event, triggered by:</para>
        /// <list type="number">
        /// <item>
        /// <term>UI Action</term>
        /// <description>Occurs by LostFocus event <see cref="e1vEditBox"/>.</description> 
        /// </item>        
        /// </list>
        /// </remarks>      
        private void e1vEditBox_LostFocus(object sender, EventArgs e)
        {
            // Spacings.
            this.CalculateSpacings(false);
        }

        /// <summary> Event handler for losing a focus of the edit box.    </summary>
        /// <param name="sender"> Source of the event.   </param>
        /// <param name="e"> Event information.    </param>
        /// <remarks>  
        /// <para>Routed event, triggered by:</para>
        /// <list type="number">
        /// <item>
        /// <term>UI Action</term>
        /// <description>Occurs by LostFocus event <see cref="pvEditBox"/>.</description> 
        /// </item>        
        /// </list>
        /// </remarks>     
        private void pvEditBox_LostFocus(object sender, EventArgs e)
        {
            // Distance from edges.
            this.CalculateDistancesFromEdges();
        }

        /// <summary> Event handler for clicking a radio button.     </summary>
        /// <param name="sender"> Source of the event. </param>
        /// <param name="e"> Event information.    </param>
        /// <remarks>  
        /// <para>Routed event, triggered by:</para>
        /// <list type="number">
        /// <item>
        /// <term>UI Action</term>
        /// <description>Occurs by change radio button event <see cref="e2hRadioButton"/>.</description> 
        /// </item>        
        /// </list>
        /// </remarks>     
        private void e2hRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Return if flag is in "set-mode".
            if (this.onSetFlag)
            {
                return;
            }

            // Enabled controls.
            this.EnableControls();
        }

        /// <summary> Event handler for clicking a radio button.     </summary>
        /// <param name="sender"> Source of the event. </param>
        /// <param name="e"> Event information.    </param>
        /// <remarks>  
        /// <para>Routed event, triggered by:</para>
        /// <list type="number">
        /// <item>
        /// <term>UI Action</term>
        /// <description>Occurs by change radio button event <see cref="phRadioButton"/>.</description> 
        /// </item>        
        /// </list>
        /// </remarks>     
        private void phRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Return if flag is in "set-mode".
            if (this.onSetFlag)
            {
                return;
            }

            // Enabled controls.
            this.EnableControls();
        }

        /// <summary> Event handler for clicking a radio button.     </summary>
        /// <param name="sender"> Source of the event. </param>
        /// <param name="e"> Event information.    </param>
        /// <remarks>  
        /// <para>Routed event, triggered by:</para>
        /// <list type="number">
        /// <item>
        /// <term>UI Action</term>
        /// <description>Occurs by change radio button event <see cref="e1vRadioButton"/>.</description> 
        /// </item>        
        /// </list>
        /// </remarks>     
        private void e1vRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Return if flag is in "set-mode".
            if (this.onSetFlag)
            {
                return;
            }

            // Enabled controls.
            this.EnableControls();
        }

        /// <summary> Event handler for clicking a radio button.    </summary>
        /// <param name="sender"> Source of the event.  </param>
        /// <param name="e"> Event information.   </param>
        /// <remarks>  
        /// <para>Routed event, triggered by:</para>
        /// <list type="number">
        /// <item>
        /// <term>UI Action</term>
        /// <description>Occurs by change radio button event <see cref="pvRadioButton"/>.</description> 
        /// </item>        
        /// </list>
        /// </remarks>      
        private void pvRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Return if flag is in "set-mode".
            if (this.onSetFlag)
            {
                return;
            }

            // Enabled controls.
            this.EnableControls();
        }
        #endregion

        #region Initialize Dialog

        /// <summary>   Initializes the control (common). </summary>
        /// <remarks>  
        /// USed to initialize common controls.<para>This method is invoked by:</para>
        /// <list type="number">
        /// <item>
        /// <term><see cref="Dialogs.DialogBolts"/> constructor.</term>
        /// <description>The method<see cref="Dialogs.DialogBolts.DialogBolts()"/>.</description> 
        /// </item>
        /// </list>
        /// </remarks>
        public void InitializeControl_Common()
        {
            // Attach units
            REX.Common.REXDFM dfm = this.ThisExtension.DFM;
            EUnitType unitLength = EUnitType.UT_Length_3dDistance;
            dfm.AddUnitObject(this.nhEditBox, EUnitType.UT_Number, 1);
            dfm.AddUnitObject(this.e2vEditBox, unitLength, 1);
            dfm.AddUnitObject(this.e2hEditBox, unitLength, 1);
            dfm.AddUnitObject(this.phEditBox, unitLength, 1);
            dfm.AddUnitObject(this.nvEditBox, EUnitType.UT_Number, 1);
            dfm.AddUnitObject(this.e1vEditBox, unitLength, 1);
            dfm.AddUnitObject(this.e1hEditBox, unitLength, 1);
            dfm.AddUnitObject(this.pvEditBox, unitLength, 1);

            // Set limits.
            dfm.SetBaseMinValue(this.nhEditBox, true, 2.0);
            // Counts range from 2 to 100 here. The arrangement handler lowers the minimum to 1 for
            // Edge.
            dfm.SetBaseMaxValue(this.nhEditBox, true, 100.0);
            // Zero is rejected for distances and spacings, but any positive value is allowed. The
            // arrangement handler relaxes e1v and e2h to zero for Edge.
            dfm.SetBaseMinValue(this.e2vEditBox, true, UserControlBolts.EPS);
            dfm.SetBaseMinValue(this.e2hEditBox, true, UserControlBolts.EPS);
            dfm.SetBaseMinValue(this.phEditBox, true, UserControlBolts.EPS);
            dfm.SetBaseMinValue(this.nvEditBox, true, 2.0);
            dfm.SetBaseMaxValue(this.nvEditBox, true, 100.0);
            dfm.SetBaseMinValue(this.e1vEditBox, true, UserControlBolts.EPS);
            dfm.SetBaseMinValue(this.e1hEditBox, true, UserControlBolts.EPS);
            dfm.SetBaseMinValue(this.pvEditBox, true, UserControlBolts.EPS);
        }

        /// <summary>   Gets the data (common). </summary>
        /// <remarks>  
        /// <para>This method is invoked by:</para>
        /// <list type="number">
        /// <item>
        /// <term> Dialog bolts.</term>
        /// <description>The methods <see cref="UserControlBolts.SetData_Common()"/>.</description> 
        /// </item>
        /// </list>
        /// </remarks>
        public void SetData_Common()
        {
            // Get local data and dfm.
            REX.Common.REXDFM dfm = this.ThisExtension.DFM;
            Data data = ((Extension)this.ThisExtension).ThisData;

            // Set bolts parameters.
            data.Bolts.horizontalNumber = (int)dfm.GetDataBase(this.nhEditBox);
            data.Bolts.e2v = dfm.GetDataBase(this.e2vEditBox);
            data.Bolts.e2h = dfm.GetDataBase(this.e2hEditBox);
            data.Bolts.spacingH = dfm.GetDataBase(this.phEditBox);
            data.Bolts.verticalNumber = (int)dfm.GetDataBase(this.nvEditBox);
            data.Bolts.e1h = dfm.GetDataBase(this.e1hEditBox);
            data.Bolts.e1v = dfm.GetDataBase(this.e1vEditBox);
            data.Bolts.spacingV = dfm.GetDataBase(this.pvEditBox);

            // Bolts' diameter.
            Data.BoltsParams bolts = data.Bolts;
            bolts.diam_idx = this.diameterComboBox.SelectedIndex;
            // The diameter changes only for an index inside diams. diam_idx itself is stored even
            // when it is -1.
            if (bolts.diam_idx >= 0 && bolts.diam_idx < bolts.diams.Count)
            {
                bolts.diameter = bolts.diams[bolts.diam_idx];
            }
            bolts.diam_selected = this.diameterComboBox.Text;

            // Bolts' classes.
            if (this.classComboBox.SelectedIndex >= 0)
            {
                // cls_idx keeps its previous value when nothing is selected, while cls_selected
                // still takes the combo text.
                bolts.cls_idx = this.classComboBox.SelectedIndex;
            }
            bolts.cls_selected = this.classComboBox.Text;

            // Bolts' arrangement.
            if (this.arrangementComboBox.Text == this.availableBoltsArrangements[0])
            {
                // Rectangular.
                bolts.arrangement = Data.BoltsParams.ArrangementType.Rectangular;
            }
            else if (this.arrangementComboBox.Text == this.availableBoltsArrangements[1])
            {
                // Edge.
                bolts.arrangement = Data.BoltsParams.ArrangementType.Edge;
            }
            else if (this.arrangementComboBox.Text == this.availableBoltsArrangements[2])
            {
                // Staggered.
                bolts.arrangement = Data.BoltsParams.ArrangementType.Staggered;
            }

            // Connection categories.
            switch (this.connectionCategoryComboBox.Text)
            {
                // A text matching none of the three leaves the category unchanged.
                case "D":
                    bolts.category = 'D';
                    break;
                case "E":
                    bolts.category = 'E';
                    break;
                case "F":
                    bolts.category = 'F';
                    break;
            }

            // Radio buttons.
            bolts.horizontalSpacingInputByDistanceFromEdge = this.e2hRadioButton.Checked;
            bolts.verticalSpacingInputByDistanceFromEdge = this.e1vRadioButton.Checked;
        }

        /// <summary>   Sets the dialog (common).   </summary>
        /// <remarks>  
        /// <para>This method is invoked by:</para>
        /// <list type="number">
        /// <item>
        /// <term>Dialog bolts.</term>
        /// <description>The method <see cref="Dialogs.DialogBolts.DialogBolts_Load()"/>.</description> 
        /// </item>
        /// </list>
        /// </remarks>
        public void SetDialog_Common()
        {
            // Set flag "true" for blocking of initialization of events handler.
            this.onSetFlag = true;

            // Get local data and dfm.
            Data data = ((Extension)this.ThisExtension).ThisData;
            REX.Common.REXDFM dfm = this.ThisExtension.DFM;
            // plates is read here and later replaced through OnPlatesChanged. Rectangular and
            // Staggered calculations use its length and width.
            this.plates = ((Extension)this.ThisExtension).ThisData.Plates;

            // Set bolts parameters.
            dfm.SetDataBase(this.nhEditBox, data.Bolts.horizontalNumber);
            // Max checks are switched off while stored values are written. The two calculation
            // methods set fresh maxima and switch the checks back on.
            this.e2vEditBox.RangeMaxCheck = false;
            dfm.SetDataBase(this.e2vEditBox, data.Bolts.e2v);
            this.e2hEditBox.RangeMaxCheck = false;
            dfm.SetDataBase(this.e2hEditBox, data.Bolts.e2h);
            this.phEditBox.RangeMaxCheck = false;
            dfm.SetDataBase(this.phEditBox, data.Bolts.spacingH);
            dfm.SetDataBase(this.nvEditBox, data.Bolts.verticalNumber);
            this.e1hEditBox.RangeMaxCheck = false;
            dfm.SetDataBase(this.e1hEditBox, data.Bolts.e1h);
            this.e1vEditBox.RangeMaxCheck = false;
            dfm.SetDataBase(this.e1vEditBox, data.Bolts.e1v);
            this.pvEditBox.RangeMaxCheck = false;
            dfm.SetDataBase(this.pvEditBox, data.Bolts.spacingV);

            // Bolts arrangement.
            Data.BoltsParams bolts = data.Bolts;
            int selectIndex = -1;
            string selectValue = "";

            // Bolts' classes.
            if (bolts.cls_idx >= 0 && bolts.cls_idx < bolts.cls.Length)
            {
                // Search by index for class selected.
                selectValue = bolts.cls[bolts.cls_idx];
            }
            else if (bolts.cls.Length > 0)
            {
                // Not selecting.
                selectValue = bolts.cls[0];
            }
            if (selectValue != null)
            {
                selectIndex = this.classComboBox.Items.IndexOf(selectValue);
            }
            // When the stored class is not found in the list, the current selection is left as it
            // is.
            if (selectIndex > -1)
            {
                this.classComboBox.SelectedIndex = selectIndex;
                this.classComboBox.Tag = selectIndex;
            }

            // Bolts' diameters.
            selectValue = "";
            if (bolts.diam_idx >= 0 && bolts.diam_idx < bolts.diam.Length)
            {
                // Search by index for diameter selected.
                selectValue = bolts.diam[bolts.diam_idx];
            }
            else if (bolts.diam.Length > 0)
            {
                // Not selecting.
                selectValue = bolts.diam[0];
            }
            if (selectValue != null)
            {
                selectIndex = this.diameterComboBox.Items.IndexOf(selectValue);
            }
            if (selectIndex > -1)
            {
                this.diameterComboBox.SelectedIndex = selectIndex;
                this.diameterComboBox.Tag = selectIndex;
            }

            // Connection categories.
            selectIndex = -1;
            selectValue = "";
            switch (bolts.category)
            {
                case 'D':
                default:
                    selectValue = this.availableConnectionCategories[0];
                    break;
                case 'E':
                    selectValue = this.availableConnectionCategories[1];
                    break;
                case 'F':
                    selectValue = this.availableConnectionCategories[2];
                    break;
            }
            selectIndex = this.connectionCategoryComboBox.Items.IndexOf(selectValue);
            // When the stored category is not in the list, the current selection is kept until
            // AdjustControls rebuilds the list.
            if (selectIndex > -1)
            {
                this.connectionCategoryComboBox.SelectedIndex = selectIndex;
                this.connectionCategoryComboBox.Tag = selectIndex;
            }

            // Bolts arrangement.
            this.ConnImage.Params.boltsArrangement = bolts.arrangement;
            this.SetArrangementComboBox();

            // Radio buttons.
            this.e2hRadioButton.Checked = bolts.horizontalSpacingInputByDistanceFromEdge;
            this.phRadioButton.Checked = !bolts.horizontalSpacingInputByDistanceFromEdge;
            this.e1vRadioButton.Checked = bolts.verticalSpacingInputByDistanceFromEdge;
            this.pvRadioButton.Checked = !bolts.verticalSpacingInputByDistanceFromEdge;

            // Distances are calculated before spacings, and the spacing pass is forced. The loaded
            // spacings thus end up consistent with the edge distances and the current plate or
            // section size.
            this.CalculateDistancesFromEdges();
            this.CalculateSpacings(true);

            // Cross-correction.
            this.AdjustControls();
            this.EnableControls();
            // SetStiffenersType runs after EnableControls, so its rule for the arrangement combo
            // is the one left in force after loading.
            this.SetStiffenersType();

            // Set flag "false" for continue initialization of events handler.
            this.onSetFlag = false;
        }

        /// <summary>   Sets the layout (common).    </summary>
        /// <remarks>  
        /// <para>This method is invoked by:</para>
        /// <list type="number">
        /// <item>
        /// <term>Dialog bolts.</term>
        /// <description>The method <see cref="Dialogs.DialogBolts.DialogBolts_Load()"/>.</description> 
        /// </item>
        /// </list>
        /// </remarks>
        public void SetLayout_Common()
        {
            // Set flag "true" for blocking of initialization of events handler.
            this.onSetFlag = true;

            // Update this control's unit names.
            REX.Common.Engine.Controls.REXTools.UpdateUnitName(this.ThisExtension, this);

            Data data = ((Extension)this.ThisExtension).ThisData;
            Data.BoltsParams bolts = data.Bolts;

            // Bolts' classes.
            if (bolts.cls != null && bolts.cls.Length > 0 && bolts.cls[0] != null)
            {
                this.classComboBox.Items.AddRange(bolts.cls);
            }
            if (this.classComboBox.Items.Count > 0)
            {
                this.classComboBox.SelectedIndex = 0;
            }

            // Bolts' diameters.
            if (bolts.diam != null && bolts.diam.Length > 0 && bolts.diam[0] != null)
            {
                this.diameterComboBox.Items.AddRange(bolts.diam);
            }
            if (this.diameterComboBox.Items.Count > 0)
            {
                this.diameterComboBox.SelectedIndex = 0;
            }

            // Bolts' categories.
            this.connectionCategoryComboBox.Items.AddRange(this.availableConnectionCategories);
            // Category F is offered only for JS8, so it is removed for every other code.
            if (data.code != REX.Common.Steel.Connections.JointCodeNumber.JS8)
            {
                this.connectionCategoryComboBox.Items.RemoveAt(2);
            }
            if (this.connectionCategoryComboBox.Items.Count > 0)
            {
                this.connectionCategoryComboBox.SelectedIndex = 0;
            }
    
            // Set flag "false" for continue initialization of events handler.
            this.onSetFlag = false;
        }
        #endregion

        #region Private methods

        /// <summary>   Enable controls. </summary>
        /// <remarks>   
        /// Called to enable some controls.  
        /// </remarks> 
        private void EnableControls()
        {
            // Get local data.
            Data data = ((Extension)this.ThisExtension).ThisData;

            // Radio panels.
            bool enabledRadioPanels = (this.ConnImage.Params.TypeSec == ImageDrawing.Parameters.TYPE_SECTION.TYPE_R);
            this.HRadioPanel.Visible = enabledRadioPanels;
            this.VRadioPanel.Visible = enabledRadioPanels;

            // Local flags.
            bool spacingAvailable = false;
            // Flag-to-field mapping: V1 drives e2v, H1 drives e2h, H2 drives ph, H1H drives e1h,
            // V2 drives e1v and V2V drives pv. spacingAvailable marks Staggered.
            bool availableH1Enabled = true;
            bool availableH2Enabled = true;
            bool availableV1Enabled = false;
            bool availableV2Enabled = true;
            bool availableH1HEnabled = false;
            bool availableV2VEnabled = true;
            bool availableArrangementEnabled = true;

            switch (this.ConnImage.Params.boltsArrangement)
            {
                case Data.BoltsParams.ArrangementType.Rectangular:
                case Data.BoltsParams.ArrangementType.Edge:
                    if (this.ConnImage.Params.boltsArrangement == Data.BoltsParams.ArrangementType.Edge)
                    {
                        // Only Edge enables e2v and e1h among the first two arrangements.
                        // Rectangular shows them cleared.
                        availableV1Enabled = availableH1HEnabled = true;
                    }
                    if (this.ConnImage.Params.stiffenersType == Data.StiffenersParams.Type.Radial)
                    {
                        availableArrangementEnabled = false;
                    }
                    if (enabledRadioPanels)
                    {
                        // With the radio panels, the checked radio picks the input in each
                        // direction. The other field is disabled because its value is derived.
                        availableH1Enabled = this.e2hRadioButton.Checked;
                        availableH2Enabled = !availableH1Enabled;

                        availableV2Enabled = this.e1vRadioButton.Checked;
                        availableV2VEnabled = !availableV2Enabled;
                    }
                    break;
                case Data.BoltsParams.ArrangementType.Staggered:
                    // Staggered derives ph as an arc spacing, so ph, nv and e1h are locked and the
                    // arrangement combo is disabled.
                    spacingAvailable = true;
                    availableArrangementEnabled = false;
                    break;
            }

            // Bolt's arrangements.
            this.arrangementComboBox.Enabled = availableArrangementEnabled;

            // Horizontal group of counter.
            this.e2vTitleLabel.Enabled = spacingAvailable | availableV1Enabled;
            this.e2vLabel.Enabled = spacingAvailable | availableV1Enabled;
            this.e2vEditBox.Enabled = spacingAvailable | availableV1Enabled;
            // A disabled e2v is shown empty unless the arrangement is Edge.
            this.e2vEditBox.OnDisableAction = (availableV1Enabled ? EOnDisable.ShowCorrectValue : EOnDisable.ShowClearValue);

            // Horizontal group of edit box's.
            this.e2hTitleLabel.Visible = enabledRadioPanels;
            this.e2hTitleLabel.Enabled = availableH1Enabled;
            this.e2hLabel.Visible = enabledRadioPanels;
            this.e2hLabel.Enabled = availableH1Enabled;
            this.e2hEditBox.Visible = enabledRadioPanels;
            this.e2hEditBox.Enabled = availableH1Enabled;

            // ph is editable only outside Staggered, and only when spacing is the horizontal
            // input.
            this.phTitleLabel.Enabled = !spacingAvailable & availableH2Enabled;
            this.phLabel.Enabled = !spacingAvailable & availableH2Enabled;
            this.phEditBox.Enabled = !spacingAvailable & availableH2Enabled;
            // ph keeps showing its value when disabled, since that value is the derived spacing or
            // arc spacing.
            this.phEditBox.OnDisableAction = EOnDisable.ShowCorrectValue;

            this.nvTitleLabel.Visible = enabledRadioPanels;
            this.nvTitleLabel.Enabled = !spacingAvailable;
            this.nvLabel.Visible = enabledRadioPanels;
            this.nvLabel.Enabled = !spacingAvailable;
            this.nvEditBox.Visible = enabledRadioPanels;
            this.nvEditBox.Enabled = !spacingAvailable;
            // nv is shown empty when disabled, since the Staggered arc spacing uses only the
            // horizontal count.
            this.nvEditBox.OnDisableAction = (!spacingAvailable ? EOnDisable.ShowCorrectValue : EOnDisable.ShowClearValue);

            // Horizontal group of edit box's.
            this.e1hTitleLabel.Visible = enabledRadioPanels;
            this.e1hTitleLabel.Enabled = !spacingAvailable & availableH1HEnabled;
            this.e1hLabel.Visible = enabledRadioPanels;
            this.e1hLabel.Enabled = !spacingAvailable & availableH1HEnabled;
            this.e1hEditBox.Visible = enabledRadioPanels;
            this.e1hEditBox.Enabled = !spacingAvailable & availableH1HEnabled;
            // e1h shows a value only for Edge.
            this.e1hEditBox.OnDisableAction = (availableH1HEnabled ? EOnDisable.ShowCorrectValue : EOnDisable.ShowClearValue);

            this.e1vTitleLabel.Visible = enabledRadioPanels;
            this.e1vTitleLabel.Enabled = availableV2Enabled;
            this.e1vLabel.Visible = enabledRadioPanels;
            this.e1vLabel.Enabled = availableV2Enabled;
            this.e1vEditBox.Visible = enabledRadioPanels;
            this.e1vEditBox.Enabled = availableV2Enabled;
            this.e1vEditBox.OnDisableAction = EOnDisable.ShowCorrectValue;

            this.pvTitleLabel.Visible = enabledRadioPanels;
            this.pvTitleLabel.Enabled = !spacingAvailable & availableV2VEnabled;
            this.pvLabel.Visible = enabledRadioPanels;
            this.pvLabel.Enabled = !spacingAvailable & availableV2VEnabled;
            this.pvEditBox.Visible = enabledRadioPanels;
            this.pvEditBox.Enabled = availableV2VEnabled;
            this.pvEditBox.OnDisableAction = EOnDisable.ShowCorrectValue;
        }

        /// <summary>   Sets the arrangement combo box.     </summary>
        /// <remarks>   
        /// Called to set the arrangement type.  
        /// </remarks> 
        private void SetArrangementComboBox()
        {
            // Rectangular and Edge share a two-item list so the user can switch between them.
            // Staggered gets a list of its own.
            switch (this.ConnImage.Params.boltsArrangement)
            {
                case Data.BoltsParams.ArrangementType.Rectangular:
                case Data.BoltsParams.ArrangementType.Edge:
                    // To prevent event "SelectedIndexChanged".
                    if (this.arrangementComboBox.Items.Count != 2)
                    {
                        // Clearing resets the selection, so the list is rebuilt only when it holds
                        // the other arrangement set. A list that already holds Rectangular and
                        // Edge keeps its items, and only the index changes.
                        this.arrangementComboBox.Items.Clear();
                        this.arrangementComboBox.Items.Add(this.availableBoltsArrangements[0]);
                        this.arrangementComboBox.Items.Add(this.availableBoltsArrangements[1]);
                    }

                    // The item index is the enum value minus one, so this relies on Rectangular
                    // being 1 and Edge being 2, in the same order as the two items added above.
                    // Outside SetDialog_Common the set-mode flag is clear. A changed index
                    // therefore runs arrangementComboBox_SelectedIndexChanged, including its
                    // edge-distance swap.
                    this.arrangementComboBox.SelectedIndex = (int)this.ConnImage.Params.boltsArrangement - 1;
                    break;
                case Data.BoltsParams.ArrangementType.Staggered:
                    // To prevent event "SelectedIndexChanged".
                    if (this.arrangementComboBox.Items.Count != 1)
                    {
                        this.arrangementComboBox.Items.Clear();
                        this.arrangementComboBox.Items.Add(this.availableBoltsArrangements[2]);
                    }

                    // Staggered is the only item offered, so the combo itself gives no way back to
                    // Rectangular or Edge.
                    this.arrangementComboBox.SelectedIndex = 0;
                    break;
            }
        }

        /// <summary>   Adjust dependent on the arrangement controls.  </summary>
        /// <remarks>   
        /// Called to adjust dependent on the arrangement controls.  
        /// </remarks> 
        private void AdjustDependentOnArrangementControls()
        {
            switch (this.ConnImage.Params.TypeSec)
            {
                case ImageDrawing.Parameters.TYPE_SECTION.TYPE_R:
                    // Only TYPE_R sections are relabelled, and Staggered keeps the current titles.
                    switch (this.ConnImage.Params.boltsArrangement)
                    {
                        case Data.BoltsParams.ArrangementType.Rectangular:
                            this.e2hTitleLabel.Text = REX.DSteelConnTie.Resources.Strings.Texts.DistanceFromVerticalEdgePlate;
                            this.e1vTitleLabel.Text = REX.DSteelConnTie.Resources.Strings.Texts.DistanceFromHorizontalEdgePlate;
                            break;
                        case Data.BoltsParams.ArrangementType.Edge:
                            this.e2hTitleLabel.Text = REX.DSteelConnTie.Resources.Strings.Texts.DistanceFromVerticalEdgeSection;
                            this.e1vTitleLabel.Text = REX.DSteelConnTie.Resources.Strings.Texts.DistanceFromHorizontalEdgeSection;
                            break;
                    }
                    break;
            }
        }

        /// <summary>   Calculates the spacings. </summary>
        /// <param name="forceCalculation"> True to force calculation. </param>
        /// <remarks>   
        /// Called to calculate the spacings.  
        /// </remarks> 
        private void CalculateSpacings(bool forceCalculation = false)
        {
            // Get control and DFM and read values.
            REX.Common.REXDFM dfm = this.ThisExtension.DFM;
            // Counts are truncated to whole bolts before use.
            double countH = (int)dfm.GetDataBase(this.nhEditBox);
            double countV = (int)dfm.GetDataBase(this.nvEditBox);

            switch (this.ConnImage.Params.boltsArrangement)
            {
                case Data.BoltsParams.ArrangementType.Rectangular:
                    // Correct number of bolt row by condition: min count is 2.
                    if (countH < 2)
                    {
                        countH = 2;
                    }
                    if (countV < 2)
                    {
                        countV = 2;
                    }

                    // e1V or p1.
                    // Max available value for check.
                    double availableMax = this.plates.length / (countH - 1.0);

                    // Always recalculate the edit box's "phEditBox" value.
                    this.ThisExtension.DFM.SetBaseMaxValue(this.phEditBox, true, availableMax + EPS);
                    // The maximum is plate length over the number of gaps, plus EPS so that a
                    // spacing exactly at the limit passes. Length 300 with 3 bolts gives 150.
                    this.phEditBox.RangeMaxCheck = true;
                    // When forced, or when edge distance is the input, the spacing is derived as
                    // (length - 2·e2h) / (countH - 1). Length 300, e2h 50 and 3 bolts give 100.
                    // Otherwise the entered spacing stays and only the maximum is refreshed.
                    if (forceCalculation || this.e2hRadioButton.Checked)
                    {
                        double e2h = dfm.GetDataBase(this.e2hEditBox);
                        double value1 = (this.plates.length - 2 * e2h) / (countH - 1.0);
                        // The derived spacing can exceed the maximum only when e2h is negative.
                        if (value1 > availableMax)
                        {
                            value1 = availableMax;
                        }

                        dfm.SetDataBase(this.phEditBox, value1);
                    }

                    // Check part.
                    double availableMax1 = this.plates.width / (countV - 1.0);
                    // The vertical pass mirrors the horizontal one with plate width, e1v and
                    // countV. Width 200, e1v 40 and 2 bolts give 120, with a maximum of 200.
                    this.ThisExtension.DFM.SetBaseMaxValue(this.pvEditBox, true, availableMax1 + EPS);
                    this.pvEditBox.RangeMaxCheck = true;
                    if (forceCalculation || this.e1vRadioButton.Checked)
                    {
                        double e1v = dfm.GetDataBase(this.e1vEditBox);
                        double value2 = (this.plates.width - 2 * e1v) / (countV - 1.0);
                        if (value2 > availableMax1)
                        {
                            value2 = availableMax1;
                        }

                        dfm.SetDataBase(this.pvEditBox, value2);
                    }
                    break;
                case Data.BoltsParams.ArrangementType.Edge:
                    // Correct number of bolt row by condition: min count is 1.
                    if (countH < 1)
                    {
                        // Edge allows a single bolt. With one bolt in a direction there is no
                        // spacing, so that direction's spacing and maximum are left untouched
                        // below.
                        countH = 1;
                    }
                    if (countV < 1)
                    {
                        countV = 1;
                    }

                    // Get "primary" barm.
                    Data.BarParams primary = ((Extension)this.ThisExtension).ThisData.PrimaryBar;

                    // e1h or p1.
                    if (countH > 1)
                    {
                        // Max available value for check.
                        double availableMaxH = primary.Section.Dimens.b / (countH - 1.0);

                        // Always recalculate the edit box's "phEditBox" value.
                        this.ThisExtension.DFM.SetBaseMaxValue(this.phEditBox, true, availableMaxH + EPS);
                        // Edge measures against primary.Section.Dimens.b horizontally and .h
                        // vertically instead of the plate. b = 200, e2h = 40 and 3 bolts give (200
                        // - 80) / 2 = 60, with a maximum of 100.
                        this.phEditBox.RangeMaxCheck = true;
                        if (forceCalculation || this.e2hRadioButton.Checked)
                        {
                            double e2h = dfm.GetDataBase(this.e2hEditBox);
                            double value1 = (primary.Section.Dimens.b - 2 * e2h) / (countH - 1.0);
                            if (value1 > availableMaxH)
                            {
                                value1 = availableMaxH;
                            }

                            dfm.SetDataBase(this.phEditBox, value1);
                        }
                    }

                    // e2v or p2.
                    if (countV > 1)
                    {
                        // Max available value for check.
                        double availableMaxV = primary.Section.Dimens.h / (countV - 1.0);

                        // Always recalculate the edit box's "pvEditBox" value.
                        this.ThisExtension.DFM.SetBaseMaxValue(this.pvEditBox, true, availableMaxV + EPS);
                        this.pvEditBox.RangeMaxCheck = true;
                        if (forceCalculation || this.e1vRadioButton.Checked)
                        {
                            double e1v = dfm.GetDataBase(this.e1vEditBox);
                            double value2 = (primary.Section.Dimens.h - 2 * e1v) / (countV - 1.0);
                            if (value2 > availableMaxV)
                            {
                                value2 = availableMaxV;
                            }

                            dfm.SetDataBase(this.pvEditBox, value2);
                        }
                    }
                    break;
                case Data.BoltsParams.ArrangementType.Staggered:
                    // Correct number of bolt row by condition: min count is 2.
                    if (countH < 2)
                    {
                        // Clamping countH to two keeps the arc division defined.
                        countH = 2;
                    }
                    if (countV < 2)
                    {
                        countV = 2;
                    }

                    // Spacing along an arc.
                    double e2v = dfm.GetDataBase(this.e2vEditBox);
                    // Plate width less two e2v is taken as the bolt-circle diameter, and its
                    // circumference is divided by countH. Width 200, e2v 30 and 4 bolts give π·140
                    // / 4 ≈ 109.96. This value is written whatever the radio state.
                    double arcSpacing = Math.PI * (this.plates.width - 2 * e2v) / countH;
                    dfm.SetDataBase(this.phEditBox, arcSpacing);
                    break;
            }
        }

        /// <summary>   Calculates the distances from edges.    </summary>
        /// <remarks>   
        /// Called to calculate the distances from edges.  
        /// </remarks> 
        private void CalculateDistancesFromEdges()
        {
            // Get control and DFM and read values.
            REX.Common.REXDFM dfm = this.ThisExtension.DFM;
            // Counts are truncated to whole bolts before use.
            double countH = (int)dfm.GetDataBase(this.nhEditBox);
            double countV = (int)dfm.GetDataBase(this.nvEditBox);
            double value;
            
            switch (this.ConnImage.Params.boltsArrangement)
            {
                case Data.BoltsParams.ArrangementType.Rectangular:
                    // Correct number of bolt row by condition: min count is 2.
                    if (countH < 2)
                    {
                        countH = 2;
                    }
                    if (countV < 2)
                    {
                        countV = 2;
                    }

                    // e2H.
                    // Max available value for check.
                    double availableMaxH = (this.plates.length - UserControlBolts.EPS * (countH - 1.0)) / 2.0;

                    // Always recalculate the edit box's "e2hEditBox" value.
                    this.ThisExtension.DFM.SetBaseMaxValue(this.e2hEditBox, true, availableMaxH - UserControlBolts.EPS);
                    // The largest edge distance still leaves each of the countH - 1 gaps at least
                    // EPS, and the edit box maximum sits EPS below it. Length 300 gives about 150.
                    this.e2hEditBox.RangeMaxCheck = true;
                    // When spacing is the input, the edge distance is derived as (length -
                    // p·(countH - 1)) / 2. Length 300, spacing 100 and 3 bolts give 50. The result
                    // is floored at zero when the spacings alone exceed the length, and capped at
                    // the maximum.
                    if (this.phRadioButton.Checked)
                    {
                        // p1.
                        double p1 = dfm.GetDataBase(this.phEditBox);
                        value = (this.plates.length - (p1 * (countH - 1.0))) / 2.0;
                        if (value < 0.0)
                        {
                            value = 0.0;
                        }
                        if (value > availableMaxH)
                        {
                            value = availableMaxH;
                        }

                        dfm.SetDataBase(this.e2hEditBox, value);
                    }
                    else
                    {
                        // e1H.
                        if (dfm.GetDataBase(this.e2hEditBox) > availableMaxH)
                        {
                            // When the edge distance is the input, it is only capped.
                            dfm.SetDataBase(this.e2hEditBox, availableMaxH);
                        }
                    }

                    // e1V.
                    // Max available value for check.
                    double availableMaxV = 0.5 * (this.plates.width - (UserControlBolts.EPS * (countV - 1.0)));

                    // Always recalculate the edit box's "e1vEditBox" value.
                    this.ThisExtension.DFM.SetBaseMaxValue(this.e1vEditBox, true, availableMaxV - UserControlBolts.EPS);
                    this.e1vEditBox.RangeMaxCheck = true;
                    // The vertical part mirrors the horizontal one with plate width, pv and
                    // countV.
                    if (this.pvRadioButton.Checked)
                    {
                        // p2.
                        double p2 = dfm.GetDataBase(this.pvEditBox);
                        value = (this.plates.width - (p2 * (countV - 1.0))) / 2.0;
                        if (value < 0.0)
                        {
                            value = 0.0;
                        }
                        if (value > availableMaxV)
                        {
                            value = availableMaxV;
                        }

                        dfm.SetDataBase(this.e1vEditBox, value);
                    }
                    else
                    {
                        // e2V.
                        if (dfm.GetDataBase(this.e1vEditBox) > availableMaxV)
                        {
                            dfm.SetDataBase(this.e1vEditBox, availableMaxV);
                        }
                    }
                    break;
                case Data.BoltsParams.ArrangementType.Edge:
                    // Correct number of bolt row by condition: min count is 1.
                    if (countH < 1)
                    {
                        // With a single bolt the maximum is half the section dimension, and a
                        // derived edge distance is exactly that half, which centres the bolt. b =
                        // 200 gives 100.
                        countH = 1;
                    }
                    if (countV < 1)
                    {
                        countV = 1;
                    }

                    // Get "primary" barm.
                    Data.BarParams primary = ((Extension)this.ThisExtension).ThisData.PrimaryBar;

                    // e1H.
                    // Max available value for check.
                    double availableMaxH1 = (primary.Section.Dimens.b - UserControlBolts.EPS * (countH - 1.0))/ 2.0;

                    // Always recalculate the edit box's "e2hEditBox" value.
                    this.ThisExtension.DFM.SetBaseMaxValue(this.e2hEditBox, true, availableMaxH1 - UserControlBolts.EPS);
                    // Edge uses the primary section dimensions, as in CalculateSpacings.
                    this.e2hEditBox.RangeMaxCheck = true;
                    if (this.phRadioButton.Checked)
                    {
                        // p1.
                        double p1 = dfm.GetDataBase(this.phEditBox);
                        value = (primary.Section.Dimens.b - (p1 * (countH - 1.0))) / 2.0;
                        if (value < 0.0)
                        {
                            value = 0.0;
                        }
                        if (value > availableMaxH1)
                        {
                            value = availableMaxH1;
                        }

                        dfm.SetDataBase(this.e2hEditBox, value);
                    }
                    else
                    {
                        // e1H.
                        if (dfm.GetDataBase(this.e2hEditBox) > availableMaxH1)
                        {
                            dfm.SetDataBase(this.e2hEditBox, availableMaxH1);
                        }
                    }

                    // e1V.
                    // Max available value for check.
                    double availableMaxV1 = (primary.Section.Dimens.h - UserControlBolts.EPS * (countV - 1.0)) / 2.0;

                    // Always recalculate the edit box's "e1vEditBox" value.
                    this.ThisExtension.DFM.SetBaseMaxValue(this.e1vEditBox, true, availableMaxV1 - UserControlBolts.EPS);
                    this.e1vEditBox.RangeMaxCheck = true;
                    if (this.pvRadioButton.Checked)
                    {
                        // p2.
                        double p2 = dfm.GetDataBase(this.pvEditBox);
                        value = (primary.Section.Dimens.h - (p2 * (countV - 1.0))) / 2.0;
                        if (value < 0.0)
                        {
                            value = 0.0;
                        }
                        if (value > availableMaxV1)
                        {
                            value = availableMaxV1;
                        }

                        dfm.SetDataBase(this.e1vEditBox, value);
                    }
                    else
                    {
                        // e2V.
                        if (dfm.GetDataBase(this.e1vEditBox) > availableMaxV1)
                        {
                            dfm.SetDataBase(this.e1vEditBox, availableMaxV1);
                        }
                    }
                    break;
            }
        }
        #endregion
    }
}
