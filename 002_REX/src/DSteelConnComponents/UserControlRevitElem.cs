/*
 * Shows a read-only section panel. SetLayout refreshes unit names and stores the section, and
 * SetDialog must come after it because it reads that stored section to fill the material list.
 */
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Robot.Tools;
using RobotOM;
using REX.Common.Engine.Controls;

namespace REX.DSteelConnComponents
{
  public partial class UserControlRevitElem : REXExtensionControl
  {
    public UserControlRevitElem(REXExtension Ext) : base (Ext)
    {
      InitializeComponent();
    }

    public UserControlRevitElem()
    {
      InitializeComponent();
    }

    public void SetLayout(SectionParams section)
    {
      REXTools.UpdateUnitName(base.ThisExtension, this);
      m_Section = section;
    }

    public void SetDialog()
    {
      // If the material name is empty, the list shows "default" instead.
      materialCombo.Items.Add(m_Section.materialName.Length > 0 ? m_Section.materialName : "default");
      materialCombo.SelectedIndex = 0;
    }

    public void SetData()
    {
    }
  }
}
