/*
 * Runs a dump: Dump takes the folder of the dispatcher path, starts a log named after the dump
 * moment there, and processes every "*_query.xml" file in that folder. For each query,
 * ParseXmlQuery builds a DumpQuery from the root element and keeps the root's text. The query runs
 * only when its run moment is empty or matches. CreateDumper picks and initialises a DumperBase
 * subclass, and DumpToXml wraps its output in a TheLog element that starts with a copy of the
 * query. Exceptions are caught per query, and a dumper's exception is written into its result
 * file.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;

using DRevitTestDump.Dumpers;

using DB = Autodesk.Revit.DB;

namespace DRevitTestDump
{
	public class Dumper
	{
		/// <summary>
		/// The query suffix is replaced by the result suffix, which names each query's output file
		/// next to it.
		/// </summary>
		private const string queryXmlSuffix = "_query.xml";
		private const string resultXmlSuffix = "_result.xml";

		private const string queryXmlMask = "*" + queryXmlSuffix;
		public void Dump(DB.Document revitDocument, string dumpMoment, string pathR2RDumpDispatcher)
		{
			try
			{
				string dumpDirectoryPath = Path.GetDirectoryName(pathR2RDumpDispatcher);
				DumperInternalLog.Instance.Init(Path.Combine(dumpDirectoryPath, "log_" + dumpMoment + ".txt"));
				DumperInternalLog.Instance.Log("start dumping at moment: " + dumpMoment);
				DumperInternalLog.Instance.Log("result dir path: " + dumpDirectoryPath);

				// Each query has its own try in DumpForSingleQuery, so a failing query file does
				// not stop the rest.
				foreach(string xmlFilePath in Directory.GetFiles(dumpDirectoryPath, queryXmlMask))
					DumpForSingleQuery(revitDocument, xmlFilePath, dumpMoment);
				
				DumperInternalLog.Instance.Log("end dumping at moment: " + dumpMoment);
			}
			catch(Exception)
			{}
		}

		private void DumpForSingleQuery(DB.Document revitDocument, string xmlQueryPath, string dumpMoment)
		{
			try
			{
				string queryXmlTagString;
				DumpQuery dumpOptions = ParseXmlQuery(xmlQueryPath, out queryXmlTagString);

                // An empty RunMoment runs at every moment; otherwise the text must equal
                // dumpMoment exactly, e.g. runMoment="AfterUpdate" runs only when Dump is called
                // with "AfterUpdate".
                if (dumpOptions.RunMoment == "" || dumpOptions.RunMoment == dumpMoment)
                {
                    // The old result is deleted only here, after parsing succeeded and the moment
                    // matched, so a query that fails to parse or is skipped leaves its previous
                    // result in place.
                    string xmlResultPath = PrepareFileNameForResult(xmlQueryPath);
                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.NewLineChars = "\n";
                    settings.Indent = true;
                    settings.IndentChars = "\t";
                    using (XmlWriter writer = XmlWriter.Create(xmlResultPath, settings))
                    {
                        DumperInternalLog.Instance.Log("dumping to: " + Path.GetFileName(xmlResultPath));
                        DumpToXml(revitDocument, writer, dumpOptions, queryXmlTagString);
                        DumperInternalLog.Instance.Log("... done");
                    }
                }
            }
			catch(Exception)
			{}
		}

		private static DumpQuery ParseXmlQuery(string xmlQueryPath, out string queryXmlTagString)
		{
			DumpQuery dumpQuery = new DumpQuery();
			using(XmlReader reader = XmlReader.Create(xmlQueryPath))
			{
				reader.MoveToContent();
				// Enum.Parse is case-sensitive and throws for a root name not in DumpKind, e.g.
				// <AllBeams>; the exception ends this query in DumpForSingleQuery before any
				// result file is made.
				dumpQuery.Kind = (DumpQuery.DumpKind)Enum.Parse(typeof(DumpQuery.DumpKind), reader.Name);

                string unstableValuesAttribute = reader.GetAttribute("unstableValues");
                // Only the exact text "1" sets the flag; "true" or "yes" leave it false.
                if (unstableValuesAttribute != null)
                    dumpQuery.UnstableValues = (unstableValuesAttribute == "1");

                string runMomentAttribute = reader.GetAttribute("runMoment");
                if (runMomentAttribute != null)
                    dumpQuery.RunMoment = runMomentAttribute;

                string barsNumbersAttribute = reader.GetAttribute("barsNumbers");
                // Numbers may be separated by spaces, commas or semicolons, and empty pieces are
                // dropped, so "1, 2;;5" gives 1, 2, 5; any other token makes int.Parse throw and
                // the query is skipped.
                if (barsNumbersAttribute != null)
                    foreach (string number in barsNumbersAttribute.Split(new char[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                        dumpQuery.BarsNumbers.Add(int.Parse(number));
            }

			using(XmlReader reader = XmlReader.Create(xmlQueryPath))
			{
				reader.MoveToContent();
				// ReadOuterXml returns the root element with its attributes and children as text,
				// which DumpToXml copies into the result.
				queryXmlTagString = reader.ReadOuterXml();
			}

			return dumpQuery;
		}

		private static string PrepareFileNameForResult(string xmlQueryPath)
		{
			// Regex.Escape keeps the suffix's '.' literal, and IgnoreCase turns e.g.
			// "beams_Query.XML" into "beams_result.xml".
			string xmlResultPath = Path.Combine(Path.GetDirectoryName(xmlQueryPath), Regex.Replace(Path.GetFileName(xmlQueryPath), Regex.Escape(queryXmlSuffix), resultXmlSuffix, RegexOptions.IgnoreCase));
			if (File.Exists(xmlResultPath))
				File.Delete(xmlResultPath);
			return xmlResultPath;
		}

		private void DumpToXml(DB.Document revitDocument, XmlWriter writer, DumpQuery dumpOptions, string queryXmlTagString)
		{
			try
			{
				// CreateDumper runs before anything is written; when it returns null for an
				// unhandled kind, dumper.Dump() throws and the catch records that exception in the
				// file.
				DumperBase dumper = CreateDumper(revitDocument, writer, dumpOptions);
				writer.WriteStartDocument();
				writer.WriteStartElement("TheLog");

				writer.WriteStartElement("query");
				// WriteRaw copies the query text unescaped, so the result holds the query as XML
				// rather than as a string.
				writer.WriteRaw(queryXmlTagString);
				writer.WriteEndElement();

				dumper.Dump();
			}
			catch(Exception exception)
			{
				// Whatever the dumper wrote before failing stays in the file, and the exception
				// details follow it.
				writer.WriteStartElement("EXCEPTION_THROWN");
				writer.WriteElementString("Message", exception.Message);
				writer.WriteElementString("Source", exception.Source);
				writer.WriteElementString("Call_stack", exception.StackTrace);
				writer.WriteEndElement();
			}
			finally
			{
				// Runs on success and failure; WriteEndDocument also closes any elements still
				// open, so the file ends complete.
				writer.WriteEndElement();
				writer.WriteEndDocument();
			}
		}

		private DumperBase CreateDumper(DB.Document revitDocument, XmlWriter writer, DumpQuery dumpOptions)
		{
			DumperBase dumper = null;

			// The four structural kinds share DumperFamilyInstances, which differ only in the
			// StructuralType they filter by.
			switch (dumpOptions.Kind)
			{
				case DumpQuery.DumpKind.barCount: dumper = new DumperBarCount(); break;
				case DumpQuery.DumpKind.allElements: dumper = new DumperAllElements(); break;
				case DumpQuery.DumpKind.barReleases: dumper = new DumperBarReleases(); break;
				case DumpQuery.DumpKind.allWalls: dumper = new DumperWalls(); break;
				case DumpQuery.DumpKind.allFloors: dumper = new DumperFloors(); break;
				case DumpQuery.DumpKind.allBeams: dumper = new DumperFamilyInstances(DB.Structure.StructuralType.Beam); break;
				case DumpQuery.DumpKind.allBraces: dumper = new DumperFamilyInstances(DB.Structure.StructuralType.Brace); break;
				case DumpQuery.DumpKind.allColumns: dumper = new DumperFamilyInstances(DB.Structure.StructuralType.Column); break;
				case DumpQuery.DumpKind.allFootings: dumper = new DumperFamilyInstances(DB.Structure.StructuralType.Footing); break;
				case DumpQuery.DumpKind.allLoads: dumper = new DumperLoads(); break;
				case DumpQuery.DumpKind.allLevels: dumper = new DumperLevels(); break;
				case DumpQuery.DumpKind.allConnections: dumper = new DumperConnections(); break;
				case DumpQuery.DumpKind.allFamilies: dumper = new DumperFamilies(); break;
				case DumpQuery.DumpKind.allFamilySymbols: dumper = new DumperFamilySymbols(); break;
				case DumpQuery.DumpKind.allWallTypes: dumper = new DumperWallTypes(); break;
				case DumpQuery.DumpKind.allFloorTypes: dumper = new DumperFloorTypes(); break;
				case DumpQuery.DumpKind.allMaterials: dumper = new DumperMaterials(); break;
				case DumpQuery.DumpKind.allGrids: dumper = new DumperGrids(); break;
				case DumpQuery.DumpKind.allViews: dumper = new DumperViews(); break;
				case DumpQuery.DumpKind.projectInfo: dumper = new DumperProjectInfo(); break;

				default:
                    DumperInternalLog.Instance.Log("failed to create dumper for '" + dumpOptions.Kind.ToString() + "'");
                    break;
			}

			// Init must run before Dump, since every dumper writes through the writer and query
			// stored there.
			if(dumper != null)
				dumper.Init(revitDocument, writer, dumpOptions);
			return dumper;
		}
	}


	/// <summary>
	/// Singleton: Init sets the file for a run, and each Log call reopens that file to append one
	/// timestamped line.
	/// </summary>
	internal class DumperInternalLog
	{
		static internal DumperInternalLog Instance {get {return instance;}}

		private string _path = "";

		private DumperInternalLog()
        {}

		public void Init(string path)
		{
			try
			{
				_path = path;
				// File.Create empties an existing log of the same moment; if it fails, _path is
				// already set, so later Log calls still try that path.
				File.Create(path).Close();
			}
			catch(Exception)
			{}
		}

		public void Log(string text)
		{
			try
			{
				// Before Init, _path is empty and the StreamWriter constructor throws, which the
				// catch swallows, so nothing is logged.
				using(StreamWriter streamWriter = new StreamWriter(_path, true))
				{
					string lineToWrite = DateTime.Now.ToString() + ": " + text;
					streamWriter.WriteLine(lineToWrite);
				}
			}
			catch(Exception)
			{}
		}

		private static DumperInternalLog instance = new DumperInternalLog();
	}
}
