using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Steel.Connections;
using REX.Controls.Forms;

namespace REX.DSteelConnB2CEP.Resources.Dialogs
{
	/// <summary>
	/// Base of the joint's pages. InitializeControl, SetLayout, SetDialog, SetData and Query run the
	/// page's hook for the host the extension works in: _Robot in the analysis host, _ASD (SetDialog)
	/// in the detailing host, else _CodeIndependent. Hooks a page leaves alone pass on to _Common.
	/// The rows a page binds (Bind*) are filled from the data by SetDialog_Common and read back by
	/// SetData_Common.
	/// </summary>
	internal class UserControlBaseClass : REXExtensionControl
	{
		private readonly List<Action> m_ToDialog = new List<Action>();
		private readonly List<Action> m_ToData = new List<Action>();

		public UserControlBaseClass(REXExtension Ext)
			: base(Ext)
		{
		}

		public new Extension ThisExtension
		{
			get { return (Extension)base.ThisExtension; }
		}

		internal Extension ThisConnectionExtension
		{
			get { return ThisExtension; }
		}

		/// <summary>
		/// The extension's current data; read each time, because a load replaces it.
		/// </summary>
		public Data ThisData
		{
			get { return ThisExtension.ThisData; }
		}

		public REXDFM DFM
		{
			get { return ThisExtension.DFM; }
		}

		internal REXConnectionBaseFactory<Data, Extension> CurrentFactory
		{
			get { return ThisExtension.CurrentFactory; }
		}

		protected bool IsRobotContext
		{
			get { return ThisExtension.GetCurrentContext() == ESteelConnectionContext.Robot; }
		}

		protected bool IsASDContext
		{
			get { return ThisExtension.GetCurrentContext() == ESteelConnectionContext.REXSteelASD; }
		}

		protected void InitializeControl()
		{
			if (IsRobotContext)
				InitializeControl_Robot();
			else
				InitializeControl_CodeIndependent();
		}

		public void SetLayout()
		{
			if (IsRobotContext)
				SetLayout_Robot();
			else
				SetLayout_CodeIndependent();
		}

		public void SetDialog()
		{
			if (IsRobotContext)
				SetDialog_Robot();
			else if (IsASDContext)
				SetDialog_ASD();
			else
				SetDialog_CodeIndependent();
		}

		public void SetData()
		{
			if (IsRobotContext)
				SetData_Robot();
			else
				SetData_CodeIndependent();
		}

		public object Query(string query, params object[] args)
		{
			if (IsRobotContext)
				return Query_Robot(query, args);
			return Query_CodeIndependent(query, args);
		}

		#region Hooks

		protected virtual void InitializeControl_Common()
		{
		}

		protected virtual void InitializeControl_CodeIndependent()
		{
			InitializeControl_Common();
		}

		protected virtual void InitializeControl_Robot()
		{
			InitializeControl_Common();
		}

		protected virtual void SetLayout_Common()
		{
			REX.Common.Engine.Controls.REXTools.UpdateUnitName(ThisExtension, this);
		}

		protected virtual void SetLayout_CodeIndependent()
		{
			SetLayout_Common();
		}

		protected virtual void SetLayout_Robot()
		{
			SetLayout_Common();
		}

		protected virtual void SetDialog_Common()
		{
			foreach (Action toDialog in m_ToDialog)
				toDialog();
		}

		protected virtual void SetDialog_CodeIndependent()
		{
			SetDialog_Common();
		}

		protected virtual void SetDialog_Robot()
		{
			SetDialog_Common();
		}

		protected virtual void SetDialog_ASD()
		{
			SetDialog_CodeIndependent();
		}

		protected virtual void SetData_Common()
		{
			foreach (Action toData in m_ToData)
				toData();
		}

		protected virtual void SetData_CodeIndependent()
		{
			SetData_Common();
		}

		protected virtual void SetData_Robot()
		{
			SetData_Common();
		}

		protected virtual object Query_Common(string query, params object[] args)
		{
			return null;
		}

