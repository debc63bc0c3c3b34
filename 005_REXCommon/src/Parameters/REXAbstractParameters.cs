using System.Collections.Generic;

namespace REX.Common.Parameters
{
    /// <summary>
    /// What extensions store with the host's elements: each extension its data, under its id.
    /// TElement is how the host names an element.
    /// </summary>
    public abstract class REXAbstractParameters<TApplication, TElement> : REXExtensionObject
    {
        protected REXAbstractParameters(REXExtension Ext)
            : base(Ext)
        {
        }

        /// <summary>
        /// The id this extension stores its data under, as in the CAD host (REX.DSteelConnColumnB:
        /// DSteelConnColumnB).
        /// </summary>
        public string ExtensionId
        {
            get { return REX.Common.Revit.Parameters.REXRevitParameters.ExtensionId(ThisExtension); }
        }

        /// <summary>
        /// The ids of the extensions that stored data with the element; Elements gets the element
        /// once for each.
        /// </summary>
        public abstract string[] GetExtensionsIdFromElement(TElement Element, ref List<TElement> Elements);

        /// <summary>
        /// The data the extension stored with the element; null when it stored none.
        /// </summary>
        protected abstract byte[] Read(TElement Element, string ExtensionId);

        protected abstract void Write(TElement Element, string ExtensionId, byte[] Data);
    }
}
