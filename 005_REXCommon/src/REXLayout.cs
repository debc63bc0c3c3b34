using System;
using System.Collections.Generic;
using System.Linq;

namespace REX.Common
{
    /// <summary>
    /// The pages of an extension's window, in order, and the one selected. Changed is raised when
    /// the window should list them again (Setup, Update) or show another page (SelectLayout).
    /// </summary>
    public class REXLayout
    {
        private readonly List<REXLayoutItem> items = new List<REXLayoutItem>();

        /// <summary>
        /// The framework's window options, as bit flags.
        /// </summary>
        public long ConstOptions { get; set; }

        public REXLayoutItem Current { get; private set; }

        public IList<REXLayoutItem> Items
        {
            get { return items.OrderBy(i => i.Index).ToList(); }
        }

        public event EventHandler Changed;

        /// <summary>
        /// Adds the page, or replaces the page of the same name.
        /// </summary>
        public void AddLayout(REXLayoutItem Item)
        {
            items.RemoveAll(i => i.Name == Item.Name);
            items.Add(Item);
        }

        public bool RemoveLayout(string Name)
        {
            if (Current != null && Current.Name == Name)
                Current = null;
            return items.RemoveAll(i => i.Name == Name) > 0;
        }

        public REXLayoutItem GetItem(string Name)
        {
            return items.FirstOrDefault(i => i.Name == Name);
        }

        public bool SelectLayout(string Name)
        {
            REXLayoutItem item = GetItem(Name);
            if (item == null)
                return false;
            Current = item;
            OnChanged();
            return true;
        }

        public void Setup()
        {
            OnChanged();
        }

        public void Update()
        {
            OnChanged();
        }

        private void OnChanged()
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }
    }
}
