// Stand-in for the extension framework's loader of a module kept in its own file
// (Autodesk.REX.Framework.REXApplicationInstance): loads the assembly, creates the module's start
// object by its class name and hands it out as Extension (Create in a context, then Show).
using System;
using System.IO;
using System.Reflection;

namespace Autodesk.REX.Framework
{
	public class REXApplicationInstance
	{
		/// <summary>The loaded module's start object; null until LoadExtension succeeds.</summary>
		public REXApplicationExtension Extension { get; private set; }

		/// <summary>Loads the module's assembly and creates its start object (a class with
		/// Create(ref REXContext) and Show()). False when the file or the class is not there.</summary>
		public bool LoadExtension(string path, string className)
		{
			Extension = null;
			if (string.IsNullOrEmpty(path) || !File.Exists(path))
				return false;
			Type type = Assembly.LoadFrom(path).GetType(className);
			if (type == null)
				return false;
			Extension = new REXApplicationExtension(Activator.CreateInstance(type));
			return true;
		}
	}

	/// <summary>A loaded module's start object, called by its Create and Show.</summary>
	public class REXApplicationExtension
	{
		private readonly object start;

		public REXApplicationExtension(object start)
		{
			this.start = start;
		}

		public bool Create(ref REXContext context)
		{
			object[] arguments = { context };
			object created = start.GetType().GetMethod("Create", new[] { typeof(REXContext).MakeByRefType() }).Invoke(start, arguments);
			context = (REXContext)arguments[0];
			return (bool)created;
		}

		public void Show()
		{
			start.GetType().GetMethod("Show", Type.EmptyTypes).Invoke(start, null);
		}
	}
}
