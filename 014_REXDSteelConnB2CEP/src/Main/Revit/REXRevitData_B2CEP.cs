/*
 * Holds the bolt and bolt-class family lists loaded from the content databases and copies them
 * into the extension's data. OnRegionalSettingsChanged rebuilds both lists from the Bolts and
 * Anchors category families. LoadDB appends one named database unless the DB map already records
 * it, and ClearDB empties the map entry and the matching list. Indirect content goes with bolts
 * and Direct with bolt classes throughout. SetDatabasesToData fills the bolt symbol, diameter and
 * class arrays when RegionalSettings is true, or the steel material names otherwise.
 */
using REX.API.Steel;
using REX.Common;
using REX.ContentGenerator.Families;
using System.Collections.Generic;

namespace REX.DSteelConnB2CEP.Main.Revit {
    class REXRevitData_B2CEP : Common.Revit.Steel.Connections.REXRevitData {
        public List<REXFamilyType_Bolt> Bolts;
        public List<REXFamilyType_BoltClass> BoltsClass;

        public REXRevitData_B2CEP(REXExtension ext) : base(ext) {
            Bolts = new List<REXFamilyType_Bolt>();
            BoltsClass = new List<REXFamilyType_BoltClass>();
        }

        public override void SetDatabasesToData(bool RegionalSettings) {
            var data = ((Extension)ThisExtension).ThisData;
            if (RegionalSettings) {
                // The arrays are sized from the current lists and filled in list order, so diam[i]
                // and diams[i] describe the same bolt family.
                data.Bolts.cls = new string[BoltsClass.Count];
                data.Bolts.diam = new string[Bolts.Count];
                data.Bolts.diams = new List<double>();

                int idx = 0;
                foreach (REXFamilyType type in Bolts) {
                    REXFamilyType_Bolt family = type as REXFamilyType_Bolt;
                    data.Bolts.diam[idx] = family.Parameters.Symbol;
                    data.Bolts.diams.Add(family.Parameters.Diameter);
                    // DBName is overwritten on each pass and ends as the last bolt's database
                    // name; an empty list leaves it unchanged.
                    data.Bolts.DBName = ((ContentGenerator.Families.REXDBDescription)family.Parameters).DBName;
                    idx += 1;
                }

                idx = 0;
                foreach (REXFamilyType type in BoltsClass) {
                    REXFamilyType_BoltClass family = type as REXFamilyType_BoltClass;
                    data.Bolts.cls[idx] = family.Parameters.Symbol;
                    idx += 1;
                }
            } else {
                data.Global.availableMaterials = materialSteelNames.ToArray();
            }
        }

        public override bool OnRegionalSettingsChanged() {
            var data = ((Extension)ThisExtension).ThisData;
            var bolts = GetFamilyList(ECategoryType.Bolts);

            // Both content types are registered in the DB map before the lists are rebuilt from
            // the category family lists.
            AddDb2Map(EContentType.Indirect);
            AddDb2Map(EContentType.Direct);
            var bolts2 = GetFamilyList(ECategoryType.Anchors);

            // Fresh lists replace the old ones, so families from earlier LoadDB calls are dropped.
            Bolts = new List<REXFamilyType_Bolt>();
            BoltsClass = new List<REXFamilyType_BoltClass>();

            foreach (REXFamilyType type in bolts) {
                REXFamilyType_Bolt family = type as REXFamilyType_Bolt;
                Bolts.Add(family);
            }
            foreach (REXFamilyType type in bolts2) {
                REXFamilyType_BoltClass family = type as REXFamilyType_BoltClass;
                BoltsClass.Add(family);
            }
            return true;
        }

        public override void LoadDB(EContentType type, string dbName) {
            // A database already recorded in the map returns early, so repeated loads do not add
            // duplicate families.
            if (IfDbMapContains(type, dbName))
                return;
            if (type == EContentType.Indirect) {
                var list = GetFamilyList(ECategoryType.Bolts, dbName);
                foreach (REXFamilyType typ in list) {
                    var family = typ as REXFamilyType_Bolt;
                    Bolts.Add(family);
                }
            }
            if (type == EContentType.Direct) {
                var list = GetFamilyList(ECategoryType.Anchors, dbName);
                foreach (REXFamilyType typ in list) {
                    var family = typ as REXFamilyType_BoltClass;
                    BoltsClass.Add(family);
                }
            }
            // The name is recorded only after its families are appended, for either content type.
            AddDb2Map(type, dbName);
        }

        public override void ClearDB(EContentType type) {
            // The map entry is cleared together with the list of the same content type, so a later
            // LoadDB of that database reloads it.
            ClearDbMap(type);
            if (type == EContentType.Indirect) {
                Bolts.Clear();
            }
            if (type == EContentType.Direct) {
                BoltsClass.Clear();
            }
        }
    }
}
