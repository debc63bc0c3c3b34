using System;
using System.Collections.Generic;
using System.Windows.Forms;
using REX.ContentGenerator.Families;
using REX.DRevitContentGenerator.Main;
using REX.Common;

namespace REX.DRevitContentGenerator.Resources.Dialogs
{    
    /// <summary>
    /// Creates a control for building the tree with content
    /// </summary>
    class ContentTreeView : TreeView, Observer, Subject, IElementControl
    {
        #region private fields

        /// <summary>
        /// The list of subscribers
        /// </summary>
        private List<Observer> ObserverList;
        /// <summary>
        /// The category Type
        /// </summary>
        private ECategoryType type;
        /// <summary>
        /// The Content tree representing the source xml file
        /// </summary>
        private ContentCompositeLevel CurrentCL;
        /// <summary>
        /// the extension
        /// </summary>
        private Extension ThisExtension;
        /// <summary>
        /// freeze
        /// </summary>
        private bool freeze;
        private bool selected;

        #endregion

        #region public methods

        /// <summary>
        /// Bastard constructor
        /// </summary>
        public ContentTreeView()
        {
            ObserverList = new List<Observer>();
            // Keeps the selected node highlighted while focus is in the neighbouring controls.
            this.HideSelection = false;
            freeze = false;
            this.Nodes.Clear();
        }
        /// <summary>
        /// Regisers the subscriber
        /// </summary>
        /// <param name="obs">The sunscriber - something derived from the Observer interface</param>
        public void registerInterest(Observer obs)
        {
            // Null and duplicate observers are ignored, so each subscriber gets each message once.
            if (obs == null || ObserverList.Contains(obs))
                return;
            ObserverList.Add(obs);
        }
        /// <summary>
        /// Sends a message to the subscriber
        /// </summary>
        /// <param name="message">the tmessage</param>
        /// <param name="subject">the sender</param>
        public void sendMessage(object message, Subject subject)
        {
            ContentCompositeLevel cl = message as ContentCompositeLevel;
            ContentPropertyGrid cpg = subject as ContentPropertyGrid;
            ControlShapeParameters csp = subject as ControlShapeParameters;
            // A level forwarded by the property grid or the shape control is the current
            // selection, not a new database, and must not rebuild the tree.
            if (cl != null && cpg==null && csp==null)
            {
                //tree build message (comes from DLL) 
                //ignore this if it comes from PropertyGrid
                ContentCompositeLevel subCL = cl.GetChildOfName(GeneralFunctions.GetCategoryName(Category)) as ContentCompositeLevel;
                CurrentCL = subCL;
                FillTree(subCL);
            }
            else
            {
                ShapeParameters sp = message as ShapeParameters;
                if (sp != null)
                {
                    if (CurrentCL != null)
                    {
                        // Walks two levels below the category. Only type-level entries that have a
                        // family get a new ShapeParameters built from the one sent. Every child
                        // must be a ContentCompositeLevel or the cast throws.
                        foreach (CompositeLevel l in CurrentCL)
                            foreach (ContentCompositeLevel ccl in (ContentCompositeLevel)l)
                            {
                                if (ccl.family != null && ccl.level == GeneralFunctions.levType)
                                    ccl.Tag = new ShapeParameters(sp);
                            }            
                    }
                }
            }
        }
        /// <summary>
        /// when freezed, do not react to node events (check box)
        /// </summary>
        public void Freeze()
        {
            freeze = true;
        }
        /// <summary>
        /// do not freeze
        /// </summary>
        public void Unfreeze()
        {
            freeze = false;
        }
        /// <summary>
        /// Initializes the control
        /// </summary>
        /// <param name="ext">The extension</param>
        /// <param name="type">the category type, because a rebar tree is identical to a rebar shape one asf nodes</param>
        public void Initialize(REXExtension ext, ECategoryType type)
        {
            ThisExtension = ext as Extension;
            this.type = type;
            // Checkboxes appear only in Create and SelectFromDB modes.
            CheckBoxes = ThisExtension.Manager.DialogSettings.DialogMode == REX.ContentGenerator.Dialog.EContentDialogMode.Create || ThisExtension.Manager.DialogSettings.DialogMode == REX.ContentGenerator.Dialog.EContentDialogMode.SelectFromDB;
        }
        /// <summary>
        /// Ensures the selected node is visible
        /// </summary>
        public void EnsureSelectedNodeVisible()
        {
            if (SelectedNode != null)
                SelectedNode.EnsureVisible();
        }
        /// <summary>
        /// Fills the tree with the children of the CL
        /// </summary>
        /// <param name="cl">the content level whose children are shown</param>
        public void FillTree(ContentCompositeLevel cl)
        {
            // Freeze before adding nodes, so that setting Checked from each level's value does not
            // cascade to children or write back into the model.
            this.Nodes.Clear();
            Freeze();
            cl.tree = this;
            // AddNode sets this when a level still carries the select flag from an earlier
            // selection. If none does, the first node is selected instead.
            selected = false;
            foreach (CompositeLevel childCL in cl)
            {
                AddNode((ContentCompositeLevel)childCL, Nodes);
            }
            // The walk follows first children through expanded nodes only, so the deepest visible
            // first node gets selected.
            if(Nodes.Count>0 && !selected) SelectFirstDeeperNode(Nodes[0]);
            Unfreeze();
        }
        /// <summary>
        /// Expands the tree to the given level
        /// </summary>
        /// <param name="level">the templist level for the expansion</param>
        private void Expand2Level(string level)
        {
            if (CurrentCL != null)
            {
                Expand2Level(level, CurrentCL);
            }
        }
        /// <summary>
        /// Expands the tree to the given level
        /// </summary>
        /// <param name="level">the templist level of the expansion</param>
        /// <param name="ccl">the templist current collapsing level in recursion</param>
        private void Expand2Level(string level, ContentCompositeLevel ccl)
        {
            // Stops at the target level, so nodes below it keep whatever expansion state they had.
            if (ccl.level == level)
            {
                ccl.node.Collapse();
                return;
            }
            else
            {
                // CurrentCL itself has no tree node, because FillTree adds only its children. Its
                // node can therefore be null here.
                if(ccl.node!=null)ccl.node.Expand();
                foreach (ContentCompositeLevel CCL in ccl)
                {
                    Expand2Level(level, CCL);
                }
            }
        }
        /// <summary>
        /// selects the first deeper node legal for selection in templist tree
        /// </summary>
        /// <param name="tn">the TreeNode to start with</param>
        private void SelectFirstDeeperNode(TreeNode tn)
        {
            if (!tn.IsExpanded)
            {
                SelectedNode = tn;
                return;
            }
            else
            {
                SelectFirstDeeperNode(tn.Nodes[0]);
            }
        }
        /// <summary>
        /// selects a node in the tree, if null sends message null
        /// </summary>
        /// <param name="tn">templist node to select</param>
        public void SelectNode(TreeNode tn)
        {
            if (tn != null)
            {
                this.SelectedNode = tn;
            }
            else
            {
                // A null selection goes to observers as a null message. The shape control then
                // disables its controls.
                foreach (Observer o in ObserverList)
                    o.sendMessage(null,this);
            }
        }
        /// <summary>
        /// gets the expansion level
        /// </summary>
        /// <returns>the templist level</returns>
        private string GetLevel2Extend()
        {
            switch (Category)
            {
                case ECategoryType.RebarShape:
                case ECategoryType.Fitting:
                case ECategoryType.Accessory:
                    // Shapes, fittings and accessories expand to family level. Everything else
                    // expands to type level.
                    return GeneralFunctions.levFamily;
                case ECategoryType.StructuralSection:
                case ECategoryType.Rebar:
                default:
                    return GeneralFunctions.levType;
            }
        }
        /// <summary>
        /// Adds a node with templist name
        /// </summary>
        /// <param name="cl">templist node name</param>
        /// <param name="parent">templist parent node</param>
        public void AddNode(ContentCompositeLevel cl, TreeNodeCollection parent)
        {
            try
            {
                // An exception drops only this branch. The catch lets siblings and the rest of the
                // tree still be added.
                TreeNode newNode = parent.Add(cl.GetName());
                cl.node = newNode;
                newNode.Tag = cl;
                cl.tree = this;
                if (cl.select)
                {
                    // EnsureVisible expands the ancestors. The select flag is cleared so the
                    // selection is restored only once.
                    this.SelectedNode = newNode;
                    newNode.EnsureVisible();
                    selected = true;
                    cl.select = false;
                }
                newNode.Checked = cl.value;
                foreach (ContentCompositeLevel c in cl)
                {
                    AddNode(c, newNode.Nodes);
                }
            }
            catch { }
        }        
        /// <summary>
        /// Checks templist full tree
        /// </summary>
        /// <param name="node">selected check box, corotuines checked</param>
        public void CheckNodeAndChilds(TreeNode node,bool val)
        {
            node.Checked = val;
            foreach (TreeNode tn in node.Nodes)
            {
                CheckNodeAndChilds(tn, val);
            }
        }
        /// <summary>
        /// Checks templist the full tree beloc templist node
        /// </summary>
        /// <param name="node">selected templist check box node</param>
        public void CheckChilds(TreeNode node, bool val)
        {
            //don't check templist first node
            foreach (TreeNode tn in node.Nodes)
            {
                CheckNodeAndChilds(tn,val);
            }
        }
        public void AddSelectedFamilies2List(List<ContentCompositeLevel> list, TreeNode tn)
        {
            ContentCompositeLevel cl = tn.Tag as ContentCompositeLevel;
            // Selection is read from the nodes' check state, not from the levels' value. The
            // recursion also goes under unchecked nodes, so checked descendants of an unchecked
            // parent are still collected.
            if (tn.Checked && cl != null && cl.family != null && cl.level == GeneralFunctions.levType)
            {
                list.Add(cl);
            }
            foreach (TreeNode ttn in tn.Nodes)
            {
                AddSelectedFamilies2List(list, ttn);
            }
        }
        #endregion

