/*
 * A user control that shows the groups of an ElementsCollection in a two-level grid: one header
 * row per element type, followed by one row for each group of that type. Each row is tagged with a
 * CompositeLevel node that drives collapsing and expanding. FillGridData rebuilds the whole grid
 * when the collection raises ElementsCollectionChanged, when grouping mode changes, or when the
 * attached NamingPage's selection changes. Picking a type in a header's combo box reports it
 * through ElementTypeChanged, renames the groups and writes names back into column 2. CursorScope
 * shows a wait cursor during slow work and restores the previous cursor afterwards.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using REX.Elements.Main;
using REX.API;
using REX.Elements.Resources.Other;
using System.Drawing;

namespace REX.Elements.Resources.Dialogs
{
    /// <summary>
    /// User interface listing the element groups.
    /// </summary>
    public partial class ElementsPage : UserControl
    {

        #region « Fields - Private »
        /// <summary>
        /// Owned by this page and exposed only as IElementCollection; the constructor subscribes to
        /// its change event, so any change it reports rebuilds the grid.
        /// </summary>
        private ElementsCollection _elementsCollection = new ElementsCollection();
        /// <summary>
        /// Backing value for UseElementIds; CreateRow reads the property to decide whether column 4
        /// lists ids.
        /// </summary>
        private bool useElementIds;
        private NamingPage _namingPage;
        #endregion

        #region « Fields - Public »
        /// <summary>
        /// Called once per element of a group whose type is changed. If it is null, edits to a
        /// header combo box are ignored by dataGridView_CellValueChanged.
        /// </summary>
        public ElementTypeChangedDelegate ElementTypeChanged;
        /// <summary>
        /// Asked for the current type of the first element of a header's first group while that
        /// header row is built; a nonzero answer becomes the header's shown value.
        /// </summary>
        public ElementTypeGetCurrentDelegate ElementTypeGetCurrent;
        #endregion

        #region « Properties - Public »

        /// <summary>
        /// Collection of elements.
        /// </summary>
        [Browsable(false)]
        public IElementCollection ElementsCollection
        {
            get { return _elementsCollection; }
        }

        /// <summary>
        /// Each non-null assignment installs the page's Naming in the collection and subscribes to
        /// its SelectedValueChanged, so later naming edits rename groups and rebuild the grid.
        /// Assigning null leaves the previous mechanism and subscription in place.
        /// </summary>
        public NamingPage NamingPage
        {
            get
            {
                return _namingPage;
            }
            set
            {
                _namingPage = value;
                if(_namingPage != null)
                {
                    _elementsCollection.SetNamingMechanism(_namingPage.Naming);
                    _namingPage.Naming.SelectedValueChanged += Naming_SelectedValueChanged;
                }
            }
        }
        /// <summary>
        /// True when the collection reports a group without a mark; the answer comes entirely from
        /// AnyGroupWithoutMark.
        /// </summary>
        public bool ShouldDisplayNamingPage { get { return _elementsCollection.AnyGroupWithoutMark; } }


        public bool ShowGroupingCheckBox
        {
            get
            {
                return checkBoxGrouping.Visible;
            }
            set
            {
                checkBoxGrouping.Visible = value;
            }
        }

        /// <summary>
        /// Keeps the collection's UseIdsInName in step with this flag; rows already in the grid are
        /// not refreshed until the next FillGridData.
        /// </summary>
        public bool UseElementIds
        {
            get
            {
                return this.useElementIds;
            }
            set
            {
                this.useElementIds = value;
                this._elementsCollection.UseIdsInName = this.useElementIds;
            }
        }

        /// <summary>
        /// True only in the Grouped state; any other state reads as false.
        /// </summary>
        public bool GroupingEnabled
        {
            get
            {
                return _elementsCollection.GroupingState == REX.Elements.Main.ElementsCollection.GroupingStates.Grouped;
            }
            set
            {
                ElementsCollection.GroupingStates state = value ? REX.Elements.Main.ElementsCollection.GroupingStates.Grouped : REX.Elements.Main.ElementsCollection.GroupingStates.Individual;
                // The setter acts only on a real change, which also ends the feedback loop:
                // setting checkBoxGrouping.Checked raises CheckedChanged, which calls this setter
                // again with the same value and finds the state already matching.
                if(_elementsCollection.GroupingState != state)
                {
                    _elementsCollection.GroupingState = state;
                    checkBoxGrouping.Checked = value;
                    FillGridData();
                }
            }
        }
        #endregion

        #region « Methods - Life Cycle »
        /// <summary>
        /// Initialize user interface.
        /// </summary>
        public ElementsPage()
        {
            InitializeComponent();
            // Ids are included in group names by default; this runs after InitializeComponent but
            // touches only the collection.
            UseElementIds = true;
            _elementsCollection.ElementsCollectionChanged += elementsCollection_ElementsCollectionChanged;
            dataGridView.CellValueChanged += dataGridView_CellValueChanged;
        }

        /// <summary>
        /// Only a combo-box cell on a row tagged as CompositeLevelElemType (a header row) gets past
        /// the checks, because group rows hold text cells. Since Tag is assigned last in CreateRow,
        /// a row still being built is also skipped. The combo text is mapped back to an ElementType
        /// and applied to every group under that header.
        /// </summary>
        private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewComboBoxCell changedCell = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewComboBoxCell;
            if (changedCell == null) { return; }
            CompositeLevelElemType changedNodeParent = dataGridView.Rows[e.RowIndex].Tag as CompositeLevelElemType;
            if (changedNodeParent == null) { return; }

            if (ElementTypeChanged != null)
            {
                foreach (CompositeLevel c in changedNodeParent.Children)
                {
                    CompositeLevelGroup changedNode = c as CompositeLevelGroup;
                    ElementType newType = REX.Elements.Main.ElementsCollection.GetElementType(changedCell.Value.ToString());

                    if (changedNode != null)
                    {
                        ChangeElementType(changedNode.Group as ElementsGroup, newType);
                    }
                }

            }
        }

        /// <summary>
        /// The delegate is called only for elements of the given group. NamingElementType is then
        /// set on every group sharing that group's ElementType, which is the header's key, before
        /// RenameGroups runs. After renaming, the row tagged with this group gets its new name in
        /// column 2. When this is called from CreateRow, the header row is built before its group
        /// rows, so no row is found and no cell is written.
        /// </summary>
        private void ChangeElementType(ElementsGroup group, ElementType eType)
        {
            if (group == null) { return; }

            foreach (IElement el in group.Elements)
            {
                if (ElementTypeChanged != null) ElementTypeChanged(el, eType);
            }

            foreach (ElementsGroup c in this._elementsCollection.Groups)
            {
                if (group.ElementType == c.ElementType)
                {
                    c.NamingElementType = eType;
                }
            }

            group.NamingElementType = eType;

            _elementsCollection.RenameGroups();

            foreach (ElementsGroup c in this._elementsCollection.Groups)
            {
                if (group.ElementType == c.ElementType)
                {
                    c.NamingElementType = eType;
                    for (int i = 0; i < this.dataGridView.Rows.Count; i++)
                    {
                        CompositeLevelGroup row = this.dataGridView.Rows[i].Tag as CompositeLevelGroup;
                        if (row != null && row.Group == group)
                        {
                            this.dataGridView.Rows[i].Cells[2].Value = group.Name;  //change group name
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Syncs the check box with the collection. The resulting CheckedChanged reaches
        /// GroupingEnabled, which does nothing because the state already matches.
        /// </summary>
        private void ElementsPage_Load(object sender, EventArgs e)
        {
            checkBoxGrouping.Checked = _elementsCollection.GroupingState == REX.Elements.Main.ElementsCollection.GroupingStates.Grouped;
        }

        /// <summary>
        /// Reacts only to column 0 of data rows; RowIndex -1 is the column header. Every row gets a
        /// Tag in CreateRow, so the cast holds. Only header rows toggle, since group rows show a
        /// plain text cell there.
        /// </summary>
        private void dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                CompositeLevel node = (CompositeLevel)dataGridView.Rows[e.RowIndex].Tag;
                if (node is CompositeLevelElemType)
                {
                    using (CursorScope cs = new CursorScope(this, Cursors.WaitCursor))
                    {
                        node.ToggleChildrenVisibility();
                    }
                }
            }
        }

        private void checkBoxGrouping_CheckedChanged(object sender, EventArgs e)
        {
            GroupingEnabled = checkBoxGrouping.Checked;
        }

        /// <summary>
        /// The extension test is an exact, case-sensitive string match: "report.txt" gives ".txt"
        /// and is saved as text, while "report.TXT" or any other extension writes nothing.
        /// </summary>
        private void buttonSaveReport_Click(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (System.IO.Path.GetExtension(saveFileDialog.FileName) == ".txt")
                {
                    _elementsCollection.SaveToTxt(saveFileDialog.FileName);
                    return;
                }
                if (System.IO.Path.GetExtension(saveFileDialog.FileName) == ".html")
                {
                    _elementsCollection.SaveToHtml(saveFileDialog.FileName);
                    return;
                }
            }
        }

        private void elementsCollection_ElementsCollectionChanged(object sender, EventArgs e)
        {
            FillGridData();
        }

        /// <summary>
        /// Groups are renamed before the rebuild so the new rows show names built with the newly
        /// selected naming value.
        /// </summary>
        private void Naming_SelectedValueChanged(object sender, EventArgs e)
        {
            _elementsCollection.RenameGroups();
            FillGridData();
        }

        /// <summary>
        /// Clears every row and builds a fresh node tree, so any collapsed state is lost and all
        /// rows start visible. The root node gets no row; each of its children is filled
        /// depth-first, placing each header directly above its groups.
        /// </summary>
        private void FillGridData()
        {
            using (CursorScope cs = new CursorScope(this, Cursors.WaitCursor))
            {
                dataGridView.Rows.Clear();
                CompositeLevel root = CreateCompositeLevelsFromGroups(_elementsCollection.Groups);
                foreach (CompositeLevel node in root.Children)
                {
                    FillGridData(node);
                }
            }
        }

        /// <summary>
        /// Pre-order: the node's own row is added before its children's rows, which gives the
        /// header-then-groups order.
        /// </summary>
        private void FillGridData(CompositeLevel node)
        {
            node.Row = this.CreateRow(node);
            foreach (CompositeLevel subNode in node.Children)
            {
                FillGridData(subNode);
            }
        }

        /// <summary>
        /// Buckets groups by ElementType, then makes one header node per bucket with one group node
        /// per group, all created visible and expanded. Header order follows the Dictionary's key
        /// enumeration. Each group must be an ElementsGroup, or the foreach cast throws.
        /// </summary>
        private CompositeLevel CreateCompositeLevelsFromGroups(IEnumerable<IElementGroup> groups)
        {
            CompositeLevelAll root = new CompositeLevelAll(null, null, true, true);
            Dictionary<ElementType, List<IElementGroup>> groupsSeparated = new Dictionary<ElementType, List<IElementGroup>>();

            foreach (ElementsGroup g in groups)
            {
                if (!groupsSeparated.ContainsKey(g.ElementType))
                {
                    groupsSeparated[g.ElementType] = new List<IElementGroup>();
                }
                groupsSeparated[g.ElementType].Add(g);
            }

            foreach (ElementType key in groupsSeparated.Keys)
            {
                List<IElementGroup> groupsOfType = groupsSeparated[key];
                CompositeLevelElemType typeLevel = new CompositeLevelElemType(root, null, true, true, key);
                foreach (ElementsGroup b in groupsOfType)
                {
                    typeLevel.AddChild(new CompositeLevelGroup(typeLevel, null, true, true, b));
                }
                root.AddChild(typeLevel);

            }
            return root;
        }

        /// <summary>
        /// Adds an empty row, fills it according to the node kind and tags it with the node; the
        /// caller stores the returned row in node.Row.
        /// </summary>
        private DataGridViewRow CreateRow(CompositeLevel node)
        {
            DataGridViewRow row = this.dataGridView.Rows[this.dataGridView.Rows.Add()];
            if (node is CompositeLevelElemType)
            {
                // Header rows get a blue background and an image cell in column 0, starting at the
                // "minus" (expanded) icon.
                row.DefaultCellStyle.BackColor = Color.FromArgb(55, 152, 221);
                CompositeLevelElemType typeLevel = (CompositeLevelElemType)node;
                row.Cells[0] = new DataGridViewImageCell();
                row.Cells[0].Value = Images.minus;
                // oneOption is true when ElemType equals a single defined enum value. A
                // combination no enum member names instead gets an editable combo box listing its
                // parts.
                bool oneOption = false;
                Array flags = Enum.GetValues(typeLevel.ElemType.GetType());
                foreach (object value in flags)
                {
                    if ((ElementType)typeLevel.ElemType == (ElementType)value)
                    {
                        oneOption = true;
                        break;
                    }
                }
                if(!oneOption)
                {
                    DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
                    // The drop-down is as wide as column 1's cell is when the row is built.
                    cell.DropDownWidth = row.Cells[1].Size.Width;
                    cell.ValueType = typeof(string);
                    cell.MaxDropDownItems = 5;
                    cell.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;

                    cell.ReadOnly = false;
                    foreach (object value in flags)
                    {
                        // Lists every enum value sharing at least one bit with ElemType, so a
                        // zero-valued member is never listed.
                        if ((typeLevel.ElemType & (ElementType)value) != 0)
                        {
                            cell.Items.Add(REX.Elements.Main.ElementsCollection.GetElementTypeName((ElementType)value));
                        }
                    }
                    row.Cells[1] = cell;
                    row.Cells[1].ReadOnly = false;
                    row.Cells[1].Style.BackColor = SystemColors.Window;
                }
                row.Cells[1].ReadOnly = oneOption;

                // Seeding runs only for combo headers. A nonzero current type is applied to the
                // first group and shown; zero means no choice, so the combined type's name is
                // shown instead.
                if(!oneOption && this.ElementTypeGetCurrent != null)
                {
                    IElement el = ((CompositeLevelGroup)typeLevel.Children[0]).Group.Elements[0];
                    ElementType newType = ElementTypeGetCurrent(el);

                    if(newType != 0)
                    {
                        this.ChangeElementType(((CompositeLevelGroup)typeLevel.Children[0]).Group as ElementsGroup, newType);
                        row.Cells[1].Value = REX.Elements.Main.ElementsCollection.GetElementTypeName(newType);
                    }
                    else
                    {
                        row.Cells[1].Value = REX.Elements.Main.ElementsCollection.GetElementTypeName(typeLevel.ElemType);
                    }
                }
                else
                {
                    row.Cells[1].Value = REX.Elements.Main.ElementsCollection.GetElementTypeName(typeLevel.ElemType);
                }
                // Only column 1 of a header can be edited; the rest is locked.
                row.Cells[0].ReadOnly = true;
                row.Cells[2].ReadOnly = true;
                row.Cells[3].ReadOnly = true;
                row.Cells[4].ReadOnly = true;
            }
            else if (node is CompositeLevelGroup)
            {
                // Group rows are fully read-only, and column 0 gets a text cell, so no expand icon
                // appears.
                CompositeLevelGroup group = (CompositeLevelGroup)node;
                row.ReadOnly = true;
                row.Cells[0] = new DataGridViewTextBoxCell();
                row.Cells[2].Value = group.Group.Name;
                int totalCount = 0;

                // An element with a non-empty ElementID list adds its id count; otherwise it
                // counts as one. For example, elements with 3 ids, null ids and an empty list give
                // 3 + 1 + 1 = 5.
                foreach (IElement el in group.Group.Elements)
                {
                    if (el.ElementID != null && el.ElementID.Count > 0)
                    {
                        totalCount += el.ElementID.Count;
                    }
                    else
                    {
                        totalCount++;
                    }
                }
                
                row.Cells[3].Value = totalCount.ToString();
                if(UseElementIds)
                {
                    row.Cells[4].Value = REX.Elements.Main.ElementsCollection.GetElementsTextIdList(group.Group);
                }
                else
                {
                    row.Cells[4].Value = "";
                }
            }
            // Set last, linking the row to its node for the click and value-changed handlers.
            row.Tag = node;
            return row;
        }
        #region IDisposable Members

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #endregion
    }

    /// <summary>
    /// Tree node behind one grid row. A node is visible only when its parent is visible and its
    /// parent's children are expanded; a node without a parent is always visible. Toggling flips
    /// the node's own expanded flag and recomputes the visibility of the node and its whole
    /// subtree.
    /// </summary>
    internal class CompositeLevel
    {
        #region Fields

        CompositeLevel _parent = null;
        List<CompositeLevel> _children = null;
        bool _visible = false;
        protected bool _childrenVisible = false;

        #endregion

        #region Properties
        
        /// <summary>
        /// Filled in by FillGridData after CreateRow; stays null for the root, whose updates then
        /// touch no row.
        /// </summary>
        public DataGridViewRow Row { get; set; }
        
        public ReadOnlyCollection<CompositeLevel> Children
        {
            get { return this._children.AsReadOnly(); }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// The initial visibility flags are not applied to Row here; they take effect only when
        /// UpdateSubtreeVisibility runs.
        /// </summary>
        public CompositeLevel(CompositeLevel in_parent, DataGridViewRow in_row, bool in_visible, bool in_children_visible)
        {
            this._parent = in_parent;
            this._children = new List<CompositeLevel>();
            this.Row = in_row;
            this._visible = in_visible;
            this._childrenVisible = in_children_visible;
        }

        #endregion

        #region Methods

        public void AddChild(CompositeLevel in_el)
        {
            this._children.Add(in_el);
        }

        public void ToggleChildrenVisibility()
        {
            this._childrenVisible = !this._childrenVisible;
            this.UpdateSubtreeVisibility();
        }

        /// <summary>
        /// Parents are updated before children because SetMyVisibility reads the parent's freshly
        /// computed _visible. For example, collapsing a header makes each child's visibility true
        /// &amp;&amp; false = false, hiding its rows.
        /// </summary>
        protected virtual void UpdateSubtreeVisibility()
        {
            this.SetMyVisibility();
            this.SetMyRowVisibility();
            foreach (CompositeLevel child in this._children)
            {
                child.UpdateSubtreeVisibility();
            }
        }

        private void SetMyVisibility()
        {
            if (this._parent != null)
            {
                this._visible = this._parent._visible && this._parent._childrenVisible;
            }
            else
            {
                this._visible = true;
            }
        }

        private void SetMyRowVisibility()
        {
            if (this.Row != null)
            {
                this.Row.Visible = this._visible;
            }
        }

        #endregion
    }

    /// <summary>
    /// The invisible root of the tree; it has no row and adds no behaviour to its base class.
    /// </summary>
    internal class CompositeLevelAll : CompositeLevel
    {
        #region Constructors

        public CompositeLevelAll(CompositeLevel in_parent, DataGridViewRow in_row, bool in_visible, bool in_children_visible) : base(in_parent, in_row, in_visible, in_children_visible)
        {
        }

        #endregion

    }

    internal class CompositeLevelElemType : CompositeLevel
    {
        #region Properties

        public ElementType ElemType { get; private set; }

        #endregion

        #region Constructors

        public CompositeLevelElemType(CompositeLevel in_parent, DataGridViewRow in_row, bool in_visible, bool in_children_visible, ElementType elemType) : base(in_parent, in_row, in_visible, in_children_visible)
        {
            this.ElemType = elemType;
        }

        #endregion

        #region Methods

        /// <summary>
        /// After row visibility is recomputed, the icon in column 0 shows "minus" when children are
        /// expanded and "plus" when collapsed.
        /// </summary>
        protected override void UpdateSubtreeVisibility()
        {
            base.UpdateSubtreeVisibility();
            if (this.Row != null)
            {
                this.Row.Cells[0].Value = this._childrenVisible ? Images.minus : Images.plus;
            }
        }

        #endregion
    }

    /// <summary>
    /// Leaf node holding one group. It takes an ElementsGroup but exposes the group as
    /// IElementGroup.
    /// </summary>
    internal class CompositeLevelGroup : CompositeLevel
    {
        #region Properties

        public IElementGroup Group { get; private set; }

        #endregion

        #region Constructors

        public CompositeLevelGroup(CompositeLevel in_parent, DataGridViewRow in_row, bool in_visible, bool in_children_visible, ElementsGroup group) : base(in_parent, in_row, in_visible, in_children_visible)
        {
            this.Group = group;
        }

        #endregion

    }

    /// <summary>
    /// Stores the control's cursor, sets a new one, and puts the stored cursor back on Dispose;
    /// used in a using block, so the cursor is restored even when the enclosed work throws.
    /// </summary>
    class CursorScope : IDisposable
    {
        #region Fields

        Control _control;
        Cursor _oldCursor;

        #endregion

        #region Constructors

        public CursorScope(Control control, Cursor cursor)
        {
            this._control = control;
            this._oldCursor = this._control.Cursor;
            this._control.Cursor = cursor;
        }

        #endregion

        #region Methods

        public void Dispose()
        {
            this._control.Cursor = _oldCursor;
        }

        #endregion

    }
}
