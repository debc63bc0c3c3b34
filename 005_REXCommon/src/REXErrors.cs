using System.Collections.Generic;
using Autodesk.REX.Framework;

namespace REX.Common
{
    /// <summary>
    /// The errors an extension reported during a run; the framework lists them when the run ends.
    /// </summary>
    public class REXErrors
    {
        private readonly List<REXError> errors = new List<REXError>();

        public int Count
        {
            get { return errors.Count; }
        }

        public IList<REXError> Items
        {
            get { return errors; }
        }

        public void AddError(string Name, string Text, object Source, REXErrorLevel Level = REXErrorLevel.ERROR)
        {
            errors.Add(new REXError(Name, Text, Source, Level));
        }

        public void Clear()
        {
            errors.Clear();
        }
    }
}
