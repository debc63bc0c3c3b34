/*
 * Implements IReinforcementFootingSpread by reading bottom bars, geometry, pier stirrups, top bars
 * and dowels straight from the owning extension on each get, with no copies kept here. Callers
 * therefore see whatever objects the extension holds at the moment of the call.
 */
namespace REX.DReinfFootingSpread
{
    using REX.API.Interfaces;
    using REX.Common;

    public class ExtensionAPIReinforcementFootingSpread : REXExtensionObject, IReinforcementFootingSpread {
        // Methods
        public ExtensionAPIReinforcementFootingSpread(REXExtension Ext) : base(Ext) {
        }

        // Properties
        REX.API.Reinforcement.FootingSpread.BottomBars IReinforcementFootingSpread.BottomBars {
            get {
                // These members are explicit interface implementations, reachable only through an
                // IReinforcementFootingSpread reference, and each cast requires ThisExtension to
                // be an Extension.
                return ((Extension)base.ThisExtension).API_BottomBars;
            }
        }

        REX.API.Reinforcement.FootingSpread.Geometry IReinforcementFootingSpread.Geometry {
            get {
                return ((Extension)base.ThisExtension).API_Geometry;
            }
        }

        REX.API.Reinforcement.FootingSpread.StirrupsInThePier IReinforcementFootingSpread.StirrupsInThePier {
            get {
                return ((Extension)base.ThisExtension).API_Stirrups;
            }
        }
        REX.API.Reinforcement.FootingSpread.TopBars IReinforcementFootingSpread.TopBars {
            get {
                return ((Extension)base.ThisExtension).API_TopBars;
            }
        }
        REX.API.Reinforcement.FootingSpread.Dowels IReinforcementFootingSpread.Dowels {
            get {
                return ((Extension)base.ThisExtension).API_Dowels;
            }
        }
    }
}
