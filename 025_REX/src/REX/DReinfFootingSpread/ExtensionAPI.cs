/*
 * Exposes a spread footing reinforcement extension through the REX API interfaces. The constructor
 * builds one automation, one reinforcement and one drawing facade, all bound to the same
 * extension, and the properties return them unchanged. Objects is not stored here; it reads and
 * writes the extension's API_ListObject.
 */
namespace REX.DReinfFootingSpread
{
    using REX.API;
    using REX.API.Interfaces;
    using REX.Common;
    using System.Collections.Generic;

    public class ExtensionAPI : REXExtensionObject, IExtensionAPI2, IExtensionAPI, ISelection {
        private ExtensionAPIAutomation AutomationRef;
        private ExtensionAPIDraw DrawRef;
        private ExtensionAPIReinforcement ReinforcementRef;

        // Methods
        public ExtensionAPI(REXExtension Ext) : base(Ext) {
            this.AutomationRef = new ExtensionAPIAutomation(base.ThisExtension);
            this.ReinforcementRef = new ExtensionAPIReinforcement(base.ThisExtension);
            this.DrawRef = new ExtensionAPIDraw(base.ThisExtension);
        }

        // Properties
        public IAutomation Automation {
            get {
                return this.AutomationRef;
            }
        }

        public IDraw Draw {
            get {
                return this.DrawRef;
            }
        }

        /// <summary>
        /// Both accessors cast ThisExtension to Extension, so the owning extension must be of that
        /// type, and a set replaces the list reference the extension holds.
        /// </summary>
        public List<object> Objects {
            get {
                return ((Extension)base.ThisExtension).API_ListObject;
            }
            set {
                ((Extension)base.ThisExtension).API_ListObject = value;
            }
        }

        public IReinforcement Reinforcement {
            get {
                return this.ReinforcementRef;
            }
        }
    }
}
