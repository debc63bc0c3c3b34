/*
 * Shared machinery for the dumpers: Init stores the document, writer and query, and a subclass's
 * Dump then writes XML through the helpers here. GetElements supplies candidate elements, and
 * DumpTemplate gives the common per-element layout. The DumpParameters overloads select parameters
 * with a predicate, name them with a name provider and write them sorted by name. Unstable
 * parameter names split the output: DumpParameters(element, tagName) leaves them out, while
 * DumpUnstableParameters writes only them, and DumpTemplate picks one of the two from the query's
 * UnstableValues flag.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;

using DB = Autodesk.Revit.DB;
using REle = Autodesk.Revit.DB.Element;
using RCurve = Autodesk.Revit.DB.Curve;
using RPoint = Autodesk.Revit.DB.XYZ;
using RLocation = Autodesk.Revit.DB.Location;
using RLocationPoint =  Autodesk.Revit.DB.LocationPoint;
using RLocationCurve =  Autodesk.Revit.DB.LocationCurve;
using RParameter = Autodesk.Revit.DB.Parameter;
using RColor = Autodesk.Revit.DB.Color;
using RAnalyticalModel = Autodesk.Revit.DB.Structure.AnalyticalModel;

namespace DRevitTestDump.Dumpers
{
	internal abstract class DumperBase
	{
		/// <summary>
		/// The three element delegates are DumpTemplate's filter, per-kind writer and tag suffix.
		/// </summary>
		protected delegate bool ElementsFilter(REle element);
		protected delegate void DumperFunction(REle element);
		protected delegate string ElementIdFunction(REle element);

		protected delegate bool ParameterMatchProvider(RParameter parameter);
		protected delegate string ParameterNameProvider(RParameter parameter);

		protected DB.Document _revitDocument;
		protected XmlWriter _writer;
		protected DumpQuery _dumpQuery;

        /// <summary>
        /// These are compared with the default name provider's output, so a display name "RM Unique
        /// Id" maps to "RM_Unique_Id" and counts as unstable.
        /// </summary>
        private List<string> _unstableValues = new List<string>()
        {   "RM_Unique_Id",
            "RS_Unique_Id",
            "Extensions.Buffer",
        };


        /// <summary>
        /// Built-in parameters use their enum name. Internal ones with INVALID, and shared ones, use
        /// their display name with every character an XML name may not hold there (spaces, slashes,
        /// '&amp;', parentheses, commas ...) turned into '_', so the result can serve as an XML tag.
        /// </summary>
        protected ParameterNameProvider defaultParameterNameProvider = (parameter) =>
			{
				if(parameter.Definition is DB.InternalDefinition)
				{
					var definition = parameter.Definition as DB.InternalDefinition;
					// The first character is tested as a name start, so "1st Load" becomes
					// "_st_Load"; a null Definition, or a non-internal one without a name, gives
					// "error!".
					return definition.BuiltInParameter == DB.BuiltInParameter.INVALID
						? new string(definition.Name.Select((c, i) => (i == 0 ? XmlConvert.IsStartNCNameChar(c) : XmlConvert.IsNCNameChar(c)) ? c : '_').ToArray())
						: definition.BuiltInParameter.ToString();
				}
				else if(parameter.Definition != null && parameter.Definition.Name != null)
					return new string(parameter.Definition.Name.Select((c, i) => (i == 0 ? XmlConvert.IsStartNCNameChar(c) : XmlConvert.IsNCNameChar(c)) ? c : '_').ToArray());

				return "error!";
			};

		internal abstract void Dump();

		/// <summary>
		/// Must run before any Dump; Dumper.CreateDumper calls it right after construction.
		/// </summary>
		public void Init(DB.Document revitDocument, XmlWriter writer, DumpQuery dumpOptions)
		{
			_revitDocument = revitDocument;
			_writer = writer;
			_dumpQuery = dumpOptions;
		}

		protected List<REle> GetElements()
		{
			// Instances come first and element types second, so dumpers scanning this list see
			// both, in that order.
			List<REle> elements = new List<REle>(new DB.FilteredElementCollector(_revitDocument).WhereElementIsNotElementType().ToElements());
            List<REle> elementTypes = new List<REle>(new DB.FilteredElementCollector(_revitDocument).WhereElementIsElementType().ToElements());

            elements.AddRange(elementTypes);

            return elements;
		}

		protected void DumpParameters(REle element, List<Autodesk.Revit.DB.BuiltInParameter> types)
		{
			// An empty list selects every parameter; otherwise only parameters with an internal
			// definition whose built-in enum is listed. Unstable names are not filtered out here.
			DumpParameters(element, (parameter) => types.Count == 0 || (parameter.Definition is DB.InternalDefinition && types.Contains((parameter.Definition as DB.InternalDefinition).BuiltInParameter)), defaultParameterNameProvider, "");
		}

		protected void DumpParameters(REle element, List<string> types)
		{
			// Matches on the generated name, e.g. "STRUCTURAL_BEAM_END0_HING" for a built-in
			// parameter; an empty list selects all.
			DumpParameters(element, (parameter) => { string name = defaultParameterNameProvider(parameter); return types.Count == 0 || types.Contains(name); }, defaultParameterNameProvider, "");
		}

		/// <summary>
		/// Virtual, so a subclass can change the unstable set; both the stable and the unstable
		/// overloads consult it.
		/// </summary>
		protected virtual bool IsUnstableValue(string paramName)
        {
            return _unstableValues.Contains(paramName);
        }

		protected void DumpParameters(REle element, string tagName)
		{
			DumpParameters(element, (parameter) => { return !IsUnstableValue(defaultParameterNameProvider(parameter)); }, defaultParameterNameProvider, tagName);
		}

		protected void DumpUnstableParameters(REle element)
        {
            DumpParameters(element, (parameter) => { return IsUnstableValue(defaultParameterNameProvider(parameter)); }, defaultParameterNameProvider, "");
        }

		private static List<RParameter> GetElementParameters(REle element, ParameterMatchProvider definitionMatch)
	    {
			List<RParameter> elementParameters = new List<RParameter>();
            foreach (RParameter parameter in element.Parameters)
            {
				if (definitionMatch(parameter))
					elementParameters.Add(parameter);
            }
			return elementParameters;
		}

		protected void DumpParameters(REle element, ParameterMatchProvider parameterMatchProvider, ParameterNameProvider parameterNameProvider, string tagName_)
	    {
			string tagName = tagName_ == "" ? "Parameters" : tagName_;
			_writer.WriteStartElement(tagName);
			try
			{
				DumpParametersList(parameterNameProvider, GetElementParameters(element, (parameter) => { return parameterMatchProvider(parameter); }));
			}
			finally
			{
				_writer.WriteEndElement();
			}
	    }

        private void DumpParametersList(ParameterNameProvider parameterNameProvider, List<RParameter> parameters)
        {
            List<KeyValuePair<string, RParameter>> parametersList = new List<KeyValuePair<string, RParameter>>();

            foreach (RParameter parameter in parameters)
                parametersList.Add(new KeyValuePair<string, RParameter>(parameterNameProvider(parameter), parameter));

            // Sorting by name fixes the output order whatever order element.Parameters yields;
            // String.Compare here uses the current culture.
            parametersList.Sort((a, b) =>
            {
                return String.Compare(a.Key, b.Key);
            });

            foreach (RParameter parameter in parametersList.Select(a => { return a.Value; }))
            {
				string valueString = null;
                // Storage types outside these four cases, and string parameters whose AsString is
                // null, leave valueString null and write nothing.
                switch (parameter.StorageType)
                {
                    case Autodesk.Revit.DB.StorageType.Double: valueString = parameter.AsDouble().ToString(); break;
                    case Autodesk.Revit.DB.StorageType.ElementId: valueString = parameter.AsElementId().ToString(); break;
                    case Autodesk.Revit.DB.StorageType.Integer: valueString = parameter.AsInteger().ToString(); break;
                    case Autodesk.Revit.DB.StorageType.String: valueString = parameter.AsString(); break;
                }

                // The name is computed again for the tag; parameters sharing a name give repeated
                // elements.
                if (valueString != null)
					_writer.WriteElementString(parameterNameProvider(parameter), valueString);
            }
        }

		protected int GetElementRobotUserNumber(REle element)
        {
            // -1 means a null element or no match. Only internal definitions are checked, and the
            // first one named "RM User Number" wins.
            int elementRobotUserNumber = -1;
            if(element == null)
                return elementRobotUserNumber;

            DB.InternalDefinition definition;
            definition = null;
            foreach(DB.Parameter parameter in element.Parameters)
            {
                definition = parameter.Definition as DB.InternalDefinition;
                if(definition == null)
                    continue;

                // A null name falls back to the built-in enum name, which cannot equal "RM User
                // Number".
                string parameterDescription = definition.Name != null ? definition.Name : definition.BuiltInParameter.ToString();
                
                if(parameterDescription == "RM User Number")
                {
                    elementRobotUserNumber = parameter.AsInteger();
                    break;
                }
            }
            return elementRobotUserNumber;
        }

		protected void DumpLocation(string prefix, RLocation location)
		{
			// A point location writes "<prefix>.Point", a curve location writes
			// "<prefix>.Curve..." entries, and any other Location writes nothing.
			if(location is RLocationPoint)
			{
				var locationPoint = location as RLocationPoint;
				DumpPoint(prefix + ".Point", locationPoint.Point);
			}
			else if(location is RLocationCurve)
			{
				var locationCurve = location as RLocationCurve;
				DumpCurve(prefix + ".Curve", locationCurve.Curve);
			}
		}

		protected void DumpCurve(string prefix, RCurve curve)
		{
			// Only the point at index 0 and the length are written, the point under the tag suffix
			// ".get_EndPoint".
			_writer.WriteElementString(prefix + ".get_EndPoint", curve.GetEndPoint(0).ToString());
			_writer.WriteElementString(prefix + ".Length", curve.Length.ToString());
		}

		protected void DumpPoint(string prefix, RPoint pt)
		{
			_writer.WriteElementString(prefix, pt.ToString());
		}

		protected void DumpColor(string prefix, RColor color)
		{
			// E.g. pure red is written as "(255, 0, 0)".
			_writer.WriteElementString(prefix, "(" + color.Red.ToString() + ", " + color.Green.ToString() + ", " + color.Blue.ToString() + ")");
		}

		/// <summary>
		/// Writes the common header used by DumpTemplate and the connection and family-instance
		/// dumpers: name, level name when the level id resolves, location, analytical geometry and
		/// reinforcement strings.
		/// </summary>
		protected void DumpElementData(REle element)
		{
			_writer.WriteElementString("Name", element.Name);
			if(element.LevelId != null)
			{
				// element does not have to be 'level-hosted'
				REle level = _revitDocument.GetElement(element.LevelId);
				if(level != null)
					_writer.WriteElementString("Level.Name", level.Name);
			}

			if(element.Location != null)
				DumpLocation("Location", element.Location);

			if(element.GetAnalyticalModel() != null)
				DumpAnalyticalModel(element.GetAnalyticalModel());
			
			DumpReinforcementInfo(element);
		}

		private void DumpReinforcementInfo(REle element)
		{
			// A string parameter counts as reinforcement data when its value contains one of these
			// names anywhere.
			List<string> reinfNames = new List<string>()
			{
				"DReinfColumn",
				"DReinfBeam",
				"DReinfFootingSpread"
			};

			List<RParameter> reinfData = GetElementParameters(element, (parameter) => {
				if( parameter.StorageType == DB.StorageType.String)
					foreach(var reinfName in reinfNames)
						if(parameter.AsString() != null && parameter.AsString().IndexOf(reinfName) >= 0)
							return true;
				return false;
			});
			
			if(reinfData.Count > 0)
			{
				_writer.WriteStartElement("Reinforcement");
				// Each value is tagged with the first listed name it contains, so a value holding
				// both "DReinfColumn" and "DReinfBeam" goes under DReinfColumn; values are ordered
				// by that tag.
				DumpParametersList(new ParameterNameProvider((parameter) => {
						if(parameter.StorageType == DB.StorageType.String)
							foreach(var reinfName in reinfNames)
								if(parameter.AsString() != null && parameter.AsString().IndexOf(reinfName) >= 0)
									return reinfName;
						return "error!";
					}), reinfData);
				_writer.WriteEndElement();
			}
		}

		protected void DumpAnalyticalModel(RAnalyticalModel analyticalModel)
		{
			_writer.WriteStartElement("AnalyticalModel");
			// A model can write a point, a curve, both or neither; the AnalyticalModel element is
			// written in every case.
			if(analyticalModel.IsSinglePoint())
				DumpPoint("Point", analyticalModel.GetPoint());
			if(analyticalModel.IsSingleCurve())
				DumpCurve("Curve", analyticalModel.GetCurve());
			_writer.WriteEndElement();
		}

		protected string GetElementIdSuffix(REle element)
		{
            int robotUserNumber = GetElementRobotUserNumber(element);

			string elementIdSuffix = "";
			// E.g. id 1234 with RM User Number 5 gives "1234_RevitId_5_RobotUserNumber", or
			// "_5_RobotUserNumber" when RunMoment is "AfterUpdate"; with no positive number, the
			// name "Beam 1" gives "1234_RevitId_Beam_1".
			if(_dumpQuery == null || _dumpQuery.RunMoment == null || _dumpQuery.RunMoment != "AfterUpdate")
                elementIdSuffix += element.Id.IntegerValue + "_RevitId";  // when running AfterUpdate, Id has no meaning at all

            elementIdSuffix += "_";
            if (robotUserNumber > 0)  elementIdSuffix += robotUserNumber + "_RobotUserNumber";  else if (element.Name != null)  elementIdSuffix += EscapeToTagName(element.Name);
			return elementIdSuffix;
		}

		protected string EscapeToTagName(string txt)
		{
			string result = "";
			// Only ASCII letters and digits are kept, and every other character becomes '_', so
			// "Wall-2 (A)" gives "Wall_2__A_" and names differing only in such characters collide.
			for(int i = 0; i < txt.Length; ++i)
                if ((txt[i] < 'a' || txt[i] > 'z') && (txt[i] < 'A' || txt[i] > 'Z') && (txt[i] < '0' || txt[i] > '9'))
					result += "_";
				else
					result += txt[i];
			return result;
		}

		/// <summary>
		/// Writes one typeName_suffix element for each element that passes the filter. In unstable
		/// mode only the unstable parameters go inside; otherwise the common data, the subclass's
		/// extra data and the stable parameters go in, in that order.
		/// </summary>
		protected void DumpTemplate(ElementsFilter elementsFilter, string typeName, DumperFunction dumpFunction, ElementIdFunction elementIdFunction)
		{
			foreach(REle element in GetElements())
				if(elementsFilter(element))
				{
					_writer.WriteStartElement(typeName + "_" + elementIdFunction(element));
					try
					{
						if(_dumpQuery.UnstableValues)
						{
							DumpUnstableParameters(element);
						}
						else
						{
							DumpElementData(element);
							dumpFunction(element);
							DumpParameters(element, "");
						}
                    }
					finally
					{
						// Closing in finally ends this element even when writing its content
						// throws.
						_writer.WriteEndElement();
					}
				}
		}
	}
}
