/*
 * Implements the dialog tab that edits brackets, transverse plates and chord web stiffeners of a
 * tube-truss joint, along with the weld and stiffener thicknesses that go with them. All values
 * live in the shared Data object taken from the owning Extension. The host calls SetLayout to
 * register the unit edit boxes with the DFM, SetDialog to load Data into the controls, and SetData
 * to copy the edited values back. Each check box handler writes its flag straight into Data,
 * re-runs the enable rules, and calls SetProperPicture. SetProperPicture picks bitmaps by joint
 * type, section shape, gaps and plate flags, and paints them one over another into a single
 * preview. onSetDialogFlag marks the loading pass, so handlers fired by programmatic Checked
 * changes do not overwrite stored sizes with defaults.
 */
#pragma warning disable

using System;
using System.Windows.Forms;
using REX.Common;

using REX.DSteelConnTubeTruss.Resources.Strings;
using REX.Common.Engine.Controls;

namespace REX.DSteelConnTubeTruss.Resources.Dialogs
{
	/// <summary>
	/// Summary description for UsrCtrlBrackets.
	/// </summary>
	public class UsrCtrlBrackets : REX.Common.REXExtensionControl
	{
		/// <summary>
		/// Shared model of the owning Extension. Handlers write check box state into it at once, so
		/// flags are live before SetData runs. It stays null when the parameterless designer
		/// constructor is used.
		/// </summary>
		Data m_Data;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// DFM of the Extension. SetLayout registers the five edit boxes with it, and SetDialog and
		/// SetData move values between those boxes and Data through SetDataBase and GetDataBase.
		/// </summary>
		REX.Common.REXDFM m_dfm ;
		/// <summary>
		/// Backing field of JointType, seeded in the constructor from Data so that the setter
		/// reacts only to a real change. SetDataForChord, SetCtrlsForChord and every Draw method
		/// read m_Data.global.tubeType instead of this field.
		/// </summary>
		Data.TubeType m_Type;
		/// <summary>
		/// Backing field of ChordType. It selects the chord base image in SetProperPicture and must
		/// be chord_Prof_I for any chord web stiffener to be allowed. Until ChordType is set it
		/// holds the enum's default value.
		/// </summary>
		Data.ChordProfType m_ChordType;
		/// <summary>
		/// Cached bracket flags that start as true. BracketVerticalExist and BracketHorizontalExist
		/// act only when a new value differs from these fields, so a first assignment of true does
		/// nothing.
		/// </summary>
		bool m_BracketVExist = true;
		bool m_BracketHExist = true;

		/// <summary>
		/// Preview surface. SetProperPicture sizes its composed bitmap from this box's Width and
		/// Height and replaces its Image on every call.
		/// </summary>
		private REX.Controls.Forms.REXPictureBox pictureBox;
		private System.Windows.Forms.GroupBox BracketVerticalGroupBox;
		private System.Windows.Forms.CheckBox VerticalBracketCheckBox;
		private System.Windows.Forms.GroupBox BracketHorizontalGroupBox;
		private System.Windows.Forms.CheckBox HorizontalBracketCheckBox;
		private System.Windows.Forms.GroupBox BracketsWeldsGroupBox;
		private REX.Common.Engine.Controls.REXIndexLabel abIndexLabel;
		private REX.Controls.Forms.REXEditBox abEditBox;
		private System.Windows.Forms.Label ThickLabel;
		private System.Windows.Forms.GroupBox ChordWebStiffsGroupBox;
		private REX.Common.Engine.Controls.REXIndexLabel asIndexLabel;
		private REX.Controls.Forms.REXEditBox asEditBox;
		private REX.Common.Engine.Controls.REXIndexLabel tsIndexLabel;
		private REX.Controls.Forms.REXEditBox tsEditBox;
		private System.Windows.Forms.CheckBox StiffPostCheckBox;
		private System.Windows.Forms.CheckBox StiffRightDiagCheckBox;
		private System.Windows.Forms.CheckBox StiffLeftDiagCheckBox;
		private System.Windows.Forms.Label MaterialLabel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label LengthLabel;
		private System.Windows.Forms.Label HeightLabel;
		private System.Windows.Forms.GroupBox TransversePlateGroupBox;
		private System.Windows.Forms.Label ThicknessStiffsLabel;
		private System.Windows.Forms.CheckBox LeftTranPlateCheckBox;
		/// <summary>
		/// Each of the four plate-dimension sub-controls is bound in the constructor to one plate
		/// object in Data. SetLayout, SetDialog and SetData pass their calls on to all four.
		/// </summary>
		private UsrCtrlDimsPlate HorizontalUsrCtrlDimsPlate;
		private UsrCtrlDimsPlate LeftTranPlateUsrCtrlDimsPlate;
		private System.Windows.Forms.Label MaterTranPlateLabel;
		private System.Windows.Forms.Label ThickTranPlateLabel;
		private System.Windows.Forms.Label WidthTranPlateLabel;
		private System.Windows.Forms.Label HeightTranPlateLabel;
		private System.Windows.Forms.GroupBox groupBox1;
		private UsrCtrlDimsPlate RightTranPlateUsrCtrlDimsPlate;
		private System.Windows.Forms.CheckBox RightTranPlateCheckBox;
		private REX.Common.Engine.Controls.REXIndexLabel ap1IndexLabel;
		private REX.Controls.Forms.REXEditBox ap1EditBox;
		private REX.Common.Engine.Controls.REXIndexLabel ap2IndexLabel;
		private REX.Controls.Forms.REXEditBox ap2EditBox;
		private UsrCtrlDimsPlate VerticalUsrCtrlDimsPlate;
		
