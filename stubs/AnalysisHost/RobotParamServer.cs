// Stand-in for the analysis host's extension parameters (RobotOM): named schemas of parameters
// that callers store in the project (e.g. a dialog's position) and read back later.
using System.Collections.Generic;

namespace RobotOM
{
	public interface IRobotParamServer
	{
		RobotParamSchemaServer Schemas { get; }
	}

	public class RobotParamServer : IRobotParamServer
	{
		public RobotParamServer()
		{
			Schemas = new RobotParamSchemaServer();
		}

		public RobotParamSchemaServer Schemas { get; private set; }
	}

	public class RobotParamSchemaServer
	{
		private readonly Dictionary<string, RobotParamSchema> schemas = new Dictionary<string, RobotParamSchema>();

		public bool Exist(string name) { return schemas.ContainsKey(name); }

		/// <summary>The project's schema of that name; a new, empty one when there is none yet.</summary>
		public RobotParamSchema Create(string name)
		{
			RobotParamSchema schema;
			if (!schemas.TryGetValue(name, out schema))
			{
				schema = new RobotParamSchema(name);
				schemas.Add(name, schema);
			}
			return schema;
		}

		public IEnumerable<RobotParamSchema> All { get { return schemas.Values; } }
	}

	public class RobotParamSchema
	{
		private readonly Dictionary<string, string> values = new Dictionary<string, string>();

		public RobotParamSchema(string name)
		{
			Name = name;
			Def = new RobotParamSchemaDef();
		}

		public string Name { get; private set; }
		public RobotParamSchemaDef Def { get; private set; }

		/// <summary>Sets the value of the parameter defined at the index under that name.</summary>
		public void SetParam(int index, string name, string value)
		{
			values[Key(index, name)] = value;
		}

		/// <summary>The parameter's value; empty when it was never set.</summary>
		public void GetParam(int index, string name, out string value)
		{
			if (!values.TryGetValue(Key(index, name), out value))
				value = "";
		}

		public void GetParam(int index, string name, out object value)
		{
			string text;
			GetParam(index, name, out text);
			value = text;
		}

		public IEnumerable<KeyValuePair<string, string>> Values { get { return values; } }

		/// <summary>Values are kept by parameter name; the index is the parameter's place in Def.</summary>
		private static string Key(int index, string name) { return name; }
	}

	/// <summary>The parameters a schema defines, in order.</summary>
	public class RobotParamSchemaDef
	{
		public List<RobotParamDef> Params { get; } = new List<RobotParamDef>();

		public void AddParam(RobotParamDef param) { Params.Add(param); }
	}

	public interface RobotParamDef
	{
		IRobotParamValueType ValueType { get; set; }
		string Name { get; set; }
	}

	public class RobotParamDefClass : RobotParamDef
	{
		public IRobotParamValueType ValueType { get; set; }
		public string Name { get; set; }
	}
}
