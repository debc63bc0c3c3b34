/*
 * WinForms helpers that grey out or restore controls. Enable stores a combo box's selection in its
 * Tag when disabling it and restores that selection when re-enabling it. Falls back to the first
 * item when no selection was stored. EnableAll walks a control tree recursively and switches only
 * edit boxes, image combo boxes, check boxes and group boxes, dimming label and check box text to
 * match.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace REX.Common.Robot.Tools
{
	static class ControlEnable
	{
		public  static void Enable(ComboBox cb, bool enable, bool isDefMatSet)
		{
			if (enable && !cb.Enabled)
			{
				cb.BackColor = SystemColors.Window;
				if (cb.Tag != null) cb.SelectedIndex = Convert.ToInt16(cb.Tag);
				else if (cb.Items.Count > 0) cb.SelectedIndex = 0;
			}
			if (!enable)
			{
				// Tag remembers the index so a later enable can reselect it, even when isDefMatSet
				// then clears the visible selection.
				if (cb.SelectedIndex != -1) cb.Tag = cb.SelectedIndex;
				cb.BackColor = SystemColors.Control;
				if (isDefMatSet) cb.SelectedIndex = -1;
			}
			// With isDefMatSet true the box always ends up disabled, whatever enable asks for.
			cb.Enabled = enable && !isDefMatSet;
		}
		public  static void EnableAll(Control.ControlCollection controls, bool enable)
		{
			foreach (Control ctrl in controls)
			{
				Controls.Forms.REXEditBox ce = ctrl as Controls.Forms.REXEditBox;
				if (ce != null) ce.Enabled = enable;
				Label ll = ctrl as Label;
				if (ll != null) ll.ForeColor = enable ? SystemColors.ControlText : SystemColors.ControlDark;
				Common.Engine.Controls.ComboBoxImage cb = ctrl as Common.Engine.Controls.ComboBoxImage;
				if (cb != null) cb.Enabled = enable;
				CheckBox ch = ctrl as CheckBox;
				if (ch != null)
				{
					ch.Enabled = enable;
					ch.ForeColor = enable ? SystemColors.ControlText : SystemColors.ControlDark;
				}
				GroupBox g = ctrl as GroupBox;
				if (g != null) g.Enabled = enable;
				if (ctrl.Controls.Count > 0) EnableAll(ctrl.Controls, enable);
			}
		}
	}
}
