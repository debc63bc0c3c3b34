/*
 * Keeps a flat list of elements and derives the group list from it on every change. Add and Clear
 * rebuild all groups from scratch through Regroup, which also renames them, and then raise
 * ElementsCollectionChanged. Changing the grouping state rebuilds the groups without raising the
 * event, and changing the naming options only renames them. Groups therefore reflects the current
 * elements, grouping state and naming options, and the export methods write whatever Groups holds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using REX.API;

namespace REX.Elements.Main
{
    /// <summary>
    /// The elements handed to the element list, and their groups. Grouped: elements of one type
    /// sharing a mark form one group, each element without a mark its own. Individual: one group an
    /// element. A group with a mark is named by it; one without by its type's naming prefix and
    /// either its first element ID (UseIdsInName) or a running number per prefix.
    /// </summary>
    public class ElementsCollection : IElementCollection
    {
        public enum GroupingStates
        {
            Grouped,
            Individual
        }

        /// <summary>
        /// The source for every rebuild; Groups is always derived from this list, in insertion
        /// order.
        /// </summary>
        private readonly List<IElement> elements = new List<IElement>();
        private GroupingStates groupingState = GroupingStates.Grouped;
        private bool useIdsInName;
        /// <summary>
        /// Optional; while it is null, unmarked groups are named by their type name plus a space.
        /// </summary>
        private ElementsNaming naming;

        public ElementsCollection()
        {
            Groups = new List<IElementGroup>();
        }

        /// <summary>
        /// Raised when elements are added or cleared.
        /// </summary>
        public event EventHandler ElementsCollectionChanged;

        public List<IElementGroup> Groups { get; private set; }

        /// <summary>
        /// Setting another state regroups the elements (without raising ElementsCollectionChanged).
        /// </summary>
        public GroupingStates GroupingState
        {
            get { return groupingState; }
            set
            {
                // Assigning the current state again does nothing, so no regrouping runs.
                if (groupingState != value)
                {
                    groupingState = value;
                    Regroup();
                }
            }
        }

        public bool UseIdsInName
        {
            get { return useIdsInName; }
            set
            {
                // Renames even when the value is unchanged; the groups themselves are not rebuilt.
                useIdsInName = value;
                RenameGroups();
            }
        }

        public bool AnyGroupWithoutMark
        {
            get
            {
                // The cast to ElementsGroup holds, since Regroup creates only that type.
                foreach (ElementsGroup group in Groups)
                {
                    if (group.Mark.Length == 0)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public void Add(IElement element)
        {
            elements.Add(element);
            // Every Add rebuilds and renames all groups instead of placing just the one new
            // element.
            Regroup();
            OnChanged();
        }

        public void Clear()
        {
            elements.Clear();
            Regroup();
            OnChanged();
        }

        public void SetNamingMechanism(ElementsNaming naming)
        {
            this.naming = naming;
            RenameGroups();
        }

        /// <summary>
        /// Names every group by the rules above.
        /// </summary>
        public void RenameGroups()
        {
            // A running counter per prefix, reset on each call, so numbering restarts at 1 and
            // follows the order of Groups.
            Dictionary<string, int> numbers = new Dictionary<string, int>();
            foreach (ElementsGroup group in Groups)
            {
                if (group.Mark.Length > 0)
                {
                    group.Name = group.Mark;
                    continue;
                }
                // A null from the naming mechanism, or no mechanism at all, falls back to the type
                // name.
                string prefix = naming != null ? naming.GetSelectedValue(group.NamingElementType) : null;
                if (prefix == null)
                {
                    prefix = GetElementTypeName(group.NamingElementType) + " ";
                }
                int id = FirstId(group);
                // A first ID of 0 counts as no ID, so that group gets a number instead. Example:
                // two unmarked Beam groups whose first IDs are 12 and 0, with no naming set and
                // UseIdsInName on, are named "Beam 12" and "Beam 1"; with UseIdsInName off, they
                // are "Beam 1" and "Beam 2".
                if (useIdsInName && id != 0)
                {
                    group.Name = prefix + id;
                }
                else
                {
                    int number;
                    // TryGetValue leaves number at 0 for a new prefix, so the first group with
                    // that prefix gets 1.
                    numbers.TryGetValue(prefix, out number);
                    numbers[prefix] = ++number;
                    group.Name = prefix + number;
                }
            }
        }

        /// <summary>
        /// Writes one tab-separated line a group: type, name, count, IDs.
        /// </summary>
        public void SaveToTxt(string path)
        {
            StringBuilder text = new StringBuilder();
            // A header row, then one row per group in the order of Groups; File.WriteAllText
            // overwrites an existing file.
            text.AppendLine("Type\tName\tCount\tIDs");
            foreach (ElementsGroup group in Groups)
            {
                text.AppendLine(GetElementTypeName(group.NamingElementType) + "\t" + group.Name + "\t" + Count(group) + "\t" + GetElementsTextIdList(group));
            }
            File.WriteAllText(path, text.ToString());
        }

        /// <summary>
        /// Writes the same table as SaveToTxt as an HTML page.
        /// </summary>
        public void SaveToHtml(string path)
        {
            StringBuilder html = new StringBuilder();
            html.AppendLine("<html><body><table border=\"1\">");
            html.AppendLine("<tr><th>Type</th><th>Name</th><th>Count</th><th>IDs</th></tr>");
            foreach (ElementsGroup group in Groups)
            {
                // The type, name and ID text are HTML-encoded, so a mark containing characters
                // such as < or & shows as text; the count needs no encoding.
                html.AppendLine("<tr><td>" + WebUtility.HtmlEncode(GetElementTypeName(group.NamingElementType))
                    + "</td><td>" + WebUtility.HtmlEncode(group.Name)
                    + "</td><td>" + Count(group)
                    + "</td><td>" + WebUtility.HtmlEncode(GetElementsTextIdList(group)) + "</td></tr>");
            }
            html.AppendLine("</table></body></html>");
            File.WriteAllText(path, html.ToString());
        }

        /// <summary>
        /// The type a name from GetElementTypeName stands for.
        /// </summary>
        public static ElementType GetElementType(string name)
        {
            // Enum.Parse throws ArgumentException for a name that is not a member.
            return (ElementType)Enum.Parse(typeof(ElementType), name);
        }

        /// <summary>
        /// A type's name; combined flags read "Beam, Column".
        /// </summary>
        public static string GetElementTypeName(ElementType type)
        {
            return type.ToString();
        }

        /// <summary>
        /// The IDs of a group's elements, comma-separated, in order.
        /// </summary>
        public static string GetElementsTextIdList(IElementGroup group)
        {
            List<string> ids = new List<string>();
            foreach (IElement element in group.Elements)
            {
                // Elements without an ID list add nothing, so the text is empty for a group none
                // of whose elements has IDs.
                if (element.ElementID != null)
                {
                    foreach (int id in element.ElementID)
                    {
                        ids.Add(id.ToString());
                    }
                }
            }
            return string.Join(", ", ids.ToArray());
        }

        private void Regroup()
        {
            List<IElementGroup> groups = new List<IElementGroup>();
            foreach (IElement element in elements)
            {
                // A null mark is treated as empty, which keeps Mark non-null for
                // AnyGroupWithoutMark and RenameGroups.
                string mark = element.Mark ?? "";
                ElementsGroup group = null;
                // Only marked elements are merged. An unmarked element, or any element in the
                // Individual state, always starts a new group.
                if (groupingState == GroupingStates.Grouped && mark.Length > 0)
                {
                    // Linear search over the groups built so far; the first with the same type and
                    // mark is used.
                    foreach (ElementsGroup g in groups)
                    {
                        if (g.ElementType == element.Type && g.Mark == mark)
                        {
                            group = g;
                            break;
                        }
                    }
                }
                if (group == null)
                {
                    group = new ElementsGroup(element.Type, mark);
                    groups.Add(group);
                }
                group.Elements.Add(element);
            }
            // A new list replaces the old one, so a list a caller took from Groups earlier is no
            // longer updated.
            Groups = groups;
            RenameGroups();
        }

        private static int FirstId(ElementsGroup group)
        {
            foreach (IElement element in group.Elements)
            {
                if (element.ElementID != null && element.ElementID.Count > 0)
                {
                    return element.ElementID[0];
                }
            }
            // 0 means the group has no ID, and RenameGroups then numbers it.
            return 0;
        }

        private static int Count(ElementsGroup group)
        {
            int count = 0;
            foreach (IElement element in group.Elements)
            {
                // An element counts as its number of IDs, or as 1 if it has none. Example: one
                // element with IDs [3, 4] and one with none give a count of 3.
                count += element.ElementID != null && element.ElementID.Count > 0 ? element.ElementID.Count : 1;
            }
            return count;
        }

        private void OnChanged()
        {
            if (ElementsCollectionChanged != null)
            {
                ElementsCollectionChanged(this, EventArgs.Empty);
            }
        }
    }
}
