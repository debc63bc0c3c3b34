namespace REX.DReinfBeam.Resources.Dialogs
{
  /// <summary>The control a column of an editable table (MountColumn) edits its cells with.</summary>
  internal enum eColumnType
  {
    REXEditBox,
    ComboBox,
    CheckBox
  }
}