        #region private methods

        /// <summary>
        /// event handler
        /// </summary>
        /// <param name="e">event arguments</param>
        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
            ContentCompositeLevel ccl = e.Node.Tag as ContentCompositeLevel;
            if (ccl != null) ccl.expanded = e.Node.IsExpanded;
        }
        /// <summary>
        /// event handler
        /// </summary>
        /// <param name="e">event arguments</param>
        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            // Setting Checked on child nodes raises AfterCheck again, so this guard makes only the
            // node the user clicked drive the cascade. It also skips base.OnAfterCheck, so
            // AfterCheck subscribers never see changes made while frozen.
            if (freeze) return;
            freeze = true;
            base.OnAfterCheck(e);
            
            // Children are checked while frozen, so only the clicked node's level gets its value
            // updated here.
            CheckChilds(e.Node, e.Node.Checked);
            SelectedNode = e.Node;
            ContentCompositeLevel cl = e.Node.Tag as ContentCompositeLevel;
            if (cl != null)
            {
                cl.value = e.Node.Checked;
            }
            freeze = false;
        }
        /// <summary>
        /// Sends messages to all cubscribers to suulibe templist tree
        /// </summary>
        /// <param name="e">event arrgz</param>
        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            ContentCompositeLevel cl = e.Node.Tag as ContentCompositeLevel;
            if (cl != null)
            {
                // Marks the level so that a later FillTree restores this selection.
                cl.select = true;
                foreach (Observer o in ObserverList)
                {
                    o.sendMessage(cl, this);
                }
            }
        }
        #region IELementControl Implementations
        public void UpdateTreeView()
        {
        }
        /// <summary>
        /// Gets the content level of the selected node
        /// </summary>
        /// <returns></returns>
        public ContentCompositeLevel GetSelectedFamily()
        {
            // Requires a selected node, because SelectedNode is dereferenced.
            return SelectedNode.Tag as ContentCompositeLevel;
        }
        public List<ContentCompositeLevel> GetSelectedFamilies()
        {
            List<ContentCompositeLevel> ccl = new List<ContentCompositeLevel>();
            foreach (TreeNode tn in this.Nodes)
            {
                this.AddSelectedFamilies2List(ccl, tn);
            }
            return ccl;
        }
        #endregion
        #endregion
        #region properties
        /// <summary>
        /// provides access to templist category type
        /// </summary>
        public ECategoryType Category
        {
            get
            {
                return type;
            }
        }
        #endregion

    }
}
