using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Steel.Connections;
using REX.DSteelConnTubeTruss.Resources.Dialogs;
using REX.DSteelConnTubeTruss.Resources.Dialogs.Robot;
using REX.DSteelConnTubeTruss.Resources.Strings;

namespace REX.DSteelConnTubeTruss
{
	/// <summary>
	/// Connection extension of the tube-truss joint. It runs in the analysis host: the Robot factory
	/// reads the host's tube-truss joint into the data and writes it back; the extension owns the
	/// pages (geometry, diagonals, brackets/stiffeners/plates, the members' panels, the plates'
	/// panels, welds).
	/// </summary>
	public sealed class Extension : ConnectionExtension<Data, Extension>
	{
		private MainForm m_FormRef;
		private REXExtensionControl m_ControlRef;

		private UsrCtrlGeometry m_CtrlGeometry;
		private UsrCtrlDiagonals m_CtrlDiagonals;
		private UsrCtrlBrackets m_CtrlBrackets;
		private UsrCtrlWelds m_CtrlWelds;
		private REXExtensionControl m_CtrlMembers;
		private UserControlRobotElem[] m_Members;
		private REXExtensionControl m_CtrlPlates;
		private UsrCtrlPlate[] m_Plates;

		public Extension(REXApplication App)
			: base(App)
		{
		}

		public Data Data
		{
			get { return ThisData; }
		}

		public RobotTubeTrussFactory RobotFactory
		{
			get { return (RobotTubeTrussFactory)Factory_Robot; }
		}

		public UsrCtrlGeometry CtrlGeometry
		{
			get { return m_CtrlGeometry; }
		}

		public UsrCtrlDiagonals CtrlDiagonals
		{
			get { return m_CtrlDiagonals; }
		}

		public UsrCtrlBrackets CtrlBrackets
		{
			get { return m_CtrlBrackets; }
		}

		public override void OnCreate()
		{
			base.OnCreate();
			CurrentFactory.OnCreate();
		}

		public override void OnCreateDialogs()
		{
			base.OnCreateDialogs();

			m_CtrlGeometry = new UsrCtrlGeometry(this);
			m_CtrlDiagonals = new UsrCtrlDiagonals(this);
			m_CtrlBrackets = new UsrCtrlBrackets(this);
			m_CtrlWelds = new UsrCtrlWelds(this);

			// A member panel for each member of the joint: the chord, the post and the diagonals.
			m_Members = new[] { new UserControlRobotElem(this, UserControlRobotElem.ElemType.COLUMN), new UserControlRobotElem(this, UserControlRobotElem.ElemType.BEAM),
				new UserControlRobotElem(this, UserControlRobotElem.ElemType.BEAM), new UserControlRobotElem(this, UserControlRobotElem.ElemType.BEAM), new UserControlRobotElem(this, UserControlRobotElem.ElemType.BEAM) };
			m_CtrlMembers = Panels(new Control[] { m_Members[0], m_Members[1], m_Members[2], m_Members[3], m_Members[4] },
				new[] { Texts.Geometry_Chord, Texts.TUBE_Post, Texts.ROBOT_DiagonalLeft, Texts.ROBOT_DiagonalRight, Texts.ROBOT_DiagonalLower });

			// A plate panel for each plate of the joint: the brackets and the transverse plates.
			Data.Plate[] plates = { ThisData.brackets.bracketH, ThisData.brackets.bracketV, ThisData.transversePlate, ThisData.tranPlateDiagLeftPost };
			m_Plates = new UsrCtrlPlate[plates.Length];
			for (int i = 0; i < plates.Length; i++)
			{
				m_Plates[i] = new UsrCtrlPlate();
				m_Plates[i].Initialize(this, plates[i]);
			}
			m_CtrlPlates = Panels(m_Plates, new[] { Texts.TUBE_BracketHorizontal, Texts.TUBE_BracketVertical, Texts.TUBE_TransversePlate, Texts.TUBE_LeftTransversePlate });
		}

		/// <summary>A page of panels, each in a group box with its caption.</summary>
		private REXExtensionControl Panels(Control[] panels, string[] captions)
		{
			FlowLayoutPanel flow = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
			for (int i = 0; i < panels.Length; i++)
			{
				GroupBox box = new GroupBox { Text = captions[i], Size = new Size(panels[i].Width + 12, panels[i].Height + 24) };
				panels[i].Location = new Point(6, 18);
				box.Controls.Add(panels[i]);
				flow.Controls.Add(box);
			}
			REXExtensionControl page = new REXExtensionControl(this);
			page.Controls.Add(flow);
			return page;
		}

