/*
 * Adapts the generic IAutomation calls to the extension's reinforcement factory. It converts
 * object arguments to Revit elements and maps the factory's boolean results onto the interface's
 * return values.
 */
namespace REX.DReinfFootingSpread
{
    using Autodesk.Revit.DB;
    using REX.API;
    using REX.Common;
    using System;
    using System.Collections.Generic;

    public class ExtensionAPIAutomation : REXExtensionObject, IAutomation {
        private ReinfFactoryAPI m_reinfFactory;

        // Methods
        public ExtensionAPIAutomation(REXExtension Ext) : base(Ext) {
            // The factory must be a ReinfFactoryAPI, because with `as` any other type leaves this
            // field null.
            this.m_reinfFactory = ((Extension)base.ThisExtension).ReinfFactory as ReinfFactoryAPI;
        }

        /// <summary>
        /// Returns 0 only when both data objects are non-null and the factory reports them equal.
        /// Any null or mismatch gives 1, never a negative value, so Compare(null, x) is 1.
        /// </summary>
        public int Compare(REXElementData ElementData, REXElementData ElementDataCmp) {
            if (((ElementData != null) && (ElementDataCmp != null)) && this.m_reinfFactory.Compare(ElementData, ElementDataCmp)) {
                return 0;
            }
            return 1;
        }

        public int Compare(object st_element, object nd_element) {
            throw new Exception("The method or operation is not implemented.");
        }

        public List<string> Execute(object element, string template) {
            // An argument that is not a Revit Element reaches the factory as null.
            Autodesk.Revit.DB.Element element2 = element as Autodesk.Revit.DB.Element;
            return this.m_reinfFactory.Execute(element2, template);
        }

        public List<string> Execute(List<object> Element, string Template, bool Progress) {
            return this.m_reinfFactory.Execute(Element, Template, Progress);
        }

        public REXElementData GetElementData(object element) {
            Autodesk.Revit.DB.Element element2 = element as Autodesk.Revit.DB.Element;
            if (element2 != null) {
                return this.m_reinfFactory.GetElementData(element2);
            }
            return null;
        }

        public bool IsValidTemplate(REXElementData ElementData, string template) {
            // Null data short-circuits to false without consulting the factory.
            return ((ElementData != null) && this.m_reinfFactory.IsValidTemplate(ElementData, template));
        }

        public bool IsValidTemplate(object element, string template) {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