		/// <summary>
		/// Designer-only path: without an Extension, m_Data, m_dfm and the plate bindings stay
		/// null, and only the control tree is built.
		/// </summary>
		public UsrCtrlBrackets()
		{
			//This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public UsrCtrlBrackets(REX.Common.REXExtension Ext)
			: base (Ext)
		{
			// Data is read before InitializeComponent, but the plate sub-controls can only be
			// initialized after it, because that is where they are created.
			m_Data = ((Extension)ThisExtension).Data;
			InitializeComponent();
      m_dfm =	((Extension)ThisExtension).DFM;
      // The right plate control is bound to transversePlate and the left one to
      // tranPlateDiagLeftPost. The same pairing is used by the picture code and the check box
      // handlers.
      this.HorizontalUsrCtrlDimsPlate.Initialize(UsrCtrlDimsPlate.Types.HPlate,Ext,m_Data.brackets.bracketH);
      this.VerticalUsrCtrlDimsPlate.Initialize(UsrCtrlDimsPlate.Types.VPlate,Ext,m_Data.brackets.bracketV);
      this.LeftTranPlateUsrCtrlDimsPlate.Initialize(UsrCtrlDimsPlate.Types.TLPlate,Ext,m_Data.tranPlateDiagLeftPost);
      this.RightTranPlateUsrCtrlDimsPlate.Initialize(UsrCtrlDimsPlate.Types.TRPlate,Ext,m_Data.transversePlate);

			// Seeding m_Type here means a later JointType assignment with the same joint type
			// skips relabelling and SetDataForChord.
			m_Type = m_Data.global.tubeType;
		}
		
		/// <summary>
		/// True only while SetDialog runs. VisibleChanged returns at once while it is set, and the
		/// stiffener and plate handlers skip their default-value steps, so loading existing data
		/// does not replace stored thicknesses or plate sizes.
		/// </summary>
		private bool onSetDialogFlag = false;

    
    /// <summary>
    /// One-time setup that must run before SetDialog, because SetDataBase and GetDataBase work on
    /// boxes registered here. The plate sub-controls set up their own fields first.
    /// </summary>
    public void SetLayout() 
    {
      LeftTranPlateUsrCtrlDimsPlate.SetLayout();
      RightTranPlateUsrCtrlDimsPlate.SetLayout();
      HorizontalUsrCtrlDimsPlate.SetLayout();
      VerticalUsrCtrlDimsPlate.SetLayout();

      // The two a_p boxes, a_s, a_b and t_s are all registered as length fields, so the DFM
      // handles their values in base length units.
      m_dfm.AddUnitObject( this.abEditBox,Autodesk.REX.Framework.EUnitType.UT_Length,1);
      m_dfm.AddUnitObject( this.asEditBox,Autodesk.REX.Framework.EUnitType.UT_Length,1);
      m_dfm.AddUnitObject( this.tsEditBox,Autodesk.REX.Framework.EUnitType.UT_Length,1);
      m_dfm.AddUnitObject( this.ap1EditBox,Autodesk.REX.Framework.EUnitType.UT_Length,1);
      m_dfm.AddUnitObject( this.ap2EditBox,Autodesk.REX.Framework.EUnitType.UT_Length,1);

      // A base-unit minimum of 1e-12 keeps each of the five values just above zero.
      m_dfm.SetBaseMinValue( this.abEditBox, true, 0.000000000001 );       
      m_dfm.SetBaseMinValue( this.asEditBox, true, 0.000000000001 );
      m_dfm.SetBaseMinValue( this.tsEditBox, true, 0.000000000001 );
      m_dfm.SetBaseMinValue( this.ap1EditBox, true, 0.000000000001 );
      m_dfm.SetBaseMinValue( this.ap2EditBox, true, 0.000000000001 );
      
      int code = (int)ThisExtension.ThisApplication.Context2.Product.Type;
    }

    /// <summary>
    /// Loads Data into every control. The sub-controls come first, then the edit boxes, then the
    /// check boxes. The enable rules and the picture are applied last so that they see the final
    /// state.
    /// </summary>
    public void SetDialog()
    {
      // Setting a check box's Checked raises CheckedChanged when the value changes. With this flag
      // set, those handlers still store the flag and redraw but keep the stored sizes.
      onSetDialogFlag = true;
      this.LeftTranPlateUsrCtrlDimsPlate.SetDialog();
      this.RightTranPlateUsrCtrlDimsPlate.SetDialog();
      this.HorizontalUsrCtrlDimsPlate.SetDialog();
      this.VerticalUsrCtrlDimsPlate.SetDialog();

      // Box-to-field mapping: ab to brackets.ab, ts to thStiffs, as to thWeldsStiffs, ap1 to
      // thWeldsTranPlateLeft and ap2 to thWeldsTranPlate. SetData uses the same mapping in
      // reverse.
      m_dfm.SetDataBase( this.abEditBox, this.m_Data.brackets.ab );
      m_dfm.SetDataBase( this.tsEditBox, this.m_Data.thStiffs );
      m_dfm.SetDataBase( this.asEditBox, this.m_Data.thWeldsStiffs );
      m_dfm.SetDataBase( this.ap1EditBox, this.m_Data.thWeldsTranPlateLeft );
      m_dfm.SetDataBase( this.ap2EditBox, this.m_Data.thWeldsTranPlate );
      
      // The plate sub-controls are enabled here from the flags themselves, because no
      // CheckedChanged fires when the box already shows the right state.
      LeftTranPlateCheckBox.Checked = this.m_Data.tranPlateDiagLeftPost.exist;	
      RightTranPlateCheckBox.Checked = this.m_Data.transversePlate.exist;	
      LeftTranPlateUsrCtrlDimsPlate.SetEnabled(this.m_Data.tranPlateDiagLeftPost.exist);
      RightTranPlateUsrCtrlDimsPlate.SetEnabled(this.m_Data.transversePlate.exist);
      
      StiffLeftDiagCheckBox.Checked = this.m_Data.isStiffWebChordDiagLeft;		
      StiffRightDiagCheckBox.Checked = this.m_Data.isStiffWebChordDiagRight;
      StiffPostCheckBox.Checked = this.m_Data.isStiffWebChordPost;
      
      // Checking the box may already route through the handler into BracketVerticalExist. The
      // explicit assignment that follows covers the case where Checked did not change and so
      // raised no event.
      this.VerticalBracketCheckBox.Checked = this.m_Data.brackets.bracketV.exist;	
      this.BracketVerticalExist = this.m_Data.brackets.bracketV.exist;
      
      this.HorizontalBracketCheckBox.Checked = this.m_Data.brackets.bracketH.exist;
      this.BracketHorizontalExist = this.m_Data.brackets.bracketH.exist;

    	// SetCtrlsForChord can force check boxes off, and through their handlers clear the
    	// matching Data flags, when the chord type or design code does not allow them. The picture
    	// is drawn only after that pruning.
    	SetCtrlsForChord();
		  // SetCtrlsForChord already ends with this call, so it runs twice here. Both runs read
		  // the same Data and give the same enable state.
		  CheckCtrlsChordWeb();
      SetProperPicture();
      // The flag is cleared only at the end, so all event handlers raised during loading see it as
      // set.
      onSetDialogFlag = false;
    }    

    /// <summary>
    /// Writes edited values back into Data. Check box flags need no copying here because their
    /// handlers have already stored them.
    /// </summary>
    public void SetData()
    {
      LeftTranPlateUsrCtrlDimsPlate.SetData();
      RightTranPlateUsrCtrlDimsPlate.SetData();
      HorizontalUsrCtrlDimsPlate.SetData();
      VerticalUsrCtrlDimsPlate.SetData();

      m_Data.brackets.ab = m_dfm.GetDataBase( this.abEditBox );
      m_Data.thStiffs = m_dfm.GetDataBase( this.tsEditBox );
      m_Data.thWeldsStiffs = m_dfm.GetDataBase( this.asEditBox );
      m_Data.thWeldsTranPlateLeft = m_dfm.GetDataBase( this.ap1EditBox );
      m_Data.thWeldsTranPlate = m_dfm.GetDataBase( this.ap2EditBox );
    }
    
    /// <summary>
    /// Returns the post layer only for KT, N and T joints; any other joint type gets null, and the
    /// picture shows no post. Post shape types 36 and 93 select the Prof_O images and any other
    /// shape the Prof_R ones. The _Move variant is used whenever a horizontal bracket exists.
    /// </summary>
    private System.Drawing.Image DrawPost()
    {
      System.Drawing.Image rImage = null;
    	switch (m_Data.global.tubeType)    	
    	{
    		case Data.TubeType.tube_KT:
    		case Data.TubeType.tube_N:
    		case Data.TubeType.tube_T:
    		{
    			switch (m_Data.post.section.shapeType)
    			{
    				case 36:
    				case 93:
    				{
    					if (m_Data.brackets.bracketH.exist == false)
    						rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Diagonal_Post_Prof_O;
    					else
    						rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Diagonal_Post_Prof_O_Move;
              break;
    				}

    				default:
    				{
    					if (m_Data.brackets.bracketH.exist == false)
    						rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Diagonal_Post_Prof_R;
    					else
    						rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Diagonal_Post_Prof_R_Move;
              break;
    				}
    			}
    			break;
    		}    		
      }
    	
    	return rImage;
    }

    /// <summary>
    /// Returns the post axis layer for the same three joint types as DrawPost, and null otherwise.
    /// It does not depend on shape or brackets.
    /// </summary>
    private System.Drawing.Image DrawAxisPost()
    {
      System.Drawing.Image rImage = null;
    	switch (m_Data.global.tubeType)
    	{
    		case Data.TubeType.tube_KT:
    		case Data.TubeType.tube_N:
    		case Data.TubeType.tube_T:
    		{
            rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_Post;
    			break;
    		}
      }
    	
    	return rImage;
    }
    /// <summary>
    /// Returns the post stiffener layer whenever isStiffWebChordPost is set, whatever the joint
    /// type. SetDataForChord and the check box enable rules keep that flag off for joints without a
    /// post.
    /// </summary>
    private System.Drawing.Image DrawStiffWebPost()
    {
      System.Drawing.Image rImage = null;
    	if (m_Data.isStiffWebChordPost == true)
    	{
            rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_Post;
    	}
    	return rImage;
    }

    /// <summary>
    /// Left diagonal layer for K joints. The diagonal's shape type picks the Prof_O or Prof_R
    /// family, and a priority chain picks the variant inside it.
    /// </summary>
    private System.Drawing.Image DrawDiagLeftForTypeK()
    {
      System.Drawing.Image rImage = null;
      bool bSectProfileO = (m_Data.diagLeft.bar.section.shapeType == 36)
        || (m_Data.diagLeft.bar.section.shapeType == 93);
      // For K joints the gap counts as closed when the two diagonal gaps together fall below 1e-6.
      // For example, diagLeft.g = 0 and diagRight.g = 0.0000005 give 0.0000005, so bGap is true.
      bool bGap = (m_Data.diagLeft.g + m_Data.diagRight.g) < 0.000001;

      if (bSectProfileO == true)
      {
        // The branch order sets priority: bracket with plate, then bracket with closed gap, then
        // bracket alone, then plate, then closed gap, then the plain image. For example, with no
        // horizontal bracket, transversePlate present and a closed gap, the With_Trans_Plate image
        // wins over the Without one.
        if(m_Data.brackets.bracketH.exist == true && m_Data.transversePlate.exist)
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_O_Move_TypeK_With_Trans_Plate;
        else if(m_Data.brackets.bracketH.exist == true && bGap)
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_O_Move_TypeK_Without_Trans_Plate;
        else if (m_Data.brackets.bracketH.exist == true)
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_O_Move;
        else if (m_Data.transversePlate.exist == true)
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_O_TypeK_With_Trans_Plate;
        else if (bGap)
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_O_TypeK_Without_Trans_Plate;
        else
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_O;
      }
      else
      {
        if (m_Data.brackets.bracketH.exist == true && m_Data.transversePlate.exist )
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_R_Move_TypeK_With_Trans_Plate;
        else if (m_Data.brackets.bracketH.exist == true && bGap)
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_R_Move_TypeK_Without_Trans_Plate;
        else if (m_Data.brackets.bracketH.exist == true )
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_R_Move;
        else if (m_Data.transversePlate.exist == true )
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_R_TypeK_With_Trans_Plate;
        else if (bGap == true )
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_R_TypeK_Without_Trans_Plate;
        else
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_R;
      }     	
      return rImage;
    }
    /// <summary>
    /// Axis layer of the left diagonal for K joints. It uses the same closed-gap test and the same
    /// priority chain as DrawDiagLeftForTypeK, but ignores the section shape.
    /// </summary>
    private System.Drawing.Image DrawAxisDiagLeftForTypeK()
    {
      System.Drawing.Image rImage = null;
      bool bGap = (m_Data.diagLeft.g + m_Data.diagRight.g) < 0.000001;
      if(m_Data.brackets.bracketH.exist == true && m_Data.transversePlate.exist)
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagLeft_Move_TypeK_With_Trans_Plate;
      else if(m_Data.brackets.bracketH.exist == true && bGap)
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagLeft_Move_TypeK_Without_Trans_Plate;
      else if (m_Data.brackets.bracketH.exist == true)
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagLeft_Move;
      else if (m_Data.transversePlate.exist )
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagLeft_TypeK_With_Trans_Plate;
      else if (bGap == true  )
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagLeft_TypeK_Without_Trans_Plate;
      else
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagLeft;

      return rImage;
    }
    /// <summary>
    /// Left stiffener layer for K joints. The caller only reaches it when isStiffWebChordDiagLeft
    /// is set, and it uses the same chain as the other K left layers.
    /// </summary>
    private System.Drawing.Image DrawStiffWebDiagLeftForTypeK()
    {
      System.Drawing.Image rImage = null;
      bool bGap = (m_Data.diagLeft.g + m_Data.diagRight.g) < 0.000001;
      if(m_Data.brackets.bracketH.exist == true && m_Data.transversePlate.exist)
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagLeft_Move_TypeK_With_Trans_Plate;
      else if(m_Data.brackets.bracketH.exist == true && bGap)
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagLeft_Move_TypeK_Without_Trans_Plate;
      else if (m_Data.brackets.bracketH.exist == true)
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagLeft_Move;
      else if (m_Data.transversePlate.exist )
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagLeft_TypeK_With_Trans_Plate;
      else if (bGap == true  )
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagLeft_TypeK_Without_Trans_Plate;
      else
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagLeft;

      return rImage;
    }
    /// <summary>
    /// X joints draw the lower-left diagonal, so the shape test reads diagLeftLower rather than
    /// diagLeft. Only the horizontal bracket changes the variant; gaps and plates play no part.
    /// </summary>
    private System.Drawing.Image DrawDiagLeftForTypeX()
    {
      System.Drawing.Image rImage = null;
      if (m_Data.diagLeftLower.bar.section.shapeType == 36
        || m_Data.diagLeftLower.bar.section.shapeType == 93)
      {
        if (m_Data.brackets.bracketH.exist == true )
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_DiagLeftLower_Prof_O_Move;
        else
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeftLower_Prof_O;
      }
      else
      {
        if (m_Data.brackets.bracketH.exist == true )
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_DiagLeftLower_Prof_R_Move;
        else
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeftLower_Prof_R;
      }

      return rImage;
    }
    /// <summary>
    /// X-joint axis layer on the left: the _Move image when a horizontal bracket exists, otherwise
    /// the plain TypeX image.
    /// </summary>
    private System.Drawing.Image DrawAxisDiagLeftForTypeX()
    {
      System.Drawing.Image rImage = null;

      if (m_Data.brackets.bracketH.exist == true )
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagLeft_Move_TypeX;
      else
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagLeft_TypeX;

      return rImage;
    }
    /// <summary>
    /// X-joint left stiffener layer, chosen only by the horizontal bracket flag.
    /// </summary>
    private System.Drawing.Image DrawStiffWebDiagLeftForTypeX()
    {
      System.Drawing.Image rImage = null;

      if ( m_Data.brackets.bracketH.exist == true )
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagLeft_Move_TypeX;
      else
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagLeft_TypeX;

      return rImage;
    }

    /// <summary>
    /// KT version of the left diagonal. It uses the left plate (tranPlateDiagLeftPost) rather than
    /// transversePlate, and only diagLeft.g for the closed-gap test, since the left diagonal's own
    /// gap is what matters here.
    /// </summary>
    private System.Drawing.Image DrawDiagLeftForTypeKT()
    {
      System.Drawing.Image rImage = null;
      bool bSectProfileO = (m_Data.diagLeft.bar.section.shapeType == 36)
        || (m_Data.diagLeft.bar.section.shapeType == 93);
      // Unlike the K case, only the left gap is tested. For example, diagLeft.g = 0 gives bGap
      // true even when diagRight.g is large.
      bool bGap = (m_Data.diagLeft.g ) < 0.000001;

      if (bSectProfileO == true)
      {
        if(m_Data.brackets.bracketH.exist == true && m_Data.tranPlateDiagLeftPost.exist)
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_O_Move_TypeKT_With_Trans_Plate;
        else if(m_Data.brackets.bracketH.exist == true && bGap)
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_O_Move_TypeKT_Without_Trans_Plate;
        else if (m_Data.brackets.bracketH.exist == true)
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_O_Move;
        else if (m_Data.tranPlateDiagLeftPost.exist == true)
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_O_TypeKT_With_Trans_Plate;
        else if (bGap)
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_O_TypeKT_Without_Trans_Plate;
        else
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_O;
      }
      else
      {
        if (m_Data.brackets.bracketH.exist == true && m_Data.tranPlateDiagLeftPost.exist )
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_R_Move_TypeKT_With_Trans_Plate;
        else if (m_Data.brackets.bracketH.exist == true && bGap)
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_R_Move_TypeKT_Without_Trans_Plate;
        else if (m_Data.brackets.bracketH.exist == true )
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_R_Move;
        else if (m_Data.tranPlateDiagLeftPost.exist == true )
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_R_TypeKT_With_Trans_Plate;
        else if (bGap == true  )
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_R_TypeKT_Without_Trans_Plate;
        else
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_R;
      }     	
      return rImage;
    }
    /// <summary>
    /// KT left stiffener layer, with the same left-plate and left-gap chain as
    /// DrawDiagLeftForTypeKT.
    /// </summary>
    private System.Drawing.Image DrawStiffWebDiagLeftForTypeKT()
    {
      System.Drawing.Image rImage = null;

      bool bGap = (m_Data.diagLeft.g) < 0.000001;
      if(m_Data.brackets.bracketH.exist == true && m_Data.tranPlateDiagLeftPost.exist)
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagLeft_Move_TypeKT_With_Trans_Plate;
      else if(m_Data.brackets.bracketH.exist == true && bGap)
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagLeft_Move_TypeKT_Without_Trans_Plate;
      else if (m_Data.brackets.bracketH.exist == true)
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagLeft_Move;
      else if (m_Data.tranPlateDiagLeftPost.exist )
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagLeft_TypeKT_With_Trans_Plate;
      else if (bGap == true  )
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagLeft_TypeKT_Without_Trans_Plate;
      else
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagLeft;

      return rImage;
    }
    /// <summary>
    /// KT left axis layer, with the same chain again so that axis and outline stay in step.
    /// </summary>
    private System.Drawing.Image DrawAxisDiagLeftForTypeKT()
    {
      System.Drawing.Image rImage = null;

      bool bGap = (m_Data.diagLeft.g) < 0.000001;
      if(m_Data.brackets.bracketH.exist == true && m_Data.tranPlateDiagLeftPost.exist)
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagLeft_Move_TypeKT_With_Trans_Plate;
      else if(m_Data.brackets.bracketH.exist == true && bGap)
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagLeft_Move_TypeKT_Without_Trans_Plate;
      else if (m_Data.brackets.bracketH.exist == true)
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagLeft_Move;
      else if (m_Data.tranPlateDiagLeftPost.exist )
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagLeft_TypeKT_With_Trans_Plate;
      else if (bGap == true  )
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagLeft_TypeKT_Without_Trans_Plate;
      else
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagLeft;
      return rImage;
    }

    /// <summary>
    /// Dispatches the left diagonal by joint type. N, T and Y joints have no left diagonal layer
    /// and get null.
    /// </summary>
    private System.Drawing.Image DrawDiagLeft()
    {
      System.Drawing.Image rImage = null;
    	
    	switch (m_Data.global.tubeType)
    	{
    		case Data.TubeType.tube_K:
    		{
      		rImage = this.DrawDiagLeftForTypeK();
    			break;
    		}

    		case Data.TubeType.tube_X:
    		{
      		rImage = this.DrawDiagLeftForTypeX();
    			break;
    		}
    		case Data.TubeType.tube_KT:
    		{
      		rImage = this.DrawDiagLeftForTypeKT();
    			break;
    		}
            
    	}
    	return rImage;
    }
    
    /// <summary>
    /// Axis dispatcher for the left diagonal, with the same coverage as DrawDiagLeft.
    /// </summary>
    private System.Drawing.Image DrawAxisDiagLeft()
    {
      System.Drawing.Image rImage = null;
    	
    	switch (m_Data.global.tubeType)
    	{
    		case Data.TubeType.tube_K:
    		{
      		rImage = this.DrawAxisDiagLeftForTypeK();
    			break;
    		}
        case Data.TubeType.tube_KT:
        {
          rImage = this.DrawAxisDiagLeftForTypeKT();
          break;
        }
        case Data.TubeType.tube_X:
    		{
      		rImage = this.DrawAxisDiagLeftForTypeX();
    			break;
    		}
    	}
    	return rImage;
    }
    
    /// <summary>
    /// Returns null unless a left stiffener is set; otherwise it dispatches by joint type like
    /// DrawDiagLeft.
    /// </summary>
    private System.Drawing.Image DrawStiffWebDiagLeft()
    {
      System.Drawing.Image rImage = null;
      if(m_Data.isStiffWebChordDiagLeft == true)
      {    	
        switch (m_Data.global.tubeType)
        {
          case Data.TubeType.tube_K:
          {
            rImage = this.DrawStiffWebDiagLeftForTypeK();
            break;
          }

          case Data.TubeType.tube_X:
          {
            rImage = this.DrawStiffWebDiagLeftForTypeX();
            break;
          }

          case Data.TubeType.tube_KT:
          {
            rImage = this.DrawStiffWebDiagLeftForTypeKT();
            break;
          }
        }
      }
    	return rImage;
    }
    
    /// <summary>
    /// Right diagonal layer for K joints. It mirrors DrawDiagRight's left counterpart: the shape is
    /// read from diagRight, the test uses transversePlate, and the gap is the combined one.
    /// </summary>
    private System.Drawing.Image DrawDiagRightForTypeK()
    {
      System.Drawing.Image rImage = null;
      bool bSectProfileO = (m_Data.diagRight.bar.section.shapeType == 36)
        || (m_Data.diagRight.bar.section.shapeType == 93);
      bool bGap = (m_Data.diagLeft.g + m_Data.diagRight.g) < 0.000001;

      if (bSectProfileO == true)
      {
        if(m_Data.brackets.bracketH.exist == true && m_Data.transversePlate.exist)
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_O_Move_TypeK_With_Trans_Plate;
        else if(m_Data.brackets.bracketH.exist == true && bGap)
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_O_Move_TypeK_Without_Trans_Plate;
        else if (m_Data.brackets.bracketH.exist == true)
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_O_Move;
        else if (m_Data.transversePlate.exist == true)
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_O_TypeK_With_Trans_Plate;
        else if (bGap)
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_O_TypeK_Without_Trans_Plate;
        else
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_O;
      }
      else
      {
        if (m_Data.brackets.bracketH.exist == true && m_Data.transversePlate.exist )
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_R_Move_TypeK_With_Trans_Plate;
        else if (m_Data.brackets.bracketH.exist == true && bGap)
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_R_Move_TypeK_Without_Trans_Plate;
        else if (m_Data.brackets.bracketH.exist == true )
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_R_Move;
        else if (m_Data.transversePlate.exist == true )
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_R_TypeK_With_Trans_Plate;
        else if (bGap == true )
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_R_TypeK_Without_Trans_Plate;
        else
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_R;
      }     	
      return rImage;
    }
    /// <summary>
    /// Right axis layer for K joints, using the same priority chain as DrawDiagRightForTypeK.
    /// </summary>
    private System.Drawing.Image DrawAxisDiagRightForTypeK()
    {
      System.Drawing.Image rImage = null;
      bool bGap = (m_Data.diagLeft.g + m_Data.diagRight.g) < 0.000001;
      if(m_Data.brackets.bracketH.exist == true && m_Data.transversePlate.exist)
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagRight_Move_TypeK_With_Trans_Plate;
      else if(m_Data.brackets.bracketH.exist == true && bGap)
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagRight_Move_TypeK_Without_Trans_Plate;
      else if (m_Data.brackets.bracketH.exist == true)
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagRight_Move;
      else if (m_Data.transversePlate.exist )
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagRight_TypeK_With_Trans_Plate;
      else if (bGap == true  )
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagRight_TypeK_Without_Trans_Plate;
      else
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagRight;
      return rImage;  
    }
    /// <summary>
    /// Right stiffener layer for K joints, using the same chain.
    /// </summary>
    private System.Drawing.Image DrawStiffWebDiagRightForTypeK()
    {
      System.Drawing.Image rImage = null;
      bool bGap = (m_Data.diagLeft.g + m_Data.diagRight.g) < 0.000001;
      if(m_Data.brackets.bracketH.exist == true && m_Data.transversePlate.exist)
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagRight_Move_TypeK_With_Trans_Plate;
      else if(m_Data.brackets.bracketH.exist == true && bGap)
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagRight_Move_TypeK_Without_Trans_Plate;
      else if (m_Data.brackets.bracketH.exist == true)
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagRight_Move;
      else if (m_Data.transversePlate.exist )
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagRight_TypeK_With_Trans_Plate;
      else if (bGap == true  )
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagRight_TypeK_Without_Trans_Plate;
      else
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagRight;

      return rImage;
    }

    /// <summary>
    /// Used for both N and KT joints. The right diagonal's gap alone decides bGap, and
    /// transversePlate is the plate that counts. The images carry TypeN names in both cases.
    /// </summary>
    private System.Drawing.Image DrawDiagRightForTypeN()
    {
      System.Drawing.Image rImage = null;
      bool bSectProfileO = (m_Data.diagRight.bar.section.shapeType == 36)
        || (m_Data.diagRight.bar.section.shapeType == 93);
      // For example, diagRight.g = 0.0000002 gives bGap true, whatever diagLeft.g holds.
      bool bGap = (m_Data.diagRight.g ) < 0.000001;

      if (bSectProfileO == true)
      {
        if(m_Data.brackets.bracketH.exist == true && m_Data.transversePlate.exist)
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_O_Move_TypeN_With_Trans_Plate;
        else if(m_Data.brackets.bracketH.exist == true && bGap)
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_O_Move_TypeN_Without_Trans_Plate;
        else if (m_Data.brackets.bracketH.exist == true)
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_O_Move;
        else if (m_Data.transversePlate.exist == true)
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_O_TypeN_With_Trans_Plate;
        else if (bGap)
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_O_TypeN_Without_Trans_Plate;
        else
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_O;
      }
      else
      {
        if (m_Data.brackets.bracketH.exist == true && m_Data.transversePlate.exist )
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_R_Move_TypeN_With_Trans_Plate;
        else if (m_Data.brackets.bracketH.exist == true && bGap)
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_R_Move_TypeN_Without_Trans_Plate;
        else if (m_Data.brackets.bracketH.exist == true )
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_R_Move;
        else if (m_Data.transversePlate.exist == true )
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_R_TypeN_With_Trans_Plate;
        else if (bGap == true)
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_R_TypeN_Without_Trans_Plate;
        else
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_R;
      }     	
      return rImage;
    }
    /// <summary>
    /// Right axis layer for N and KT joints, using the same right-gap chain.
    /// </summary>
    private System.Drawing.Image DrawAxisDiagRightForTypeN()
    {
      System.Drawing.Image rImage = null;
      bool bGap = (m_Data.diagRight.g) < 0.000001;
      if(m_Data.brackets.bracketH.exist == true && m_Data.transversePlate.exist )
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagRight_Move_TypeN_With_Trans_Plate;
      else if(m_Data.brackets.bracketH.exist == true && bGap)
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagRight_Move_TypeN_Without_Trans_Plate;
      else if (m_Data.brackets.bracketH.exist == true)
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagRight_Move;
      else if (m_Data.transversePlate.exist )
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagRight_TypeN_With_Trans_Plate;
      else if (bGap == true  )
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagRight_TypeN_Without_Trans_Plate;
      else
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagRight;
      return rImage;

    }
    /// <summary>
    /// Right stiffener layer for N and KT joints, using the same right-gap chain.
    /// </summary>
    private System.Drawing.Image DrawStiffWebDiagRightForTypeN()
    {
      System.Drawing.Image rImage = null;
      bool bGap = (m_Data.diagRight.g) < 0.000001;
      if(m_Data.brackets.bracketH.exist == true && m_Data.transversePlate.exist)
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagRight_Move_TypeN_With_Trans_Plate;
      else if(m_Data.brackets.bracketH.exist == true && bGap)
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagRight_Move_TypeN_Without_Trans_Plate;
      else if (m_Data.brackets.bracketH.exist == true)
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagRight_Move;
      else if (m_Data.transversePlate.exist )
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagRight_TypeN_With_Trans_Plate;
      else if (bGap == true  )
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagRight_TypeN_Without_Trans_Plate;
      else
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagRight;

      return rImage;
    }
    /// <summary>
    /// X joints draw the upper-right diagonal from diagRight's shape. Only the horizontal bracket
    /// changes the variant.
    /// </summary>
    private System.Drawing.Image DrawDiagRightForTypeX()
    {
      System.Drawing.Image rImage = null;
      if (m_Data.diagRight.bar.section.shapeType == 36
        || m_Data.diagRight.bar.section.shapeType == 93)
      {
        if (m_Data.brackets.bracketH.exist == true )
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_DiagRightUpper_Prof_O_Move;
        else
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRightUpper_Prof_O;
      }
      else
      {
        if (m_Data.brackets.bracketH.exist == true )
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_DiagRightUpper_Prof_R_Move;
        else
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRightUpper_Prof_R;
      }

      return rImage;
    }
    /// <summary>
    /// X-joint right axis layer, chosen by the horizontal bracket flag.
    /// </summary>
    private System.Drawing.Image DrawAxisDiagRightForTypeX()
    {
      System.Drawing.Image rImage = null;

      if (m_Data.brackets.bracketH.exist == true )
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagRight_Move_TypeX;
      else
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagRight_TypeX;

      return rImage;
    }
    /// <summary>
    /// X-joint right stiffener layer, chosen by the horizontal bracket flag.
    /// </summary>
    private System.Drawing.Image DrawStiffWebDiagRightForTypeX()
    {
      System.Drawing.Image rImage = null;

      if (m_Data.brackets.bracketH.exist == true )
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagRight_Move_TypeX;
      else
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagRight_TypeX;

      return rImage;
    }

    /// <summary>
    /// Used only for Y joints. It has no plate or gap variants, just shape and horizontal bracket.
    /// </summary>
    private System.Drawing.Image DrawDiagRightForRest()
    {
      System.Drawing.Image rImage = null;
      if (m_Data.diagRight.bar.section.shapeType == 36
        || m_Data.diagRight.bar.section.shapeType == 93)
      {
        if (m_Data.brackets.bracketH.exist == true )
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_O_Move;
        else
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_O;
      }
      else
      {
        if(m_Data.brackets.bracketH.exist == true )
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_R_Move;
        else
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_R;
      }     	
    	return rImage;
    }
    /// <summary>
    /// Y-joint right axis layer: the _Move image when a horizontal bracket exists.
    /// </summary>
    private System.Drawing.Image DrawAxisDiagRightForRest()
    {
      System.Drawing.Image rImage = null;
      if(m_Data.brackets.bracketH.exist == true )
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagRight_Move;
      else
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagRight;

      return rImage;
    }
    /// <summary>
    /// Y-joint right stiffener layer, chosen by the horizontal bracket flag.
    /// </summary>
    private System.Drawing.Image DrawStiffWebDiagRightForRest()
    {
      System.Drawing.Image rImage = null;
      if(m_Data.brackets.bracketH.exist == true )
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagRight_Move;
      else
        rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagRight;

      return rImage;
    }
    /// <summary>
    /// Dispatches the right diagonal. KT shares the N helper because its right side also uses
    /// transversePlate and the right gap. T joints get null.
    /// </summary>
    private System.Drawing.Image DrawDiagRight()
    {
      System.Drawing.Image rImage = null;
    	
    	switch (m_Data.global.tubeType)
    	{
    		case Data.TubeType.tube_K:
    		{
      		rImage = this.DrawDiagRightForTypeK();
    			break;
    		}
    		case Data.TubeType.tube_N:
    		case Data.TubeType.tube_KT:
    		{
      		rImage = this.DrawDiagRightForTypeN();
    			break;
    		}

    		case Data.TubeType.tube_X:
    		{
      		rImage = this.DrawDiagRightForTypeX();
    			break;
    		}

    		case Data.TubeType.tube_Y:
    		{
      		rImage = this.DrawDiagRightForRest();
    			break;
    		}
    	}
    	return rImage;
    }
    
    /// <summary>
    /// Axis dispatcher for the right diagonal, with the same coverage as DrawDiagRight.
    /// </summary>
    private System.Drawing.Image DrawAxisDiagRight()
    {
      System.Drawing.Image rImage = null;
    	
    	switch (m_Data.global.tubeType)
    	{
    		case Data.TubeType.tube_K:
    		{
      		rImage = this.DrawAxisDiagRightForTypeK();
    			break;
    		}

    		case Data.TubeType.tube_N:
    		case Data.TubeType.tube_KT:
    		{
      		rImage = this.DrawAxisDiagRightForTypeN();
    			break;
    		}

    		case Data.TubeType.tube_X:
    		{
      		rImage = this.DrawAxisDiagRightForTypeX();
    			break;
    		}

    		case Data.TubeType.tube_Y:
    		{
      		rImage = this.DrawAxisDiagRightForRest();
    			break;
    		}
    	}
    	return rImage;
    }
    /// <summary>
    /// Returns null unless a right stiffener is set; otherwise it dispatches like DrawDiagRight.
    /// </summary>
    private System.Drawing.Image DrawStiffWebDiagRight()
    {
      System.Drawing.Image rImage = null;
      if(m_Data.isStiffWebChordDiagRight == true)
      {
        switch (m_Data.global.tubeType)
        {
          case Data.TubeType.tube_K:
          {
            rImage = this.DrawStiffWebDiagRightForTypeK();
            break;
          }

          case Data.TubeType.tube_N:
          case Data.TubeType.tube_KT:
          {
            rImage = this.DrawStiffWebDiagRightForTypeN();
            break;
          }

          case Data.TubeType.tube_X:
          {
            rImage = this.DrawStiffWebDiagRightForTypeX();
            break;
          }

          case Data.TubeType.tube_Y:
          {
            rImage = this.DrawStiffWebDiagRightForRest();
            break;
          }
        }
      }
    	return rImage;
    }

    /// <summary>
    /// Returns a KT-named image whenever the left plate exists, whatever the joint type. In
    /// practice SetCtrlsForChord and SetDataForChord let that plate exist only on KT joints.
    /// </summary>
    private System.Drawing.Image DrawTransPlateLeft()
    {
      System.Drawing.Image rImage = null;
      if(m_Data.tranPlateDiagLeftPost.exist)
      {
        if (m_Data.brackets.bracketH.exist == true )
        	rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_Trans_Plate_Left_Move_TypeKT;
        else
          rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_Trans_Plate_Left_TypeKT;
      }
      return rImage;
    }
    
    /// <summary>
    /// Only K, N and KT joints have images for transversePlate, so any other joint type returns
    /// null even when the flag is set. The _Move images are used when a horizontal bracket exists.
    /// </summary>
    private System.Drawing.Image DrawTransPlate()
    {
      System.Drawing.Image rImage = null;
      if(m_Data.transversePlate.exist)
      {
        if(m_Data.brackets.bracketH.exist == true)
        {
        	switch (m_Data.global.tubeType)
        	{
        		case Data.TubeType.tube_K:
        		{
          		rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_Trans_Plate_Move_TypeK;
              break;
        		}
        		case Data.TubeType.tube_N:
        		{
          		rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_Trans_Plate_Move_TypeN;
              break;
        		}
        		case Data.TubeType.tube_KT:
        		{
          		rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_Trans_Plate_Move_TypeKT;
              break;
        		}
        	}
      	}
      	else
      	{
        	switch (m_Data.global.tubeType)
        	{
        		case Data.TubeType.tube_K:
        		{
          		rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_Trans_Plate_TypeK;
              break;
        		}
        		case Data.TubeType.tube_N:
        		{
          		rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_Trans_Plate_TypeN;
              break;
        		}
        		case Data.TubeType.tube_KT:
        		{
          		rImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_Trans_Plate_TypeKT;
              break;
        		}
        	}
        }
      }
      return rImage;
    }
    
    /// <summary>
    /// Composes the preview from scratch on every call. The chord base comes first, then the post,
    /// left and right layers (outline, axis, stiffener), then the plates, the bracket layers and
    /// the chord axis on top. Later draws paint over earlier ones at the same origin.
    /// </summary>
    public void SetProperPicture()
    {
      System.Drawing.Image pChordImage = null;

      System.Drawing.Image pPostImage = null;
      System.Drawing.Image pPostAxisImage = null;
      System.Drawing.Image pPostStiffWeb = null;
			
      System.Drawing.Image pDiagLeftImage = null;
			System.Drawing.Image pDiagLeftAxisImage = null;
      System.Drawing.Image pDiagLeftStiffWeb = null;

    	System.Drawing.Image pDiagRightImage = null;
			System.Drawing.Image pDiagRightAxisImage = null;
      System.Drawing.Image pDiagRightStiffWeb = null;
      
      System.Drawing.Image pTransPlateLeft = null;
      System.Drawing.Image pTransPlate = null;

			// The chord image depends on the chord type and on whether the joint is X, which has
			// its own TypeX chord images.
			switch (m_ChordType)
			{
      	case Data.ChordProfType.chord_Prof_O:
        {
        	if (m_Data.global.tubeType == Data.TubeType.tube_X)
        		pChordImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Diagonal_TypeX_Chord_Prof_O;
        	else
        		pChordImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Diagonal_Chord_Prof_O;
        	break;    		
        }
      	case Data.ChordProfType.chord_Prof_R:
        {
        	if (m_Data.global.tubeType == Data.TubeType.tube_X)
        		pChordImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Diagonal_TypeX_Chord_Prof_R;
        	else
        		pChordImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Diagonal_Chord_Prof_R;
        	break;    		
        }
      	case Data.ChordProfType.chord_Prof_I:
        {
        	if (m_Data.global.tubeType == Data.TubeType.tube_X)
        		pChordImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Diagonal_TypeX_Chord_Prof_I;
        	else
        		pChordImage = REX.DSteelConnTubeTruss.Properties.Resources.BMP_Diagonal_Chord_Prof_I;
        	break;    		
        }
      }

      if(m_Data != null)
      {
        // A new bitmap the size of the picture box is created on every call. All layers are drawn
        // at (0, 0) without scaling.
        System.Drawing.Bitmap image = new System.Drawing.Bitmap(pictureBox.Width, pictureBox.Height);
        System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(image);
        // The chord base is drawn before anything else so that every later layer lies over it.
        g.DrawImage(pChordImage, 0, 0);

        // Each helper returns null when its part does not apply, and the null checks below skip
        // those layers.
        pPostImage = DrawPost();
        pDiagLeftImage = DrawDiagLeft();
        pDiagRightImage = DrawDiagRight();
        pPostAxisImage = DrawAxisPost();
        pDiagLeftAxisImage = DrawAxisDiagLeft();
        pDiagRightAxisImage = DrawAxisDiagRight();
        pPostStiffWeb = DrawStiffWebPost();
        pDiagLeftStiffWeb = DrawStiffWebDiagLeft();
        pDiagRightStiffWeb = DrawStiffWebDiagRight();
        pTransPlateLeft = DrawTransPlateLeft();
        pTransPlate = DrawTransPlate();

        if(pPostImage != null)
          g.DrawImage(pPostImage, 0, 0);
        if(pPostAxisImage != null)
          g.DrawImage(pPostAxisImage, 0, 0);
        if(pPostStiffWeb != null)
          g.DrawImage(pPostStiffWeb, 0, 0);

        if (pDiagLeftImage != null)
          g.DrawImage(pDiagLeftImage, 0, 0);
				if (pDiagLeftAxisImage != null)
					g.DrawImage(pDiagLeftAxisImage, 0, 0);
        if (pDiagLeftStiffWeb != null)
          g.DrawImage(pDiagLeftStiffWeb, 0, 0);
				
				if (pDiagRightImage != null)
        	g.DrawImage(pDiagRightImage, 0, 0);
				if (pDiagRightAxisImage != null)
					g.DrawImage(pDiagRightAxisImage, 0, 0);
        if (pDiagRightStiffWeb != null)
          g.DrawImage(pDiagRightStiffWeb, 0, 0);

        if(pTransPlateLeft != null)
          g.DrawImage(pTransPlateLeft, 0, 0);
        if(pTransPlate != null)
          g.DrawImage(pTransPlate, 0, 0);
        
        // X joints draw only the vertical bracket layer, even when bracketH is set, and use the
        // TypeX chord axis. Any chord type other than chord_Prof_I gets the Prof_R bracket image.
        if (m_Data.global.tubeType == Data.TubeType.tube_X)
        {
        	if (m_Data.brackets.bracketV.exist)
        	{
        		if (m_ChordType == Data.ChordProfType.chord_Prof_I)
        		{
        			g.DrawImage(REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_BracketV_TypeX_Chord_Prof_I,
        				0, 0);
        		}
        		else
        			g.DrawImage(REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_BracketV_TypeX_Chord_Prof_R, 0, 0);
        	}
        	g.DrawImage(REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_TypeX_Chord, 0, 0);
        }
        else
        {
        	// Other joints can show both vertical and horizontal bracket layers. Here too, any
        	// chord type other than chord_Prof_I falls back to the Prof_R images.
        	if (m_Data.brackets.bracketV.exist)
        	{
        		if (m_ChordType == Data.ChordProfType.chord_Prof_I)
        		{
        			g.DrawImage(REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_BracketV_Chord_Prof_I,
        				0, 0);
        		}
        		else
        			g.DrawImage(REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_BracketV_Chord_Prof_R, 0, 0);
        	}
        	if (m_Data.brackets.bracketH.exist)
        	{
        		if (m_ChordType == Data.ChordProfType.chord_Prof_I)
        		{
        			g.DrawImage(REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_BracketH_Chord_Prof_I, 0, 0);
        		}
        		else
        			g.DrawImage(REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_BracketH_Chord_Prof_R, 0, 0);
        	}
        	// The chord axis is drawn last so it stays visible over the bracket layers.
        	g.DrawImage(REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_Chord, 0, 0);
        }       	
        pictureBox.Image = image;
      }
    }

    /// <summary>
    /// Keeps the cached flag, Data, the vertical plate control's enabled state, the weld boxes and
    /// the picture in step. It acts only when the value changes.
    /// </summary>
    public  bool BracketVerticalExist
		{
			get{ return m_BracketVExist; }
			set
			{
				if (m_BracketVExist != value)
				{
					m_BracketVExist = value; 
					// Data is updated before CheckWeldControl and SetProperPicture, because both
					// read m_Data.brackets rather than the cached field.
					m_Data.brackets.bracketV.exist = m_BracketVExist;
					VerticalUsrCtrlDimsPlate.SetEnabled(m_BracketVExist);
					this.CheckWeldControl();
					this.SetProperPicture();
				}
			}
		}
    /// <summary>
    /// Horizontal counterpart of BracketVerticalExist, in the same order. Its check box handler
    /// also asks other tabs to recompute afterwards.
    /// </summary>
    public  bool BracketHorizontalExist
		{
			get{ return m_BracketHExist; }
			set
			{
				if (m_BracketHExist != value)
				{
					m_BracketHExist = value; 
					m_Data.brackets.bracketH.exist = m_BracketHExist;
					HorizontalUsrCtrlDimsPlate.SetEnabled(m_BracketHExist);
          this.CheckWeldControl();
          this.SetProperPicture();
        }
			}
		}
    /// <summary>
    /// Only prunes Data flags through SetDataForChord. Check boxes and the picture pick up the
    /// change the next time SetCtrlsForChord or SetProperPicture runs, for example from
    /// VisibleChanged.
    /// </summary>
    public  Data.ChordProfType ChordType
		{
			get{ return m_ChordType; }
			set
			{
				if (m_ChordType != value)
				{
					m_ChordType = value; 
					SetDataForChord();
				}
			}
		}

		/// <summary>
		/// On a change, relabels the stiffener and right plate controls, updates the right plate
		/// sub-control's labels, and prunes Data flags.
		/// </summary>
		public Data.TubeType JointType
		{
			get{ return m_Type; }
			set
			{
				if(m_Type != value)
				{
					m_Type = value;
					
					// X joints have lower and upper diagonals, so the left and right stiffener
					// boxes get those captions instead of left and right.
					if(m_Type == Data.TubeType.tube_X)
					{
						this.StiffLeftDiagCheckBox.Text = Texts.ROBOT_DiagonalLower;
						this.StiffRightDiagCheckBox.Text = Texts.ROBOT_DiagonalUpper;
					}
					else
					{
						this.StiffLeftDiagCheckBox.Text = Texts.ROBOT_DiagonalLeft;
						this.StiffRightDiagCheckBox.Text = Texts.ROBOT_DiagonalRight;
					}
					// KT is the only joint type whose left plate can be enabled, so there its
					// right plate and weld label take a numbered form.
					if(m_Type == Data.TubeType.tube_KT)
					{
						this.RightTranPlateCheckBox.Text = Texts.TUBE_RightTransversePlate;
						this.ap2IndexLabel.Text = "a{p2} =";
					}
					else
					{
						this.RightTranPlateCheckBox.Text = Texts.TUBE_TransversePlate;
						this.ap2IndexLabel.Text = "a{p} =";
					}
          RightTranPlateUsrCtrlDimsPlate.SetLabelsIndex(this.m_Type);

					// Pruning reads m_Data.global.tubeType, not m_Type, so Data must already hold
					// the new joint type when this property is set.
					SetDataForChord();
				}
			}
		}
    
    /// <summary>
    /// Derives the weld box enable state from Data flags. Each weld box is enabled only while the
    /// part it welds exists.
    /// </summary>
    private void CheckWeldControl()
		{
      bool bWeldsStiffs =    m_Data.isStiffWebChordDiagLeft 
        || m_Data.isStiffWebChordDiagRight || this.m_Data.isStiffWebChordPost;

			// The weld group is enabled if any bracket, any plate or any stiffener exists.
			bool exist =    (m_Data.brackets.bracketV.exist 
        || m_Data.brackets.bracketH.exist 
        || m_Data.tranPlateDiagLeftPost.exist 
        || m_Data.transversePlate.exist 
        || bWeldsStiffs);
			BracketsWeldsGroupBox.Enabled = exist;
			ThickLabel.Enabled = exist;

      // The bracket weld a_b serves both brackets, so either one enables it.
      bool bIndexAb = (m_Data.brackets.bracketV.exist || m_Data.brackets.bracketH.exist);
			abIndexLabel.Enabled = bIndexAb;
			abEditBox.Enabled = bIndexAb;
      // Each weld box's OnDisableAction follows the same flag as its Enabled state:
      // DIS_ACTION_FILL while the part exists and DIS_ACTION_EMPTY when it does not. The same
      // pattern repeats for a_p2, a_p1 and the stiffener boxes.
      if( bIndexAb == true )
        abEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DIS_ACTION_FILL;
      else
        abEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DIS_ACTION_EMPTY;
			
			// a_p2 follows transversePlate, the right plate.
			ap2IndexLabel.Enabled = m_Data.transversePlate.exist;
			ap2EditBox.Enabled = m_Data.transversePlate.exist;
      if( m_Data.transversePlate.exist == true )
        ap2EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DIS_ACTION_FILL;
      else
        ap2EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DIS_ACTION_EMPTY;
			
			// a_p1 follows tranPlateDiagLeftPost, the left plate.
			ap1IndexLabel.Enabled = m_Data.tranPlateDiagLeftPost.exist;
			ap1EditBox.Enabled = m_Data.tranPlateDiagLeftPost.exist;
      if( m_Data.tranPlateDiagLeftPost.exist == true )
        ap1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DIS_ACTION_FILL;
      else
        ap1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DIS_ACTION_EMPTY;

			// tsEditBox gets its Enabled state in CheckCtrlsChordWeb from the same three stiffener
			// flags; only its OnDisableAction is set here.
			asIndexLabel.Enabled = bWeldsStiffs;
			asEditBox.Enabled = bWeldsStiffs;
      if( bWeldsStiffs == true )
      {
        tsEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DIS_ACTION_FILL;
        asEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DIS_ACTION_FILL;
      }      
      else
      {
        tsEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DIS_ACTION_EMPTY;
        asEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DIS_ACTION_EMPTY;
      }
  	}

		/// <summary>
		/// Routes through BracketVerticalExist so that Data, the sub-control, the weld boxes and
		/// the picture are all updated together.
		/// </summary>
		private void VerticalBracketCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			System.Windows.Forms.CheckBox cb = sender as System.Windows.Forms.CheckBox;
			BracketVerticalExist = cb.Checked;
		}