		public override void OnCreateLayout()
		{
			base.OnCreateLayout();

			m_CtrlGeometry.SetLayout();
			m_CtrlDiagonals.SetLayout();
			m_CtrlBrackets.SetLayout();
			m_CtrlWelds.SetLayout();
			foreach (UserControlRobotElem member in m_Members)
				member.SetLayout();
			foreach (UsrCtrlPlate plate in m_Plates)
				plate.SetLayout();

			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Geometry", "", Texts.Layout_Geometry, 2, m_CtrlGeometry, null, 0));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Diagonals", "", Texts.Layout_Diagonals, 2, m_CtrlDiagonals, null, 1));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Brackets", "", Texts.Layout_Brackets, 2, m_CtrlBrackets, null, 2));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Members", "", Texts.Layout_Members, 2, m_CtrlMembers, null, 3));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Plates", "", Texts.Layout_Plates, 2, m_CtrlPlates, null, 4));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Welds", "", Texts.Layout_Welds, 2, m_CtrlWelds, null, 5));

			CurrentFactory.OnCreateLayout();
		}

		/// <summary>
		/// The geometry page first: it hands the joint and chord types to the brackets page.
		/// </summary>
		public override void OnSetDialogs()
		{
			base.OnSetDialogs();
			if (m_FormRef != null)
				m_FormRef.Text = Texts.REX_ModuleDescription + " - " + ThisData.CodeName;

			m_CtrlGeometry.SetDialog();
			m_CtrlDiagonals.SetDialog();
			m_CtrlBrackets.SetDialog();
			m_CtrlWelds.SetDialog();
			foreach (UserControlRobotElem member in m_Members)
				member.SetDialog();
			SetPlatesDialog();

			Layout.SelectLayout("Geometry");
			CurrentFactory.OnSetDialogs();
		}

		public override void OnSetData()
		{
			base.OnSetData();

			m_CtrlGeometry.SetData();
			m_CtrlDiagonals.SetData();
			// The brackets page and the plates page edit the same plates: the one shown gives its values last.
			bool platesShown = Layout.Current != null && Layout.Current.Name == "Plates";
			if (platesShown)
			{
				m_CtrlBrackets.SetData();
				SetPlatesData();
			}
			else
			{
				foreach (UsrCtrlPlate plate in m_Plates)
					plate.SetData();
				m_CtrlBrackets.SetData();
			}
			m_CtrlWelds.SetData();
			foreach (UserControlRobotElem member in m_Members)
				member.SetData();

			CurrentFactory.OnSetData();
		}

		private void SetPlatesDialog()
		{
			Data.Plate[] plates = { ThisData.brackets.bracketH, ThisData.brackets.bracketV, ThisData.transversePlate, ThisData.tranPlateDiagLeftPost };
			for (int i = 0; i < m_Plates.Length; i++)
			{
				m_Plates[i].SetDialog();
				m_Plates[i].SetEnabled(plates[i].exist);
			}
		}

		/// <summary>
		/// The plates page's values to the data; a new thickness of the horizontal bracket moves the
		/// diagonals' gaps, as it does on the brackets page.
		/// </summary>
		private void SetPlatesData()
		{
			double t = ThisData.brackets.bracketH.thick;
			foreach (UsrCtrlPlate plate in m_Plates)
				plate.SetData();
			if (ThisData.brackets.bracketH.thick != t)
				m_CtrlDiagonals.SetGaps();
		}

		/// <summary>
		/// The brackets page and the plates page edit the same plates: the page left gives its values
		/// to the data, the page shown takes them.
		/// </summary>
		public override void OnActivateLayout(REXLayoutItem LItem, bool Activate)
		{
			base.OnActivateLayout(LItem, Activate);
			if (LItem.Name == "Plates")
			{
				if (Activate)
					SetPlatesDialog();
				else
					SetPlatesData();
			}
			else if (LItem.Name == "Brackets")
			{
				if (Activate)
					m_CtrlBrackets.SetDialog();
				else
					m_CtrlBrackets.SetData();
			}
		}

		public override bool OnCanRun()
		{
			return RunQuestion(Texts.MessageBox_CaptionQuestion, Texts.MessageBox_ErrorQuestion);
		}

		public override void OnRun()
		{
			base.OnRun();
			CurrentFactory.OnRun();
		}

		public override bool OnCanClose(REXCanCloseType Type)
		{
			if (REXCanCloseType.LOAD == Type || Type == REXCanCloseType.DEFAULT)
				return true;

			return base.OnCanClose(Type);
		}

		public override string OnGetText(string Name)
		{
			return Texts.ResourceManager.GetString(Name);
		}

		public override object OnCommand(ref REXCommand CommandStruct)
		{
			object RetVal = CurrentFactory.OnCommand(ref CommandStruct);
			return RetVal ?? base.OnCommand(ref CommandStruct);
		}

		public override REXExtensionForm GetForm()
		{
			if (m_FormRef == null)
				m_FormRef = new MainForm(this);

			return m_FormRef;
		}

		public override REXExtensionControl GetControl()
		{
			if (m_ControlRef == null)
				m_ControlRef = new REXExtensionControl(this);

			return m_ControlRef;
		}

		public override void OnPreferencesChanged()
		{
			DFM.BeforeParamsChange();
			base.OnPreferencesChanged();
			DFM.AfterParamsChange();
		}

		public override REXData GetData()
		{
			return ThisData;
		}

		/// <summary>
		/// Logs the factory's error; a CRITICAL one is also shown.
		/// </summary>
		public void GenerateError(string s, REXErrorLevel level)
		{
			System.SystemBase.Errors.AddError("MyError", s, null, level);

			if (REXErrorLevel.CRITICAL == level)
			{
				MessageBox.Show(GetWindowForParent(), s, Texts.REX_ModuleDescription, MessageBoxButtons.OK);
				ExtensionContext.Control.ShowErrorsDialog = false;
			}
		}

		public override REXConnectionBaseFactory<Data, Extension> InitFactory(ESteelConnectionContext context)
		{
			switch (context)
			{
				case ESteelConnectionContext.Robot: return new RobotTubeTrussFactory(this);
				// The tube-truss joint has no factory outside the analysis host.
				default: return null;
			}
		}

		public override Data CreateEmptyData()
		{
			return new Data(this);
		}
	}
}
