/*
 * Keeps each extension's saved bytes in the analysis host's external parameters: one schema per
 * element, named by a fixed prefix plus the element number (element 12 gives the prefix followed
 * by "12"), and one string parameter per extension id holding the bytes as base64. Read and
 * GetExtensionsIdFromElement look the schema up without creating it, so elements with no stored
 * data give nothing back. Write creates the schema and the parameter the first time it needs them.
 * All three reach the host through Server, which gives null when the host application is not a
 * RobotApplication.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RobotOM;

namespace REX.Common.Parameters
{
    /// <summary>
    /// The extensions' data in the analysis host: one parameter schema of the project a joint (named
    /// by the joint's unique id), one text parameter an extension, holding its data in base64.
    /// </summary>
    public class REXRobotParameters : REXParametersControl<RobotApplication, int>
    {
        private const string SchemaPrefix = "www.autodesk.com/robot/params/rex-parameters-";

        public REXRobotParameters(REXExtension Ext)
            : base(Ext)
        {
        }

        private IRobotParamServer Server
        {
            get
            {
                RobotApplication application = ThisExtension.Robot.RobotApplication as RobotApplication;
                return application != null ? application.Project.Structure.ExtParams : null;
            }
        }

        private RobotParamSchema Schema(int Element, bool Create)
        {
            IRobotParamServer server = Server;
            string name = SchemaPrefix + Element;
            // Without Create, a missing schema gives null, so reads never add schemas; otherwise
            // the schema is fetched through Schemas.Create.
            if (server == null || (!Create && !server.Schemas.Exist(name)))
                return null;
            return server.Schemas.Create(name);
        }

        public override string[] GetExtensionsIdFromElement(int Element, ref List<int> Elements)
        {
            RobotParamSchema schema = Schema(Element, false);
            if (schema == null)
                return new string[0];
            List<string> ids = new List<string>();
            for (int i = 0; i < schema.Def.Params.Count; i++)
            {
                string value;
                schema.GetParam(i, schema.Def.Params[i].Name, out value);
                // Only non-empty values count, so an emptied parameter lists no id; Elements gets
                // the element once for each listed id.
                if (value.Length > 0)
                {
                    ids.Add(schema.Def.Params[i].Name);
                    Elements.Add(Element);
                }
            }
            return ids.ToArray();
        }

        protected override byte[] Read(int Element, string ExtensionId)
        {
            RobotParamSchema schema = Schema(Element, false);
            int index = schema != null ? schema.Def.Params.FindIndex(p => p.Name == ExtensionId) : -1;
            if (index < 0)
                return null;
            string value;
            schema.GetParam(index, ExtensionId, out value);
            // An empty stored string reads as no data, so LoadFromHost then returns false.
            return value.Length > 0 ? Convert.FromBase64String(value) : null;
        }

        protected override void Write(int Element, string ExtensionId, byte[] Data)
        {
            RobotParamSchema schema = Schema(Element, true);
            if (schema == null)
                return;
            int index = schema.Def.Params.FindIndex(p => p.Name == ExtensionId);
            // On the first write for this extension, a string parameter named by its id is added;
            // it goes last, so its index is Count - 1.
            if (index < 0)
            {
                RobotParamDef def = new RobotParamDefClass();
                def.ValueType = IRobotParamValueType.I_PVT_STRING;
                def.Name = ExtensionId;
                schema.Def.AddParam(def);
                index = schema.Def.Params.Count - 1;
            }
            // Base64 lets binary data live in a text parameter; Read decodes it back.
            schema.SetParam(index, ExtensionId, Convert.ToBase64String(Data));
        }
    }
}
