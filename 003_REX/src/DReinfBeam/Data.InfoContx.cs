/*
 * Keeps four catalogue lists that the pages choose from: bars, hooks of bars, hooks of stirrups
 * and ties, and covers. A caller empties them with Clear and fills them through the Add_ methods.
 * Pages then read an entry by position, find an entry's position, or enumerate a list through a
 * read-only view. A lookup by position gives null instead of throwing, and a lookup of an entry
 * gives -1 when it is absent.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using REX.Common.Structural.Concrete;

namespace REX.DReinfBeam
{
  internal partial class Data
  {
    /// <summary>The host's catalogues the pages choose from: bars, hooks of bars, hooks of stirrups and ties, covers.</summary>
    public class InfoContx
    {
      private readonly List<REXBar> bars = new List<REXBar>();
      private readonly List<REXHook> hooks = new List<REXHook>();
      private readonly List<REXHook> stirrupTieHooks = new List<REXHook>();
      private readonly List<REXCover> covers = new List<REXCover>();

      /// <summary>
      /// Empties all four lists together, so a refill starts from nothing; the Add_ methods append
      /// in call order and keep duplicates.
      /// </summary>
      public void Clear()
      {
        bars.Clear();
        hooks.Clear();
        stirrupTieHooks.Clear();
        covers.Clear();
      }

      public void Add_ReinfBar(REXBar bar) { bars.Add(bar); }
      public void Add_ReinfHook(REXHook hook) { hooks.Add(hook); }
      public void Add_ReinfStirrupTieHook(REXHook hook) { stirrupTieHooks.Add(hook); }
      public void Add_ReinfCover(REXCover cover) { covers.Add(cover); }

      public int Count_ReinfBar { get { return bars.Count; } }

      /// <summary>The entry at the index; null outside the list.</summary>
      public REXBar Get_ReinfBar(int index) { return Get(bars, index); }
      public REXHook Get_ReinfHook(int index) { return Get(hooks, index); }
      public REXHook Get_ReinfStirrupTieHook(int index) { return Get(stirrupTieHooks, index); }
      public REXCover Get_ReinfCover(int index) { return Get(covers, index); }

      /// <summary>The index of the entry in its list; -1 when it is not there.</summary>
      public int Get_ReinfBar(REXBar bar) { return bars.IndexOf(bar); }
      public int Get_ReinfStirrupTieHook(REXHook hook) { return stirrupTieHooks.IndexOf(hook); }
      public int Get_ReinfCover(REXCover cover) { return covers.IndexOf(cover); }

      /// <summary>
      /// Each view wraps the live list, so later Add_ or Clear calls show through it, while callers
      /// cannot change the list through the view.
      /// </summary>
      public ReadOnlyCollection<REXBar> CollectionReinfBar { get { return bars.AsReadOnly(); } }
      public ReadOnlyCollection<REXHook> CollectionReinfHook { get { return hooks.AsReadOnly(); } }
      public ReadOnlyCollection<REXHook> CollectionReinfStirrupTieHook { get { return stirrupTieHooks.AsReadOnly(); } }
      public ReadOnlyCollection<REXCover> CollectionReinfCover { get { return covers.AsReadOnly(); } }

      /// <summary>
      /// The bounds check shared by every lookup by position: with three bars, index 2 gives the
      /// third bar, while 3 or -1 give null.
      /// </summary>
      private static T Get<T>(List<T> list, int index) where T : class
      {
        return index >= 0 && index < list.Count ? list[index] : null;
      }
    }
  }
}
