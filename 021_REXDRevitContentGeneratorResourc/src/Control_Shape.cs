/*
 * Expands the rebar shape families checked in the tree view into one family-type copy per
 * combination of bar kind, hook angles and hook orientations set in the shape parameters.
 * GetSelectedFamilies sends each tree selection to AddComposite2List, which chains three
 * generators: bar kind (standard or stirrup), start and end hook angles, and start and end hook
 * orientations. Each generator copies the incoming family type and sets only its own parameters,
 * so later stages keep earlier choices. Initialize links the tree, parameter panel and drawing
 * control through ObjectMediator, then initializes each for the rebar shape category.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using REX.Common;
using Autodesk.REX.Framework;
using REX.DRevitContentGenerator.Main;
using REX.ContentGenerator.Families;

namespace REX.DRevitContentGenerator.Resources.Dialogs
{
    internal partial class Control_Shape : REXExtensionControl, IElementControl
    {
        /// <summary>
        /// Direct cast, so it throws if the extension is not an Extension.
        /// </summary>
        internal Extension ThisMainExtension { get { return (Extension)ThisExtension; } }

        public Control_Shape(REXExtension Ext)
            : base(Ext)
        {
			InitializeComponent();
        }

        public void UpdateTreeView()
        {
            treeView1.EnsureSelectedNodeVisible();
        }

        public ContentCompositeLevel GetSelectedFamily()
        {
            return treeView1.GetSelectedFamily();
        }

        /// <summary>
        /// Result size per selection is kinds × angles² × orientations. Example: standard and
        /// stirrup, angles 0 and 90, left only gives 2 × 4 × 1 = 8 entries.
        /// </summary>
        public List<ContentCompositeLevel> GetSelectedFamilies()
        {
            List<ContentCompositeLevel> l0 = treeView1.GetSelectedFamilies();
            List<ContentCompositeLevel> l1 = new List<ContentCompositeLevel>();

            foreach (var item in l0)
                AddComposite2List(item, l1);

            return l1;
        }

        /// <summary>
        /// Selections whose Tag is not a ShapeParameters add nothing to the list.
        /// </summary>
        void AddComposite2List(ContentCompositeLevel ccl, List<ContentCompositeLevel> l)
        {
            var sp = ccl.Tag as ShapeParameters;
            var frst = ccl.family as REXFamilyType_RebarShape;
            if (sp != null)
            {
                List<ContentCompositeLevel> lcstyle = GenerateRebarTypeCombinations(sp, ccl);

                // For these two bar libraries only the standard/stirrup split is produced; hook
                // angles and orientations are left as the original family type had them.
                if (frst.Parameters.DBName == "barlib7_aci" || frst.Parameters.DBName == "barlib7_sabs")
                {
                    l.AddRange(lcstyle);
                    return;
                }
                

                // Any empty stage (no bar kind, no angle, no orientation ticked) yields an empty
                // list, which drops every combination from that branch.
                foreach (var item in lcstyle)
                {
                    List<ContentCompositeLevel> l0 = GenerateHookCombinations(sp, item);
                    foreach (var item0 in l0)
                    {
                        List<ContentCompositeLevel> l1 = GenerateHookOrientationCombinations(sp, item0);
                        l.AddRange(l1);
                    }
                }
            }
        }

        /// <summary>
        /// Returns zero, one or two copies. Only the name is carried over to the new level, not its
        /// Tag.
        /// </summary>
        List<ContentCompositeLevel> GenerateRebarTypeCombinations(ShapeParameters sp, ContentCompositeLevel cl)
        {
            var frst = cl.family as REXFamilyType_RebarShape;
            var l = new List<ContentCompositeLevel>();
            if (frst != null)
            {
                if (sp.standard)
                {
                    var cl0 = new ContentCompositeLevel();
                    cl0.name = cl.name;
                    REXFamilyType_RebarShape frst0 = new REXFamilyType_RebarShape(frst);
                    frst0.Parameters.Stirrup = false;
                    cl0.family = frst0;
                    l.Add(cl0);
                }
                if (sp.stirrup)
                {
                    var cl0 = new ContentCompositeLevel();
                    cl0.name = cl.name;
                    REXFamilyType_RebarShape frst0 = new REXFamilyType_RebarShape(frst);
                    frst0.Parameters.Stirrup = true;
                    cl0.family = frst0;
                    l.Add(cl0);
                }
            }
            return l;
        }

        /// <summary>
        /// Angles are collected in the fixed order 0, 90, 135, 180.
        /// </summary>
        List<ContentCompositeLevel> GenerateHookCombinations(ShapeParameters sp, ContentCompositeLevel cl)
        {
            List<ContentCompositeLevel> l = new List<ContentCompositeLevel>();

            List<EHookAngles> ea = new List<EHookAngles>();
            if (sp.angle0)
                ea.Add(EHookAngles.AngleZero);
            if (sp.angle90)
                ea.Add(EHookAngles.Angle90);
            if (sp.angle135)
                ea.Add(EHookAngles.Angle135);
            if (sp.angle180)
                ea.Add(EHookAngles.Angle180);

            // ea0 shrinks after each base angle, so a pair already made in both orders is not
            // generated again. Example with 0 and 90: base 0 gives (0,0),(0,90),(90,0); then base
            // 90 with only [90] left gives (90,90). For n angles this yields n² entries.
            List<EHookAngles> ea0 = new List<EHookAngles>(ea);

            foreach (var item0 in ea)
            {
                var l0 = GenerateHookCombinations(item0, ea0, cl);
                l.AddRange(l0);
                ea0.Remove(item0);
            }

            return l;

        }

        /// <summary>
        /// Emits the symmetric pair (base,base) first, then both orders (base,other) and
        /// (other,base) for every other angle in angleList.
        /// </summary>
        public List<ContentCompositeLevel> GenerateHookCombinations(EHookAngles angleBase, List<EHookAngles> angleList, ContentCompositeLevel cl)
        {
            var frst = cl.family as REXFamilyType_RebarShape;
            var l = new List<ContentCompositeLevel>();

            var cl0 = new ContentCompositeLevel();
            cl0.name = cl.name;
            REXFamilyType_RebarShape frst0 = new REXFamilyType_RebarShape(frst);
            frst0.Parameters.HookStart = angleBase;
            frst0.Parameters.HookEnd = angleBase;
            cl0.family = frst0;
            l.Add(cl0);

            // Skipping angleBase avoids a second (base,base) entry, since the list still contains
            // the base.
            foreach (var item in angleList)
            {
                if (item != angleBase)
                {
                    cl0 = new ContentCompositeLevel();
                    cl0.name = cl.name;
                    frst0 = new REXFamilyType_RebarShape(frst);
                    frst0.Parameters.HookStart = angleBase;
                    frst0.Parameters.HookEnd = item;
                    cl0.family = frst0;
                    l.Add(cl0);

                    cl0 = new ContentCompositeLevel();
                    cl0.name = cl.name;
                    frst0 = new REXFamilyType_RebarShape(frst);
                    frst0.Parameters.HookStart = item;
                    frst0.Parameters.HookEnd = angleBase;
                    cl0.family = frst0;
                    l.Add(cl0);
                }
            }

            return l;

        }

        /// <summary>
        /// Left alone gives (L,L); right alone gives (R,R); both give those two plus (L,R) and
        /// (R,L), four in all.
        /// </summary>
        List<ContentCompositeLevel> GenerateHookOrientationCombinations(ShapeParameters sp, ContentCompositeLevel cl)
        {
            var frst = cl.family as REXFamilyType_RebarShape;
            var l = new List<ContentCompositeLevel>();

            if (sp.left)
            {
                var cl0 = new ContentCompositeLevel();
                cl0.name = cl.name;
                REXFamilyType_RebarShape frst0 = new REXFamilyType_RebarShape(frst);
                frst0.Parameters.HookOrientStart = EHookOrient.Left;
                frst0.Parameters.HookOrientEnd = EHookOrient.Left;
                cl0.family = frst0;
                l.Add(cl0);
            }
            if (sp.right)
            {
                var cl0 = new ContentCompositeLevel();
                cl0.name = cl.name;
                REXFamilyType_RebarShape frst0 = new REXFamilyType_RebarShape(frst);
                frst0.Parameters.HookOrientStart = EHookOrient.Right;
                frst0.Parameters.HookOrientEnd = EHookOrient.Right;
                cl0.family = frst0;
                l.Add(cl0);
            }
            if (sp.right && sp.left)
            {
                var cl0 = new ContentCompositeLevel();
                cl0.name = cl.name;
                REXFamilyType_RebarShape frst0 = new REXFamilyType_RebarShape(frst);
                frst0.Parameters.HookOrientStart = EHookOrient.Left;
                frst0.Parameters.HookOrientEnd = EHookOrient.Right;
                cl0.family = frst0;
                l.Add(cl0);

                cl0 = new ContentCompositeLevel();
                cl0.name = cl.name;
                frst0 = new REXFamilyType_RebarShape(frst);
                frst0.Parameters.HookOrientStart = EHookOrient.Right;
                frst0.Parameters.HookOrientEnd = EHookOrient.Left;
                cl0.family = frst0;
                l.Add(cl0);

            }

            return l;
        }

        public ECategoryType Category { get { return ECategoryType.ctRebarShape; } }
        /// <summary>
        /// The tree view is passed both as the first argument and again later in the list, along
        /// with the DB manager and the parameter control.
        /// </summary>
        public void Initialize()
        {
            ObjectMediator.SetSubjectAndObservers(
                this.treeView1,
                this.controlShapeParameters1,
                this.rexDrawingControl2D1, null, this.treeView1, ThisMainExtension.Manager.DBManager, controlShapeParameters1);

            this.treeView1.Initialize(ThisExtension, Category);
            this.controlShapeParameters1.Initialize(ThisExtension, Category);
            this.rexDrawingControl2D1.Initialize(ThisExtension, Category);
        }
    }
}