		private void HorizontalBracketCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// The two calls that follow run after BracketHorizontalExist has stored the flag in
			// Data. There is no onSetDialogFlag check here, so they also run during SetDialog
			// whenever the box's state changes.
			System.Windows.Forms.CheckBox cb = sender as System.Windows.Forms.CheckBox;
      BracketHorizontalExist = cb.Checked;

      ((Extension)ThisExtension).CtrlGeometry.SetEccentrity();
      ((Extension)ThisExtension).CtrlDiagonals.SetGaps();
		}
		
		private void UsrCtrlBrackets_VisibleChanged(object sender, System.EventArgs e)
		{
			// Skipped during SetDialog, which applies the same rules and draws the picture itself.
			// Otherwise it reapplies the enable rules and redraws on every show and every hide.
			if (onSetDialogFlag == true) return;
			SetCtrlsForChord();
			this.SetProperPicture();
		}

		/// <summary>
		/// Can only clear flags, never set them. A true flag stays true only if the current chord
		/// and joint still allow it. For example, switching the chord from chord_Prof_I to
		/// chord_Prof_R clears all three stiffener flags.
		/// </summary>
		private void SetDataForChord()
		{
			if (m_Data.isStiffWebChordDiagLeft == true)
				m_Data.isStiffWebChordDiagLeft = m_ChordType == Data.ChordProfType.chord_Prof_I
					&& (m_Data.global.tubeType == Data.TubeType.tube_X || m_Data.global.tubeType == Data.TubeType.tube_K
					|| m_Data.global.tubeType == Data.TubeType.tube_KT);

			if (m_Data.isStiffWebChordDiagRight == true)
				m_Data.isStiffWebChordDiagRight = m_ChordType == Data.ChordProfType.chord_Prof_I
					&& m_Data.global.tubeType != Data.TubeType.tube_T;

			if (m_Data.isStiffWebChordPost == true)
				m_Data.isStiffWebChordPost = m_ChordType == Data.ChordProfType.chord_Prof_I
					&& (m_Data.global.tubeType == Data.TubeType.tube_N		||	m_Data.global.tubeType == Data.TubeType.tube_T ||
						m_Data.global.tubeType == Data.TubeType.tube_KT);

			// The right plate survives only on N or KT joints whose right gap is below 1e-4, or on
			// K joints whose combined gap is below 1e-4. For example, a K joint with gaps 0.00003
			// and 0.00005 sums to 0.00008 and keeps the plate.
			if (m_Data.transversePlate.exist == true)
			{
				m_Data.transversePlate.exist =(m_Data.global.tubeType == Data.TubeType.tube_N &&  m_Data.diagRight.g < 0.0001)
					|| (m_Data.global.tubeType == Data.TubeType.tube_KT &&  m_Data.diagRight.g < 0.0001)							
					|| (m_Data.global.tubeType == Data.TubeType.tube_K 
					&& ((m_Data.diagLeft.g + m_Data.diagRight.g) < 0.0001));
			}
			// The left plate survives only on KT joints whose left gap is below 1e-4.
			if (m_Data.tranPlateDiagLeftPost.exist)
				m_Data.tranPlateDiagLeftPost.exist = m_Data.global.tubeType == Data.TubeType.tube_KT
					&&  m_Data.diagLeft.g < 0.0001;

		}