		protected virtual object Query_CodeIndependent(string query, params object[] args)
		{
			return Query_Common(query, args);
		}

		protected virtual object Query_Robot(string query, params object[] args)
		{
			return Query_Common(query, args);
		}

		#endregion

		#region Rows

		private const int RowHeight = 26;

		/// <summary>
		/// A group of rows placed below the groups already on the page, or beside them (column 1).
		/// </summary>
		protected GroupBox AddGroup(string text, int column, int rows)
		{
			int y = 3;
			foreach (Control c in Controls)
				if (c is GroupBox && c.Left == 3 + column * 300)
					y = Math.Max(y, c.Bottom + 3);
			GroupBox group = new GroupBox();
			group.Text = text;
			group.Location = new Point(3 + column * 300, y);
			group.Size = new Size(295, 22 + rows * RowHeight);
			Controls.Add(group);
			return group;
		}

		private int NextRow(GroupBox group)
		{
			int row = (int)(group.Tag ?? 0);
			group.Tag = row + 1;
			return 20 + row * RowHeight;
		}

		private void AddCaption(GroupBox group, string text, int y)
		{
			Label label = new Label();
			label.AutoSize = true;
			label.Location = new Point(8, y + 3);
			label.Text = text;
			group.Controls.Add(label);
		}

		/// <summary>
		/// A value in the unit type's unit, taken from and given back to the data.
		/// </summary>
		protected REXEditBox BindValue(GroupBox group, string text, EUnitType unit, Func<double> get, Action<double> set)
		{
			int y = NextRow(group);
			AddCaption(group, text, y);
			REXEditBox box = new REXEditBox();
			box.Location = new Point(190, y);
			box.Size = new Size(95, 20);
			box.Name = group.Text + " " + text;
			group.Controls.Add(box);
			DFM.AddUnitObject(box, unit, 1);
			m_ToDialog.Add(() => DFM.SetDataBase(box, get()));
			m_ToData.Add(() => set(DFM.GetDataBase(box)));
			return box;
		}

		protected CheckBox BindCheck(GroupBox group, string text, Func<bool> get, Action<bool> set)
		{
			int y = NextRow(group);
			CheckBox check = new CheckBox();
			check.AutoSize = true;
			check.Location = new Point(8, y);
			check.Text = text;
			group.Controls.Add(check);
			m_ToDialog.Add(() => check.Checked = get());
			m_ToData.Add(() => set(check.Checked));
			return check;
		}

		/// <summary>
		/// A choice from a list (the items are read when the dialog is set); the data keeps the index.
		/// </summary>
		protected ComboBox BindChoice(GroupBox group, string text, Func<string[]> items, Func<int> get, Action<int> set)
		{
			int y = NextRow(group);
			AddCaption(group, text, y);
			ComboBox combo = new ComboBox();
			combo.DropDownStyle = ComboBoxStyle.DropDownList;
			combo.Location = new Point(150, y);
			combo.Size = new Size(135, 20);
			group.Controls.Add(combo);
			m_ToDialog.Add(() =>
			{
				combo.Items.Clear();
				combo.Items.AddRange(items() ?? new string[0]);
				int index = get();
				combo.SelectedIndex = index >= 0 && index < combo.Items.Count ? index : -1;
			});
			m_ToData.Add(() =>
			{
				if (combo.SelectedIndex >= 0)
					set(combo.SelectedIndex);
			});
			return combo;
		}

		/// <summary>
		/// A name from a list (the items are read when the dialog is set); the data keeps the name.
		/// </summary>
		protected ComboBox BindName(GroupBox group, string text, Func<string[]> items, Func<string> get, Action<string> set)
		{
			return BindChoice(group, text, items,
				() => Array.IndexOf(items() ?? new string[0], get()),
				i => set(items()[i]));
		}

		/// <summary>
		/// A material of the host's list of steels.
		/// </summary>
		protected ComboBox BindMaterial(GroupBox group, Func<string> get, Action<string> set)
		{
			return BindName(group, "Material", () => ThisData.Global.availableMaterials, get, set);
		}

		#endregion
	}
}
