/*
 * Holds every input and result of the calculator's three tabs, plus the saved factors and the
 * ductility class, as public fields. OnSetDefaults fills the fields, and OnSave and OnLoad move
 * them field by field to and from a binary stream. The stream carries no names, tags or version,
 * so its layout is fixed only by the order of the Write calls. OnLoad must read the same types in
 * the same order.
 */
using System.IO;
using Autodesk.REX.Framework;
using REX.Common;

namespace REX.NTC2008QCalculator
{
    /// <summary>
    /// The calculator's data: the inputs and results of the RC, steel and masonry tabs, and the
    /// saved behaviour factors Qx, Qy, Qz with their notes and the ductility class.
    /// </summary>
    public class Data : REXData
    {
        /// <summary>
        /// Filled at construction, so a Data that is never loaded still holds the defaults set
        /// below.
        /// </summary>
        public Data(REXExtension Ext)
            : base(Ext)
        {
            SetDefaults();
        }
        /// <summary>
        /// Option flags, named by tab, group and type.
        /// </summary>
        public bool RCGroup1Type1;
        public bool RCGroup1Type2;
        public bool RCGroup1Type3;
        public bool RCGroup2Type1;
        public bool RCGroup2Type2;
        public bool RCGroup2Type3;
        public bool RCGroup2Type4;
        public bool RCGroup3aType1;
        public bool RCGroup3aType2;
        public bool RCGroup3aType3;
        public bool RCGroup3bType1;
        public bool RCGroup3bType2;
        public bool RCGroup3bType3;
        public bool RCHReg;
        public bool RCPlanReg;
        public bool RCAutoQxy;
        public bool SteelGroup1Type1;
        public bool SteelGroup1Type2;
        public bool SteelGroup1Type3;
        public bool SteelGroup2Type1;
        public bool SteelGroup2Type2;
        public bool SteelGroup2Type3;
        public bool SteelGroup2Type4;
        public bool SteelGroup2Type5;
        public bool SteelGroup2Type6;
        public bool SteelGroup2Type7;
        public bool SteelGroup3Type1;
        public bool SteelGroup3Type2;
        public bool SteelGroup3Type3;
        public bool SteelGroup3Type4;
        public bool SteelGroup3Type5;
        public bool SteelRegH;
        public bool SteelRegPlan;
        public bool SteelAutoQ;
        public bool MasonryGroup1Type1;
        public bool MasonryGroup1Type2;
        public bool MasonryGroup1Type3;
        public bool MasonryGroup2aType1;
        public bool MasonryGroup2aType2;
        public bool MasonryGroup2bType1;
        public bool MasonryGroup2bType2;
        public bool MasonryReg;
        public bool MasonryAutoAlfa;
        public bool MasonryAutoQxy;

        /// <summary>
        /// Numeric inputs and results; all are saved as doubles, 17 in all counting Qx, Qy and Qz.
        /// </summary>
        public double RCAlfauAlfa1;
        public double RCAlfa0;
        public double RCKr;
        public double RCKw;
        public double RCQ0;
        public double RCQxy;
        public double SteelAlfauAlfa1;
        public double SteelKr;
        public double SteelQ0;
        public double SteelQxy;
        public double MasonryAlfauAlfa1;
        public double MasonryKr;
        public double MasonryQ0;
        public double MasonryQxy;
        /// <summary>
        /// The extension writes these three factors, and only these, to the project on OK.
        /// </summary>
        public double Qx;
        public double Qy;
        public double Qz;

        /// <summary>
        /// Free text saved with each factor. It must not be null at save time, because
        /// BinaryWriter.Write(string) throws ArgumentNullException on null; the defaults set empty
        /// strings.
        /// </summary>
        public string QxNotes;
        public string QyNotes;
        public string QzNotes;
        /// <summary>
        /// Stored in the stream as its int value.
        /// </summary>
        public DuctilityClass ductilityClass;

