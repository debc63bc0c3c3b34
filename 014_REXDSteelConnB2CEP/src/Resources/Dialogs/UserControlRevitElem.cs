using System.Drawing;
using System.Windows.Forms;
using REX.Common;
using REX.Common.Robot.Tools;
using REX.DSteelConnB2CEP.Resources.Strings;

namespace REX.DSteelConnB2CEP.Resources.Dialogs
{
	/// <summary>
	/// The family, type and material of a member the joint was made on, as the CAD or detailing host
	/// gives them: the column (MAIN) or the beam (SECOND). Shown only; the host's model sets them.
	/// </summary>
	internal class UserControlRevitElem : REXExtensionControl
	{
		public enum ElemType { MAIN, SECOND };

		private readonly ElemType m_ElemType;
		private TextBox familyEdit;
		private TextBox typeEdit;
		private TextBox materialEdit;

		public UserControlRevitElem(REXExtension Ext, ElemType elemType)
			: base(Ext)
		{
			m_ElemType = elemType;
			InitializeComponent();
		}

		private SectionParams Section
		{
			get
			{
				Data data = ((Extension)ThisExtension).ThisData;
				return m_ElemType == ElemType.MAIN ? data.Column : data.Beam.Section;
			}
		}

		public void SetLayout()
		{
		}

		public void SetDialog()
		{
			SectionParams section = Section;
			familyEdit.Text = section.familyName;
			typeEdit.Text = section.name;
			materialEdit.Text = string.IsNullOrEmpty(section.materialName) ? "default" : section.materialName;
		}

		/// <summary>
		/// In the detailing host the members have a section and a material but no family: the family
		/// box stays empty.
		/// </summary>
		public void SetDialog_ASD()
		{
			SetDialog();
			familyEdit.Text = "";
		}

		/// <summary>
		/// Nothing to read back: the boxes only show the host's values.
		/// </summary>
		public void SetData()
		{
		}

		private TextBox AddBox(string caption, int x)
		{
			Label label = new Label();
			label.AutoSize = true;
			label.Location = new Point(x, 0);
			label.Text = caption;
			TextBox box = new TextBox();
			box.ReadOnly = true;
			box.Location = new Point(x, 16);
			box.Size = new Size(90, 20);
			Controls.Add(label);
			Controls.Add(box);
			return box;
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			familyEdit = AddBox(Texts.REVIT_Family, 0);
			typeEdit = AddBox(Texts.REVIT_Type, 95);
			materialEdit = AddBox("Material", 190);
			Size = new Size(285, 40);
			Name = "UserControlRevitElem";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
