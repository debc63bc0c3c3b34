/*
 * Supplies the reinforcement definition for the REX API as a single footing spread wrapper,
 * created once in the constructor and returned by the explicit Definition property on every read.
 */
namespace REX.DReinfFootingSpread
{
    using REX.API;
    using REX.Common;

    public class ExtensionAPIReinforcement : REXExtensionObject, IReinforcement {
        private ExtensionAPIReinforcementFootingSpread ReinforcementRef;

        // Methods
        public ExtensionAPIReinforcement(REXExtension Ext) : base(Ext) {
            this.ReinforcementRef = new ExtensionAPIReinforcementFootingSpread(base.ThisExtension);
        }

        // Properties
        object IReinforcement.Definition {
            get {
                return this.ReinforcementRef;
            }
        }
    }
}
