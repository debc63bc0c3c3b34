using System.Globalization;
using System.Resources;

namespace REX.DSteelConnB2C.Properties
{
	/// <summary>
	/// The beam-to-column joint's images (Resources.resx beside this file), read by name: the joint
	/// types' sketches and their combo pictures (sel_*, selc_*).
	/// </summary>
	internal class Resources
	{
		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;

		internal Resources()
		{
		}

		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
					resourceMan = new ResourceManager("REX.DSteelConnB2C.Properties.Resources", typeof(Resources).Assembly);
				return resourceMan;
			}
		}

		internal static CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}
	}
}