        /// <summary>
        /// Non-dissipative (no RC structural type, as its handler leaves it), regular structures of the first type on each tab; q = 1 until calculated,
        /// Qz the fixed 1.5.
        /// </summary>
        protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
        {
            // RC: the first type of groups 1, 3a and 3b is set, and group 2 has none.
            RCGroup1Type1 = true;
            RCGroup1Type2 = false;
            RCGroup1Type3 = false;
            RCGroup2Type1 = false;
            RCGroup2Type2 = false;
            RCGroup2Type3 = false;
            RCGroup2Type4 = false;
            RCGroup3aType1 = true;
            RCGroup3aType2 = false;
            RCGroup3aType3 = false;
            RCGroup3bType1 = true;
            RCGroup3bType2 = false;
            RCGroup3bType3 = false;
            // RCHReg, RCPlanReg and RCAutoQxy start true, as do the matching steel and masonry
            // flags below.
            RCHReg = true;
            RCPlanReg = true;
            RCAutoQxy = true;
            // Steel: the first type of each of the three groups is set.
            SteelGroup1Type1 = true;
            SteelGroup1Type2 = false;
            SteelGroup1Type3 = false;
            SteelGroup2Type1 = true;
            SteelGroup2Type2 = false;
            SteelGroup2Type3 = false;
            SteelGroup2Type4 = false;
            SteelGroup2Type5 = false;
            SteelGroup2Type6 = false;
            SteelGroup2Type7 = false;
            SteelGroup3Type1 = true;
            SteelGroup3Type2 = false;
            SteelGroup3Type3 = false;
            SteelGroup3Type4 = false;
            SteelGroup3Type5 = false;
            SteelRegH = true;
            SteelRegPlan = true;
            SteelAutoQ = true;
            // Masonry: the first type of groups 1, 2a and 2b is set.
            MasonryGroup1Type1 = true;
            MasonryGroup1Type2 = false;
            MasonryGroup1Type3 = false;
            MasonryGroup2aType1 = true;
            MasonryGroup2aType2 = false;
            MasonryGroup2bType1 = true;
            MasonryGroup2bType2 = false;
            MasonryReg = true;
            MasonryAutoAlfa = true;
            MasonryAutoQxy = true;
            // Every number starts at 1.0 except MasonryAlfauAlfa1, which starts at 1.4, and Qz,
            // which starts at 1.5.
            RCAlfauAlfa1 = 1.0;
            RCAlfa0 = 1.0;
            RCKr = 1.0;
            RCKw = 1.0;
            RCQ0 = 1.0;
            RCQxy = 1.0;
            SteelAlfauAlfa1 = 1.0;
            SteelKr = 1.0;
            SteelQ0 = 1.0;
            SteelQxy = 1.0;
            MasonryAlfauAlfa1 = 1.4;
            MasonryKr = 1.0;
            MasonryQ0 = 1.0;
            MasonryQxy = 1.0;
            Qx = 1.0;
            Qy = 1.0;
            Qz = 1.5;
            QxNotes = "";
            QyNotes = "";
            QzNotes = "";
            ductilityClass = DuctilityClass.None;
        }

        /// <summary>
        /// Writes 44 booleans, then 17 doubles, then 3 strings, then one Int32, in field
        /// declaration order. BinaryWriter stores a bool in one byte, a double in eight bytes and a
        /// string with a length prefix. The method returns true; stream errors come out as
        /// exceptions from the writer.
        /// </summary>
        protected override bool OnSave(ref BinaryWriter Data)
        {
            Data.Write(RCGroup1Type1);
            Data.Write(RCGroup1Type2);
            Data.Write(RCGroup1Type3);
            Data.Write(RCGroup2Type1);
            Data.Write(RCGroup2Type2);
            Data.Write(RCGroup2Type3);
            Data.Write(RCGroup2Type4);
            Data.Write(RCGroup3aType1);
            Data.Write(RCGroup3aType2);
            Data.Write(RCGroup3aType3);
            Data.Write(RCGroup3bType1);
            Data.Write(RCGroup3bType2);
            Data.Write(RCGroup3bType3);
            Data.Write(RCHReg);
            Data.Write(RCPlanReg);
            Data.Write(RCAutoQxy);
            Data.Write(SteelGroup1Type1);
            Data.Write(SteelGroup1Type2);
            Data.Write(SteelGroup1Type3);
            Data.Write(SteelGroup2Type1);
            Data.Write(SteelGroup2Type2);
            Data.Write(SteelGroup2Type3);
            Data.Write(SteelGroup2Type4);
            Data.Write(SteelGroup2Type5);
            Data.Write(SteelGroup2Type6);
            Data.Write(SteelGroup2Type7);
            Data.Write(SteelGroup3Type1);
            Data.Write(SteelGroup3Type2);
            Data.Write(SteelGroup3Type3);
            Data.Write(SteelGroup3Type4);
            Data.Write(SteelGroup3Type5);
            Data.Write(SteelRegH);
            Data.Write(SteelRegPlan);
            Data.Write(SteelAutoQ);
            Data.Write(MasonryGroup1Type1);
            Data.Write(MasonryGroup1Type2);
            Data.Write(MasonryGroup1Type3);
            Data.Write(MasonryGroup2aType1);
            Data.Write(MasonryGroup2aType2);
            Data.Write(MasonryGroup2bType1);
            Data.Write(MasonryGroup2bType2);
            Data.Write(MasonryReg);
            Data.Write(MasonryAutoAlfa);
            Data.Write(MasonryAutoQxy);
            // The doubles start here, after all 44 flags. A new field must go in the same place in
            // both OnSave and OnLoad, or every later value shifts.
            Data.Write(RCAlfauAlfa1);
            Data.Write(RCAlfa0);
            Data.Write(RCKr);
            Data.Write(RCKw);
            Data.Write(RCQ0);
            Data.Write(RCQxy);
            Data.Write(SteelAlfauAlfa1);
            Data.Write(SteelKr);
            Data.Write(SteelQ0);
            Data.Write(SteelQxy);
            Data.Write(MasonryAlfauAlfa1);
            Data.Write(MasonryKr);
            Data.Write(MasonryQ0);
            Data.Write(MasonryQxy);
            Data.Write(Qx);
            Data.Write(Qy);
            Data.Write(Qz);
            // Empty notes are written as a zero length prefix and read back as empty strings.
            Data.Write(QxNotes);
            Data.Write(QyNotes);
            Data.Write(QzNotes);
            // The enum is written as its underlying int, so reordering or inserting DuctilityClass
            // members changes what existing files load as.
            Data.Write((int)ductilityClass);
            return true;
        }