		/// <summary>
		/// Applies the enable rules for stiffeners and plates from chord type, joint type, design
		/// code and gaps. A check box that gets disabled is also unchecked, and its handler then
		/// clears the Data flag.
		/// </summary>
		private void SetCtrlsForChord()
		{
      // Stiffeners on the post, the plates and the whole stiffener group are offered only when the
      // joint's code is one of the six listed JointCodeNumber values.
      bool bCEC = 
        m_Data.global.code == Data.JointCodeNumber.PN03200 
        || m_Data.global.code == Data.JointCodeNumber.EURO2004 
        || m_Data.global.code == Data.JointCodeNumber.EURO2004_ESP
        || m_Data.global.code == Data.JointCodeNumber.EURO2004_FRA
        || m_Data.global.code == Data.JointCodeNumber.EURO2004_SWE
        || m_Data.global.code == Data.JointCodeNumber.EURO2004_POL;
			ChordWebStiffsGroupBox.Enabled =  bCEC
        && m_ChordType  == Data.ChordProfType.chord_Prof_I;
      StiffLeftDiagCheckBox.Enabled = m_ChordType  == Data.ChordProfType.chord_Prof_I
				&& (m_Data.global.tubeType == Data.TubeType.tube_K || m_Data.global.tubeType == Data.TubeType.tube_X
				|| m_Data.global.tubeType == Data.TubeType.tube_KT);

			// Unchecking a disabled box raises CheckedChanged if it was checked, and the handler
			// writes false into Data, so a disallowed option is also switched off in the model.
			if (StiffLeftDiagCheckBox.Enabled == true)
				StiffLeftDiagCheckBox.Checked = this.m_Data.isStiffWebChordDiagLeft;
			else
				StiffLeftDiagCheckBox.Checked = false;

			StiffRightDiagCheckBox.Enabled = m_ChordType  == Data.ChordProfType.chord_Prof_I
				&& m_Data.global.tubeType != Data.TubeType.tube_T;

			if (StiffRightDiagCheckBox.Enabled == true)
				StiffRightDiagCheckBox.Checked = m_Data.isStiffWebChordDiagRight;
			else
				StiffRightDiagCheckBox.Checked = false;

      // The post stiffener box uses the same rule as SetDataForChord, plus the design code
      // condition.
      StiffPostCheckBox.Enabled = bCEC
        && (m_ChordType  == Data.ChordProfType.chord_Prof_I
				&& (m_Data.global.tubeType == Data.TubeType.tube_N		||	
					  m_Data.global.tubeType == Data.TubeType.tube_T ||
						m_Data.global.tubeType == Data.TubeType.tube_KT));
			if (StiffPostCheckBox.Enabled == true)
				StiffPostCheckBox.Checked = this.m_Data.isStiffWebChordPost;
			else
				StiffPostCheckBox.Checked = false;

      // The left plate box's rule matches SetDataForChord's left plate rule, plus the code
      // condition: KT with a left gap below 1e-4.
      LeftTranPlateCheckBox.Enabled = bCEC &&
				(m_Data.global.tubeType == Data.TubeType.tube_KT &&  m_Data.diagLeft.g < 0.0001);

			if (LeftTranPlateCheckBox.Enabled == true)
			{
				this.LeftTranPlateCheckBox.Checked = m_Data.tranPlateDiagLeftPost.exist;
				// The sub-control is enabled directly from Data because Checked may not have
				// changed, in which case no handler would run.
				LeftTranPlateUsrCtrlDimsPlate.SetEnabled(m_Data.tranPlateDiagLeftPost.exist);
			}
			else
			{
				this.LeftTranPlateCheckBox.Checked = false;
				LeftTranPlateUsrCtrlDimsPlate.SetEnabled(false);
			}
					
			// The right plate box's rule matches SetDataForChord's right plate rule, plus the code
			// condition.
			this.RightTranPlateCheckBox.Enabled = bCEC &&
				((m_Data.global.tubeType == Data.TubeType.tube_KT &&  m_Data.diagRight.g < 0.0001)							
				|| (m_Data.global.tubeType == Data.TubeType.tube_N &&  m_Data.diagRight.g < 0.0001)							
				|| (m_Data.global.tubeType == Data.TubeType.tube_K 
				&& ((m_Data.diagLeft.g + m_Data.diagRight.g) < 0.0001)));

			if (this.RightTranPlateCheckBox.Enabled == true)
			{
				RightTranPlateCheckBox.Checked = m_Data.transversePlate.exist;
				this.RightTranPlateUsrCtrlDimsPlate.SetEnabled(m_Data.transversePlate.exist);
			}
			else
			{
				this.RightTranPlateCheckBox.Checked = false;
				this.RightTranPlateUsrCtrlDimsPlate.SetEnabled(false);
			}
			
			// Runs last so that the stiffener and weld boxes reflect the flags as they stand after
			// any unchecking above.
			CheckCtrlsChordWeb();
		}

