/*
 * Builds the column module's pages and keeps the framework layout in step with the data. The bars
 * and dowels pages are always registered, while the additional-stirrup page is added or removed by
 * ShowStirrupAddLayout depending on the bar counts and the section shape. OnCreateLayout and
 * OnSetDialogs use the controls made in OnCreateDialogs, so that call must come first. OnSetData
 * pushes every page's values into Data, and activating a page refreshes it from that data.
 */
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.DReinfColumn.Resources.Dialogs;

namespace REX.DReinfColumn
{
	/// <summary>
	/// The column reinforcement extension: it owns the data and the pages (main bars, stirrups,
	/// dowels, additional stirrups) and shows the additional-stirrup page only where it applies.
	/// </summary>
	public class Extension : REXExtension
	{
		/// <summary>
		/// These names are the keys for Layout.GetItem, SelectLayout and RemoveLayout, so they must
		/// match the names given to each REXLayoutItem.
		/// </summary>
		internal const string LayoutBars = "Bars";
		internal const string LayoutDowels = "Dowels";
		internal const string LayoutStirrupAdd = "StirrupAdd";

		public Extension(REXApplication App)
			: base(App)
		{
			Data = new Data(this);
			ReinfFactory = new ReinfFactory(this);
		}

		public Data Data { get; private set; }
		public ReinfFactory ReinfFactory { get; private set; }
		public MainForm MainForm { get; private set; }

		internal UserControlBars userControlBars;
		internal UserControlStirrup userControlStirrup;
		internal UserControlDowels userControlDowels;
		/// <summary>
		/// Public because the MainForm button handlers reach the page through this field.
		/// </summary>
		public UserControlStirrupAdditional userControlStirrupAdd;

		/// <summary>Whether the additional-stirrup page applies to the present bars.</summary>
		public bool IsStirrupAdd;

		/// <summary>
		/// The null check covers the time before any layout has been selected.
		/// </summary>
		public bool IsStirrupAddLayoutActive
		{
			get { return Layout.Current != null && Layout.Current.Name == LayoutStirrupAdd; }
		}

		public override void OnCreateDialogs()
		{
			base.OnCreateDialogs();

			MainForm = new MainForm(this);
			userControlStirrup = new UserControlStirrup(this);
			userControlBars = new UserControlBars(this);
			userControlDowels = new UserControlDowels(this);
			userControlStirrupAdd = new UserControlStirrupAdditional(this);
			// A WinForms control has one parent, so adding the four MainForm buttons here moves
			// them onto this page. They start hidden until MainForm.ShowAddModifyDeleteButtons
			// shows them.
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };
			buttons.Controls.AddRange(new Control[] { MainForm.ButtonAdd, MainForm.ButtonModify, MainForm.ButtonDelete, MainForm.ButtonSaveTemplate });
			userControlStirrupAdd.Controls.Add(buttons);
		}

		public override void OnCreateLayout()
		{
			base.OnCreateLayout();

			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, LayoutBars, "", "Bars", 2, userControlBars, null, 0));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, LayoutDowels, "", "Dowels", 2, userControlDowels, null, 1));
		}

		public override void OnSetDialogs()
		{
			base.OnSetDialogs();

			userControlBars.SetDialog();
			userControlDowels.SetDialog();
			// The page applies only when there are inner bars. For example, NumberB 3 and NumberH
			// 2 gives true, while 2 and 2 gives false.
			IsStirrupAdd = Data.FormsRnfB.NumberB > 2 || Data.FormsRnfB.NumberH > 2;
			// For any section other than a rectangle, the page is removed if it is present.
			ShowStirrupAddLayout(IsStirrupAdd && Data.GeomData.SectType == (int)Data.SectionType.RECTANGLE);
			Layout.SelectLayout(LayoutBars);
		}

		/// <summary>Adds or removes the additional-stirrup page.</summary>
		public void ShowStirrupAddLayout(bool show)
		{
			// Checking the current state first means repeated calls never add the page twice or
			// remove a page that is absent.
			bool shown = Layout.GetItem(LayoutStirrupAdd) != null;
			if (show && !shown)
			{
				Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, LayoutStirrupAdd, "", "Additional stirrups", 2, userControlStirrupAdd, null, 2));
				userControlStirrupAdd.SetLayout();
			}
			else if (!show && shown)
				Layout.RemoveLayout(LayoutStirrupAdd);
		}

		/// <summary>
		/// A page shown again follows the bars page: the dowel stirrups are recalculated, the
		/// additional-stirrup page takes the bar counts anew and shows its buttons.
		/// </summary>
		public override void OnActivateLayout(REXLayoutItem LItem, bool Activate)
		{
			base.OnActivateLayout(LItem, Activate);
			if (Activate && LItem.Control == userControlDowels)
				userControlDowels.SetLayout();
			if (Activate && LItem.Control == userControlStirrupAdd)
			{
				// OnSetData runs before SetLayout so that Data holds the bar counts now entered on
				// the other pages.
				OnSetData();
				userControlStirrupAdd.SetLayout();
			}
		}

		public override void OnSetData()
		{
			base.OnSetData();

			userControlBars.SetData();
			userControlDowels.SetData();
			// The stirrup page is skipped whenever it is not in the layout.
			if (Layout.GetItem(LayoutStirrupAdd) != null)
				userControlStirrupAdd.SetData();
		}

		public override bool OnCanClose(REXCanCloseType Type)
		{
			// Closing is never blocked.
			return true;
		}

		public override REXData GetData()
		{
			return Data;
		}
	}
}