        /// <summary>
        /// Reads back the exact layout OnSave writes. If the stream ends early, BinaryReader throws
        /// EndOfStreamException; the fields read so far keep their new values and the rest keep
        /// their old ones.
        /// </summary>
        protected override bool OnLoad(ref BinaryReader Data)
        {
            RCGroup1Type1 = Data.ReadBoolean();
            RCGroup1Type2 = Data.ReadBoolean();
            RCGroup1Type3 = Data.ReadBoolean();
            RCGroup2Type1 = Data.ReadBoolean();
            RCGroup2Type2 = Data.ReadBoolean();
            RCGroup2Type3 = Data.ReadBoolean();
            RCGroup2Type4 = Data.ReadBoolean();
            RCGroup3aType1 = Data.ReadBoolean();
            RCGroup3aType2 = Data.ReadBoolean();
            RCGroup3aType3 = Data.ReadBoolean();
            RCGroup3bType1 = Data.ReadBoolean();
            RCGroup3bType2 = Data.ReadBoolean();
            RCGroup3bType3 = Data.ReadBoolean();
            RCHReg = Data.ReadBoolean();
            RCPlanReg = Data.ReadBoolean();
            RCAutoQxy = Data.ReadBoolean();
            SteelGroup1Type1 = Data.ReadBoolean();
            SteelGroup1Type2 = Data.ReadBoolean();
            SteelGroup1Type3 = Data.ReadBoolean();
            SteelGroup2Type1 = Data.ReadBoolean();
            SteelGroup2Type2 = Data.ReadBoolean();
            SteelGroup2Type3 = Data.ReadBoolean();
            SteelGroup2Type4 = Data.ReadBoolean();
            SteelGroup2Type5 = Data.ReadBoolean();
            SteelGroup2Type6 = Data.ReadBoolean();
            SteelGroup2Type7 = Data.ReadBoolean();
            SteelGroup3Type1 = Data.ReadBoolean();
            SteelGroup3Type2 = Data.ReadBoolean();
            SteelGroup3Type3 = Data.ReadBoolean();
            SteelGroup3Type4 = Data.ReadBoolean();
            SteelGroup3Type5 = Data.ReadBoolean();
            SteelRegH = Data.ReadBoolean();
            SteelRegPlan = Data.ReadBoolean();
            SteelAutoQ = Data.ReadBoolean();
            MasonryGroup1Type1 = Data.ReadBoolean();
            MasonryGroup1Type2 = Data.ReadBoolean();
            MasonryGroup1Type3 = Data.ReadBoolean();
            MasonryGroup2aType1 = Data.ReadBoolean();
            MasonryGroup2aType2 = Data.ReadBoolean();
            MasonryGroup2bType1 = Data.ReadBoolean();
            MasonryGroup2bType2 = Data.ReadBoolean();
            MasonryReg = Data.ReadBoolean();
            MasonryAutoAlfa = Data.ReadBoolean();
            MasonryAutoQxy = Data.ReadBoolean();
            // Same order as the writes: RC, steel, masonry, then Qx, Qy and Qz.
            RCAlfauAlfa1 = Data.ReadDouble();
            RCAlfa0 = Data.ReadDouble();
            RCKr = Data.ReadDouble();
            RCKw = Data.ReadDouble();
            RCQ0 = Data.ReadDouble();
            RCQxy = Data.ReadDouble();
            SteelAlfauAlfa1 = Data.ReadDouble();
            SteelKr = Data.ReadDouble();
            SteelQ0 = Data.ReadDouble();
            SteelQxy = Data.ReadDouble();
            MasonryAlfauAlfa1 = Data.ReadDouble();
            MasonryKr = Data.ReadDouble();
            MasonryQ0 = Data.ReadDouble();
            MasonryQxy = Data.ReadDouble();
            Qx = Data.ReadDouble();
            Qy = Data.ReadDouble();
            Qz = Data.ReadDouble();
            QxNotes = Data.ReadString();
            QyNotes = Data.ReadString();
            QzNotes = Data.ReadString();
            // The cast does not check the value, so an int outside the enum's range loads as an
            // undefined DuctilityClass value.
            ductilityClass = (DuctilityClass)Data.ReadInt32();
            // Returns true whenever every read succeeds; the values read are not checked.
            return true;
        }
    }
}