		/// <summary>
		/// Enables the stiffener thickness label, index and box when any stiffener flag is set,
		/// then refreshes the weld boxes, which depend on the same flags.
		/// </summary>
		private void CheckCtrlsChordWeb()
		{
			bool bStiffs = m_Data.isStiffWebChordDiagLeft || m_Data.isStiffWebChordDiagRight
				|| m_Data.isStiffWebChordPost;

			this.ThicknessStiffsLabel.Enabled = bStiffs;
			this.tsIndexLabel.Enabled = bStiffs;
			this.tsEditBox.Enabled = bStiffs;

			CheckWeldControl();
		}

		/// <summary>
		/// Stores the left stiffener flag. When the user turns it on outside SetDialog and it is
		/// the first stiffener for this joint type, it seeds default thicknesses.
		/// </summary>
		private void StiffLeftDiagCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			System.Windows.Forms.CheckBox cb = sender as System.Windows.Forms.CheckBox;
			m_Data.isStiffWebChordDiagLeft = cb.Checked;
			if (m_Data.isStiffWebChordDiagLeft == true && onSetDialogFlag == false)
			{
				// b marks that no other stiffener is on yet. For X and K joints only the right
				// stiffener counts; for KT both the right and post stiffeners must be off. Other
				// joint types leave b false.
				bool b = false;
				switch (m_Data.global.tubeType)
				{
					case Data.TubeType.tube_X:
					case Data.TubeType.tube_K:
					{
						if (m_Data.isStiffWebChordDiagRight == false)
							b = true;
						break;
					}
      		case Data.TubeType.tube_KT:
					{
						if (m_Data.isStiffWebChordDiagRight == false && m_Data.isStiffWebChordPost == false)
							b = true;
						break;
					}
				}
				if (b == true)
				{
					// The stiffener thickness defaults to the flange section's tw, and its weld to
					// 0.7 of that. For example, tw = 10 gives ts = 10 and as = 7. Both values are
					// pushed into the edit boxes at once so that a later SetData keeps them.
					m_Data.thStiffs = m_Data.flange.section.Dimens.tw;
					m_Data.thWeldsStiffs = 0.7 * m_Data.thStiffs;
					m_dfm.SetDataBase( this.tsEditBox, m_Data.thStiffs );
          m_dfm.SetDataBase( this.asEditBox, m_Data.thWeldsStiffs );
				}
			}
			CheckCtrlsChordWeb();
			SetProperPicture();
		}

		/// <summary>
		/// Right stiffener counterpart of the left stiffener handler, with the same first-stiffener
		/// default rule.
		/// </summary>
		private void StiffRightDiagCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			System.Windows.Forms.CheckBox cb = sender as System.Windows.Forms.CheckBox;
			m_Data.isStiffWebChordDiagRight = cb.Checked;
			if (m_Data.isStiffWebChordDiagRight == true && onSetDialogFlag == false)
			{
				bool b = false;
				switch (m_Data.global.tubeType)
				{
					case Data.TubeType.tube_X:
					case Data.TubeType.tube_K:
					{
						if (m_Data.isStiffWebChordDiagLeft == false)
							b = true;
						break;
					}
      		case Data.TubeType.tube_KT:
					{
						if (m_Data.isStiffWebChordDiagLeft == false && m_Data.isStiffWebChordPost == false)
							b = true;
						break;
					}
					// For N joints only the post stiffener can already be on, so it alone is
					// checked.
					case Data.TubeType.tube_N:
					{
						if (m_Data.isStiffWebChordPost == false)
							b = true;
						break;
					}
					// Y joints have no other stiffener option, so turning this one on always seeds
					// the defaults.
					case Data.TubeType.tube_Y:
					{
						b = true;
						break;
					}
				}
				if (b == true)
				{
					m_Data.thStiffs = m_Data.flange.section.Dimens.tw;
					m_Data.thWeldsStiffs = 0.7 * m_Data.thStiffs;
					m_dfm.SetDataBase( this.tsEditBox, m_Data.thStiffs );
          m_dfm.SetDataBase( this.asEditBox, m_Data.thWeldsStiffs );
				}
			}
			CheckCtrlsChordWeb();
			SetProperPicture();
		}

		/// <summary>
		/// Post stiffener counterpart of the other stiffener handlers, with the same
		/// first-stiffener default rule.
		/// </summary>
		private void StiffPostCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			System.Windows.Forms.CheckBox cb = sender as System.Windows.Forms.CheckBox;
			m_Data.isStiffWebChordPost = cb.Checked;
			if (m_Data.isStiffWebChordPost == true && onSetDialogFlag == false)
			{
				bool b = false;
				switch (m_Data.global.tubeType)
				{
					case Data.TubeType.tube_N:
					{
						if (m_Data.isStiffWebChordDiagRight == false)
							b = true;
						break;
					}
					// T joints offer only the post stiffener, so the defaults are always seeded.
					case Data.TubeType.tube_T:
					{
						b = true;
						break;
					}
      		case Data.TubeType.tube_KT:
					{
						if (m_Data.isStiffWebChordDiagLeft == false && m_Data.isStiffWebChordDiagRight == false)
							b = true;
						break;
					}
				}

				if (b == true)
				{
					m_Data.thStiffs = m_Data.flange.section.Dimens.tw;
					m_Data.thWeldsStiffs = 0.7 * m_Data.thStiffs;
					m_dfm.SetDataBase( this.tsEditBox, m_Data.thStiffs );
          m_dfm.SetDataBase( this.asEditBox, m_Data.thWeldsStiffs );
				}
			}
			CheckCtrlsChordWeb();
			SetProperPicture();
		}

		/// <summary>
		/// Stores the right plate flag. When the user turns it on outside SetDialog, it sizes the
		/// plate from the members it joins, then reloads the sub-control, enables it, refreshes the
		/// weld boxes and redraws.
		/// </summary>
		private void RightTranPlateCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			System.Windows.Forms.CheckBox cb = sender as System.Windows.Forms.CheckBox;
			m_Data.transversePlate.exist = cb.Checked;
			if (m_Data.transversePlate.exist == true && onSetDialogFlag == false)
			{
				switch (m_Data.global.tubeType)
				{
					case Data.TubeType.tube_K:
					{
						// For K joints the thickness is twice the thicker diagonal wall and the
						// length is the wider diagonal. For example, tw values of 4 and 6 give
						// thick = 12, and widths of 80 and 100 give length = 100.
						m_Data.transversePlate.thick = 2 * System.Math.Max(m_Data.diagLeft.bar.section.Dimens.tw, m_Data.diagRight.bar.section.Dimens.tw);
						m_Data.transversePlate.length = System.Math.Max(m_Data.diagLeft.bar.section.Dimens.b, m_Data.diagRight.bar.section.Dimens.b);
						break;
					}
					case Data.TubeType.tube_N:
					case Data.TubeType.tube_KT:
					{
						// N and KT joints size the plate from the post and the right diagonal
						// instead, with the same twice-the-thicker-wall rule.
						m_Data.transversePlate.thick = 2 * System.Math.Max(m_Data.post.section.Dimens.tw, m_Data.diagRight.bar.section.Dimens.tw);
						m_Data.transversePlate.length = System.Math.Max( m_Data.post.section.Dimens.b, m_Data.diagRight.bar.section.Dimens.b);
						break;
					}
				}
				// Reloads the sub-control so it shows the newly computed thickness and length.
				// Other joint types reach this with the plate sizes unchanged.
				RightTranPlateUsrCtrlDimsPlate.SetDialog();
			}
			// The sub-control follows the box in both directions, so unchecking the box disables
			// the plate fields.
			RightTranPlateUsrCtrlDimsPlate.SetEnabled(cb.Checked);
			this.CheckWeldControl();
			SetProperPicture();
		}

		/// <summary>
		/// Left plate counterpart of the right plate handler. Only KT joints get computed sizes,
		/// from the post and the left diagonal.
		/// </summary>
		private void LeftTranPlateCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			System.Windows.Forms.CheckBox cb = sender as System.Windows.Forms.CheckBox;
			m_Data.tranPlateDiagLeftPost.exist = cb.Checked;
			if (m_Data.tranPlateDiagLeftPost.exist == true && onSetDialogFlag == false)
			{
				switch (m_Data.global.tubeType)
				{
					case Data.TubeType.tube_KT:
					{
						// For example, a post tw of 5 and a left diagonal tw of 3 give thick = 10.
						// Length takes the larger of the two widths.
						m_Data.tranPlateDiagLeftPost.thick = 2 * System.Math.Max(m_Data.post.section.Dimens.tw, m_Data.diagLeft.bar.section.Dimens.tw);
						m_Data.tranPlateDiagLeftPost.length = System.Math.Max( m_Data.post.section.Dimens.b, m_Data.diagLeft.bar.section.Dimens.b);
						break;
					}
				}
				LeftTranPlateUsrCtrlDimsPlate.SetDialog();
			}
			this.CheckWeldControl();
			LeftTranPlateUsrCtrlDimsPlate.SetEnabled(cb.Checked);
			SetProperPicture();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases designer-created components only on an explicit dispose, then lets the base
			// control release the rest.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}


		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlBrackets));
			this.pictureBox = new REX.Controls.Forms.REXPictureBox();
			this.BracketVerticalGroupBox = new System.Windows.Forms.GroupBox();
      this.VerticalBracketCheckBox = new System.Windows.Forms.CheckBox();
			this.BracketHorizontalGroupBox = new System.Windows.Forms.GroupBox();
      this.HorizontalBracketCheckBox = new System.Windows.Forms.CheckBox();
			this.BracketsWeldsGroupBox = new System.Windows.Forms.GroupBox();
      this.ap1EditBox = new REX.Controls.Forms.REXEditBox();
      this.ap2EditBox = new REX.Controls.Forms.REXEditBox();
      this.asEditBox = new REX.Controls.Forms.REXEditBox();
      this.abEditBox = new REX.Controls.Forms.REXEditBox();
			this.ThickLabel = new System.Windows.Forms.Label();
			this.ChordWebStiffsGroupBox = new System.Windows.Forms.GroupBox();
			this.ThicknessStiffsLabel = new System.Windows.Forms.Label();
      this.tsEditBox = new REX.Controls.Forms.REXEditBox();
			this.StiffPostCheckBox = new System.Windows.Forms.CheckBox();
			this.StiffRightDiagCheckBox = new System.Windows.Forms.CheckBox();
			this.StiffLeftDiagCheckBox = new System.Windows.Forms.CheckBox();
			this.MaterialLabel = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.LengthLabel = new System.Windows.Forms.Label();
			this.HeightLabel = new System.Windows.Forms.Label();
			this.TransversePlateGroupBox = new System.Windows.Forms.GroupBox();
			this.LeftTranPlateCheckBox = new System.Windows.Forms.CheckBox();
			this.MaterTranPlateLabel = new System.Windows.Forms.Label();
			this.ThickTranPlateLabel = new System.Windows.Forms.Label();
			this.WidthTranPlateLabel = new System.Windows.Forms.Label();
			this.HeightTranPlateLabel = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.RightTranPlateCheckBox = new System.Windows.Forms.CheckBox();
			this.RightTranPlateUsrCtrlDimsPlate = new UsrCtrlDimsPlate();
			this.LeftTranPlateUsrCtrlDimsPlate = new UsrCtrlDimsPlate();
 			this.tsIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
			this.ap1IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
			this.ap2IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
			this.asIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
			this.abIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
			this.HorizontalUsrCtrlDimsPlate = new UsrCtrlDimsPlate();
			this.VerticalUsrCtrlDimsPlate = new UsrCtrlDimsPlate();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.BracketVerticalGroupBox.SuspendLayout();
			this.BracketHorizontalGroupBox.SuspendLayout();
			this.BracketsWeldsGroupBox.SuspendLayout();
			this.ChordWebStiffsGroupBox.SuspendLayout();
			this.TransversePlateGroupBox.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBox
			// 
			this.pictureBox.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.pictureBox, "pictureBox");
			this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.TabStop = false;
			// 
			// BracketVerticalGroupBox			
			// 
      this.BracketVerticalGroupBox.Controls.Add(this.VerticalUsrCtrlDimsPlate);
			resources.ApplyResources(this.BracketVerticalGroupBox, "BracketVerticalGroupBox");
			this.BracketVerticalGroupBox.Name = "BracketVerticalGroupBox";
			this.BracketVerticalGroupBox.TabStop = false;
			// 
			// VerticalBracketCheckBox
			// 
			resources.ApplyResources(this.VerticalBracketCheckBox, "VerticalBracketCheckBox");
			this.VerticalBracketCheckBox.Name = "VerticalBracketCheckBox";
			this.VerticalBracketCheckBox.UseVisualStyleBackColor = true;
			this.VerticalBracketCheckBox.CheckedChanged += new System.EventHandler(this.VerticalBracketCheckBox_CheckedChanged);
			// 
			// BracketHorizontalGroupBox
			// 
      this.BracketHorizontalGroupBox.Controls.Add(this.HorizontalUsrCtrlDimsPlate);
			resources.ApplyResources(this.BracketHorizontalGroupBox, "BracketHorizontalGroupBox");
			this.BracketHorizontalGroupBox.Name = "BracketHorizontalGroupBox";
			this.BracketHorizontalGroupBox.TabStop = false;
			// 
			// HorizontalBracketCheckBox
			// 
			resources.ApplyResources(this.HorizontalBracketCheckBox, "HorizontalBracketCheckBox");
			this.HorizontalBracketCheckBox.Name = "HorizontalBracketCheckBox";
			this.HorizontalBracketCheckBox.UseVisualStyleBackColor = true;
			this.HorizontalBracketCheckBox.CheckedChanged += new System.EventHandler(this.HorizontalBracketCheckBox_CheckedChanged);
			// 
			// BracketsWeldsGroupBox
			// 
			this.BracketsWeldsGroupBox.Controls.Add(this.ap1IndexLabel);
      this.BracketsWeldsGroupBox.Controls.Add(this.ap1EditBox);
			this.BracketsWeldsGroupBox.Controls.Add(this.ap2IndexLabel);
      this.BracketsWeldsGroupBox.Controls.Add(this.ap2EditBox);
			this.BracketsWeldsGroupBox.Controls.Add(this.asIndexLabel);
			this.BracketsWeldsGroupBox.Controls.Add(this.abIndexLabel);
      this.BracketsWeldsGroupBox.Controls.Add(this.asEditBox);
      this.BracketsWeldsGroupBox.Controls.Add(this.abEditBox);
			this.BracketsWeldsGroupBox.Controls.Add(this.ThickLabel);
			resources.ApplyResources(this.BracketsWeldsGroupBox, "BracketsWeldsGroupBox");
			this.BracketsWeldsGroupBox.Name = "BracketsWeldsGroupBox";
			this.BracketsWeldsGroupBox.TabStop = false;
			// 
			// ap1EditBox
			// 
			this.ap1EditBox.BackColor = System.Drawing.SystemColors.Window;
      this.ap1EditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.ap1EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.ap1EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
			this.ap1EditBox.Complex = false;
			this.ap1EditBox.ComplexSeparator = ",";
			this.ap1EditBox.ComplexSpaceSeparator = false;
			this.ap1EditBox.ComplexUnitOnEnd = false;
			this.ap1EditBox.CorrectValue = "";
			this.ap1EditBox.DataType = REX.Controls.Common.EControlType.TYPE_FLOAT;
			this.ap1EditBox.Epsilon = 0;
			this.ap1EditBox.InvalidCharacters = "";
			resources.ApplyResources(this.ap1EditBox, "ap1EditBox");
			this.ap1EditBox.MaxTokens = 0;
			this.ap1EditBox.MinTokens = 0;
			this.ap1EditBox.Name = "ap1EditBox";
			this.ap1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DIS_ACTION_FILL;
			this.ap1EditBox.OriginalTextOnEnter = true;
			this.ap1EditBox.RangeMax = 0;
			this.ap1EditBox.RangeMin = 0;
			this.ap1EditBox.RememberCorrect = true;
			this.ap1EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.FRACTIONAL_ROUND_DEFAULT;
			this.ap1EditBox.RoundingIncrement = 1E-08;
			this.ap1EditBox.Separator = ".";
			// 
			// ap2EditBox
			// 
			this.ap2EditBox.BackColor = System.Drawing.SystemColors.Window;
      this.ap2EditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.ap2EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.ap2EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
			this.ap2EditBox.Complex = false;
			this.ap2EditBox.ComplexSeparator = ",";
			this.ap2EditBox.ComplexSpaceSeparator = false;
			this.ap2EditBox.ComplexUnitOnEnd = false;
			this.ap2EditBox.CorrectValue = "";
			this.ap2EditBox.DataType = REX.Controls.Common.EControlType.TYPE_FLOAT;
			this.ap2EditBox.Epsilon = 0;
			this.ap2EditBox.InvalidCharacters = "";
			resources.ApplyResources(this.ap2EditBox, "ap2EditBox");
			this.ap2EditBox.MaxTokens = 0;
			this.ap2EditBox.MinTokens = 0;
			this.ap2EditBox.Name = "ap2EditBox";
			this.ap2EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DIS_ACTION_FILL;
			this.ap2EditBox.OriginalTextOnEnter = true;
			this.ap2EditBox.RangeMax = 0;
			this.ap2EditBox.RangeMin = 0;
			this.ap2EditBox.RememberCorrect = true;
			this.ap2EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.FRACTIONAL_ROUND_DEFAULT;
			this.ap2EditBox.RoundingIncrement = 1E-08;
			this.ap2EditBox.Separator = ".";
			// 
			// asEditBox
			// 
			this.asEditBox.BackColor = System.Drawing.SystemColors.Window;
      this.asEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.asEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.asEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
			this.asEditBox.Complex = false;
			this.asEditBox.ComplexSeparator = ",";
			this.asEditBox.ComplexSpaceSeparator = false;
			this.asEditBox.ComplexUnitOnEnd = false;
			this.asEditBox.CorrectValue = "";
			this.asEditBox.DataType = REX.Controls.Common.EControlType.TYPE_FLOAT;
			this.asEditBox.Epsilon = 0;
			this.asEditBox.InvalidCharacters = "";
			resources.ApplyResources(this.asEditBox, "asEditBox");
			this.asEditBox.MaxTokens = 0;
			this.asEditBox.MinTokens = 0;
			this.asEditBox.Name = "asEditBox";
			this.asEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DIS_ACTION_FILL;
			this.asEditBox.OriginalTextOnEnter = true;
			this.asEditBox.RangeMax = 0;
			this.asEditBox.RangeMin = 0;
			this.asEditBox.RememberCorrect = true;
			this.asEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.FRACTIONAL_ROUND_DEFAULT;
			this.asEditBox.RoundingIncrement = 1E-08;
			this.asEditBox.Separator = ".";
			// 
			// abEditBox
			// 
			this.abEditBox.BackColor = System.Drawing.SystemColors.Window;
      this.abEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.abEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.abEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
			this.abEditBox.Complex = false;
			this.abEditBox.ComplexSeparator = ",";
			this.abEditBox.ComplexSpaceSeparator = false;
			this.abEditBox.ComplexUnitOnEnd = false;
			this.abEditBox.CorrectValue = "";
			this.abEditBox.DataType = REX.Controls.Common.EControlType.TYPE_FLOAT;
			this.abEditBox.Epsilon = 0;
			this.abEditBox.InvalidCharacters = "";
			resources.ApplyResources(this.abEditBox, "abEditBox");
			this.abEditBox.MaxTokens = 0;
			this.abEditBox.MinTokens = 0;
			this.abEditBox.Name = "abEditBox";
			this.abEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DIS_ACTION_FILL;
			this.abEditBox.OriginalTextOnEnter = true;
			this.abEditBox.RangeMax = 0;
			this.abEditBox.RangeMin = 0;
			this.abEditBox.RememberCorrect = true;
			this.abEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.FRACTIONAL_ROUND_DEFAULT;
			this.abEditBox.RoundingIncrement = 1E-08;
			this.abEditBox.Separator = ".";
			// 
			// ThickLabel
			// 
			resources.ApplyResources(this.ThickLabel, "ThickLabel");
			this.ThickLabel.Name = "ThickLabel";
			// 
			// ChordWebStiffsGroupBox
			// 
			this.ChordWebStiffsGroupBox.Controls.Add(this.ThicknessStiffsLabel);
			this.ChordWebStiffsGroupBox.Controls.Add(this.tsIndexLabel);
      this.ChordWebStiffsGroupBox.Controls.Add(this.tsEditBox);
			this.ChordWebStiffsGroupBox.Controls.Add(this.StiffPostCheckBox);
			this.ChordWebStiffsGroupBox.Controls.Add(this.StiffRightDiagCheckBox);
			this.ChordWebStiffsGroupBox.Controls.Add(this.StiffLeftDiagCheckBox);
			resources.ApplyResources(this.ChordWebStiffsGroupBox, "ChordWebStiffsGroupBox");
			this.ChordWebStiffsGroupBox.Name = "ChordWebStiffsGroupBox";
			this.ChordWebStiffsGroupBox.TabStop = false;
			// 
			// ThicknessStiffsLabel
			// 
			resources.ApplyResources(this.ThicknessStiffsLabel, "ThicknessStiffsLabel");
			this.ThicknessStiffsLabel.Name = "ThicknessStiffsLabel";
			// 
			// tsEditBox
			// 
			this.tsEditBox.BackColor = System.Drawing.SystemColors.Window;
      this.tsEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.tsEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.tsEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
			this.tsEditBox.Complex = false;
			this.tsEditBox.ComplexSeparator = ",";
			this.tsEditBox.ComplexSpaceSeparator = false;
			this.tsEditBox.ComplexUnitOnEnd = false;
			this.tsEditBox.CorrectValue = "";
			this.tsEditBox.DataType = REX.Controls.Common.EControlType.TYPE_FLOAT;
			this.tsEditBox.Epsilon = 0;
			this.tsEditBox.InvalidCharacters = "";
			resources.ApplyResources(this.tsEditBox, "tsEditBox");
			this.tsEditBox.MaxTokens = 0;
			this.tsEditBox.MinTokens = 0;
			this.tsEditBox.Name = "tsEditBox";
			this.tsEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DIS_ACTION_FILL;
			this.tsEditBox.OriginalTextOnEnter = true;
			this.tsEditBox.RangeMax = 0;
			this.tsEditBox.RangeMin = 0;
			this.tsEditBox.RememberCorrect = true;
			this.tsEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.FRACTIONAL_ROUND_DEFAULT;
			this.tsEditBox.RoundingIncrement = 1E-08;
			this.tsEditBox.Separator = ".";
			// 
			// StiffPostCheckBox
			// 
			resources.ApplyResources(this.StiffPostCheckBox, "StiffPostCheckBox");
			this.StiffPostCheckBox.Name = "StiffPostCheckBox";
			this.StiffPostCheckBox.UseVisualStyleBackColor = true;
			this.StiffPostCheckBox.CheckedChanged += new System.EventHandler(this.StiffPostCheckBox_CheckedChanged);
			// 
			// StiffRightDiagCheckBox
			// 
			resources.ApplyResources(this.StiffRightDiagCheckBox, "StiffRightDiagCheckBox");
			this.StiffRightDiagCheckBox.Name = "StiffRightDiagCheckBox";
			this.StiffRightDiagCheckBox.UseVisualStyleBackColor = true;
			this.StiffRightDiagCheckBox.CheckedChanged += new System.EventHandler(this.StiffRightDiagCheckBox_CheckedChanged);
			// 
			// StiffLeftDiagCheckBox
			// 
			resources.ApplyResources(this.StiffLeftDiagCheckBox, "StiffLeftDiagCheckBox");
			this.StiffLeftDiagCheckBox.Name = "StiffLeftDiagCheckBox";
			this.StiffLeftDiagCheckBox.UseVisualStyleBackColor = true;
			this.StiffLeftDiagCheckBox.CheckedChanged += new System.EventHandler(this.StiffLeftDiagCheckBox_CheckedChanged);
			// 
			// MaterialLabel
			// 
			resources.ApplyResources(this.MaterialLabel, "MaterialLabel");
			this.MaterialLabel.Name = "MaterialLabel";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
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
			// TransversePlateGroupBox
			// 
      this.TransversePlateGroupBox.Controls.Add(this.LeftTranPlateUsrCtrlDimsPlate);
			resources.ApplyResources(this.TransversePlateGroupBox, "TransversePlateGroupBox");
			this.TransversePlateGroupBox.Name = "TransversePlateGroupBox";
			this.TransversePlateGroupBox.TabStop = false;
			// 
			// LeftTranPlateCheckBox
			// 
			resources.ApplyResources(this.LeftTranPlateCheckBox, "LeftTranPlateCheckBox");
			this.LeftTranPlateCheckBox.Name = "LeftTranPlateCheckBox";
			this.LeftTranPlateCheckBox.UseVisualStyleBackColor = true;
			this.LeftTranPlateCheckBox.CheckedChanged += new System.EventHandler(this.LeftTranPlateCheckBox_CheckedChanged);
			// 
			// MaterTranPlateLabel
			// 
			resources.ApplyResources(this.MaterTranPlateLabel, "MaterTranPlateLabel");
			this.MaterTranPlateLabel.Name = "MaterTranPlateLabel";
			// 
			// ThickTranPlateLabel
			// 
			resources.ApplyResources(this.ThickTranPlateLabel, "ThickTranPlateLabel");
			this.ThickTranPlateLabel.Name = "ThickTranPlateLabel";
			// 
			// WidthTranPlateLabel
			// 
			resources.ApplyResources(this.WidthTranPlateLabel, "WidthTranPlateLabel");
			this.WidthTranPlateLabel.Name = "WidthTranPlateLabel";
			// 
			// HeightTranPlateLabel
			// 
			resources.ApplyResources(this.HeightTranPlateLabel, "HeightTranPlateLabel");
			this.HeightTranPlateLabel.Name = "HeightTranPlateLabel";
			// 
			// groupBox1
			// 
      this.groupBox1.Controls.Add(this.RightTranPlateUsrCtrlDimsPlate);
		  this.groupBox1.Controls.Add(this.RightTranPlateCheckBox);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// RightTranPlateCheckBox
			// 
			resources.ApplyResources(this.RightTranPlateCheckBox, "RightTranPlateCheckBox");
			this.RightTranPlateCheckBox.Name = "RightTranPlateCheckBox";
			this.RightTranPlateCheckBox.UseVisualStyleBackColor = true;
			this.RightTranPlateCheckBox.CheckedChanged += new System.EventHandler(this.RightTranPlateCheckBox_CheckedChanged);
			// 
			// RightTranPlateUsrCtrlDimsPlate
			// 
			this.RightTranPlateUsrCtrlDimsPlate.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.RightTranPlateUsrCtrlDimsPlate, "RightTranPlateUsrCtrlDimsPlate");
			this.RightTranPlateUsrCtrlDimsPlate.Name = "RightTranPlateUsrCtrlDimsPlate";
			this.RightTranPlateUsrCtrlDimsPlate.ThisExtension = null;
			// 
			// LeftTranPlateUsrCtrlDimsPlate
			// 
			this.LeftTranPlateUsrCtrlDimsPlate.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.LeftTranPlateUsrCtrlDimsPlate, "LeftTranPlateUsrCtrlDimsPlate");
			this.LeftTranPlateUsrCtrlDimsPlate.Name = "LeftTranPlateUsrCtrlDimsPlate";
			this.LeftTranPlateUsrCtrlDimsPlate.ThisExtension = null;
			// 
			// tsIndexLabel
			// 
			resources.ApplyResources(this.tsIndexLabel, "tsIndexLabel");
			this.tsIndexLabel.IndexCoeff = 0.9;
      this.tsIndexLabel.LeftAlign = false;
			this.tsIndexLabel.Name = "tsIndexLabel";
			// 
			// ap1IndexLabel
			// 
			resources.ApplyResources(this.ap1IndexLabel, "ap1IndexLabel");
			this.ap1IndexLabel.IndexCoeff = 0.9;
      this.ap1IndexLabel.LeftAlign = false;
			this.ap1IndexLabel.Name = "ap1IndexLabel";
			// 
			// ap2IndexLabel
			// 
			resources.ApplyResources(this.ap2IndexLabel, "ap2IndexLabel");
			this.ap2IndexLabel.IndexCoeff = 0.9;
      this.ap2IndexLabel.LeftAlign = false;
			this.ap2IndexLabel.Name = "ap2IndexLabel";
			// 
			// asIndexLabel
			// 
			resources.ApplyResources(this.asIndexLabel, "asIndexLabel");
			this.asIndexLabel.IndexCoeff = 0.9;
      this.asIndexLabel.LeftAlign = false;
			this.asIndexLabel.Name = "asIndexLabel";
			// 
			// abIndexLabel
			// 
			resources.ApplyResources(this.abIndexLabel, "abIndexLabel");
			this.abIndexLabel.IndexCoeff = 0.9;
      this.abIndexLabel.LeftAlign = false;
			this.abIndexLabel.Name = "abIndexLabel";
			// 
			// HorizontalUsrCtrlDimsPlate
			// 
			this.HorizontalUsrCtrlDimsPlate.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.HorizontalUsrCtrlDimsPlate, "HorizontalUsrCtrlDimsPlate");
			this.HorizontalUsrCtrlDimsPlate.Name = "HorizontalUsrCtrlDimsPlate";
			this.HorizontalUsrCtrlDimsPlate.ThisExtension = null;
			// 
			// VerticalUsrCtrlDimsPlate
			// 
			this.VerticalUsrCtrlDimsPlate.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.VerticalUsrCtrlDimsPlate, "VerticalUsrCtrlDimsPlate");
			this.VerticalUsrCtrlDimsPlate.Name = "VerticalUsrCtrlDimsPlate";
			this.VerticalUsrCtrlDimsPlate.ThisExtension = null;
			// 
			// UsrCtrlBrackets
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.LeftTranPlateCheckBox);
			this.Controls.Add(this.MaterTranPlateLabel);
			this.Controls.Add(this.ThickTranPlateLabel);
			this.Controls.Add(this.WidthTranPlateLabel);
			this.Controls.Add(this.HeightTranPlateLabel);
			this.Controls.Add(this.VerticalBracketCheckBox);
			this.Controls.Add(this.HorizontalBracketCheckBox);
			this.Controls.Add(this.TransversePlateGroupBox);
			this.Controls.Add(this.MaterialLabel);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.LengthLabel);
			this.Controls.Add(this.HeightLabel);
			this.Controls.Add(this.ChordWebStiffsGroupBox);
			this.Controls.Add(this.BracketsWeldsGroupBox);
			this.Controls.Add(this.BracketHorizontalGroupBox);
			this.Controls.Add(this.BracketVerticalGroupBox);
			this.Controls.Add(this.pictureBox);
			this.Name = "UsrCtrlBrackets";
			this.VisibleChanged += new System.EventHandler(this.UsrCtrlBrackets_VisibleChanged);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.BracketVerticalGroupBox.ResumeLayout(false);
			this.BracketHorizontalGroupBox.ResumeLayout(false);
			this.BracketsWeldsGroupBox.ResumeLayout(false);
			this.BracketsWeldsGroupBox.PerformLayout();
			this.ChordWebStiffsGroupBox.ResumeLayout(false);
			this.ChordWebStiffsGroupBox.PerformLayout();
			this.TransversePlateGroupBox.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
