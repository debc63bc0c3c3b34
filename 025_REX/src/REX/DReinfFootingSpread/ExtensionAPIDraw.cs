/*
 * Forwards IDraw calls to the extension's reinforcement factory, viewed as a
 * ReinfFactoryDrawingAPI, to draw reinforcement and move elements between Revit and Robot. Most
 * methods pass their arguments straight through. The element-data methods return null for a null
 * element without calling the factory, and comparison is turned into the interface's integer
 * result.
 */
namespace REX.DReinfFootingSpread
{
    using REX.API;
    using REX.Common;
    using System;
    using System.Collections.Generic;

    public class ExtensionAPIDraw : REXExtensionObject, IDraw {
        private ReinfFactoryDrawingAPI m_reinfFactory;

        // Methods
        public ExtensionAPIDraw(REXExtension Ext) : base(Ext) {
            // Any factory that is not a ReinfFactoryDrawingAPI leaves this field null through the
            // `as` cast.
            this.m_reinfFactory = ((Extension)base.ThisExtension).ReinfFactory as ReinfFactoryDrawingAPI;
        }

        public int CompareReinforcement(REXElementData ElementData, REXElementData ElementDataCmp) {
            // Yields 0 only when both objects are non-null and the factory finds their
            // reinforcement equal, and 1 otherwise.
            if (((ElementData != null) && (ElementDataCmp != null)) && this.m_reinfFactory.CompareReinforcement(ElementData, ElementDataCmp)) {
                return 0;
            }
            return 1;
        }

        public List<string> Draw(List<object> Element, bool Progress, object MappingData, ref string ObjectID) {
            // ObjectID is passed by reference, so a value the factory sets reaches the caller.
            return this.m_reinfFactory.Draw(Element, Progress, MappingData, ref ObjectID);
        }

        public REXElementData GetElementData(object element, ref object MappingData) {
            if (element != null) {
                return this.m_reinfFactory.GetElementData(element, ref MappingData);
            }
            return null;
        }

        public REXElementData GetExtendedElementData(object element, ref object MappingData, out string Name, out string Mark, out double ReinforcementVolume, out bool ReinforcementExist, out bool REXDataExist, out List<object> Levels, out object Material) {
            // Every out parameter gets a default first, because C# requires them to be assigned
            // before the null-element return. A null element therefore yields null data, empty
            // strings, zero volume, false flags, an empty Levels list and a null Material.
            Name = "";
            Mark = "";
            ReinforcementVolume = 0.0;
            ReinforcementExist = false;
            REXDataExist = false;
            Levels = new List<object>();
            Material = null;
            if (element != null) {
                return this.m_reinfFactory.GetExtendedElementData(element, ref MappingData, out Name, out Mark, out ReinforcementVolume, out ReinforcementExist, out REXDataExist, out Levels, out Material);
            }
            return null;
        }

        public List<string> Revit2Robot(List<object> Elements, object MappingSettings, bool TransferGeometry, bool TransferReinforcement, bool FreezeReinforcement, bool Progress, object RobotRcElement) {
            return this.m_reinfFactory.Revit2Robot(Elements, MappingSettings, TransferGeometry, TransferReinforcement, FreezeReinforcement, Progress, RobotRcElement);
        }

        public List<string> Robot2Revit(List<object> Elements, object MappingSettings, bool Progress, object RobotRcElement) {
            return this.m_reinfFactory.Robot2Revit(Elements, MappingSettings, Progress, RobotRcElement);
        }

        public bool SetBoxModel(object BoxModel) {
            return this.m_reinfFactory.SetBoxModel(BoxModel);
        }
    }
}
