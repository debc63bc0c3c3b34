using System.Windows.Forms;
using REX.Common;

namespace REX.DReinfColumn
{
	/// <summary>
	/// The column module's window parts: the Add/Modify/Delete/Save template buttons the
	/// additional-stirrup page uses.
	/// </summary>
	public class MainForm
	{
		public MainForm(Extension ext)
		{
			ButtonAdd = new Button { Text = "Add", Visible = false };
			ButtonModify = new Button { Text = "Modify", Visible = false };
			ButtonDelete = new Button { Text = "Delete", Visible = false };
			ButtonSaveTemplate = new Button { Text = "Save template", Visible = false, AutoSize = true };
			ButtonAdd.Click += (s, e) => ext.userControlStirrupAdd.Add_Click(s, e);
			ButtonModify.Click += (s, e) => ext.userControlStirrupAdd.Modify_Click(s, e);
			ButtonDelete.Click += (s, e) => ext.userControlStirrupAdd.Delete_Click(s, e);
			ButtonSaveTemplate.Click += (s, e) => ext.userControlStirrupAdd.SaveTemplate_Click(s, e);
		}

		public Button ButtonAdd { get; private set; }
		public Button ButtonModify { get; private set; }
		public Button ButtonDelete { get; private set; }
		public Button ButtonSaveTemplate { get; private set; }

		/// <summary>
		/// Shows or hides the four buttons, enabled or not.
		/// </summary>
		public void ShowAddModifyDeleteButtons(bool show, bool enable)
		{
			foreach (Button b in new[] { ButtonAdd, ButtonModify, ButtonDelete, ButtonSaveTemplate })
			{
				b.Visible = show;
				b.Enabled = enable;
			}
		}
	}
}
