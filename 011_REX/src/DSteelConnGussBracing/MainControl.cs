using System.Drawing;
using System.Windows.Forms;
using REX.Common;
using GussResources = REX.DSteelConnGussBracing.Properties.Resources;

namespace REX.DSteelConnGussBracing
{
	/// <summary>
	/// The gusset bracing's main control. It keeps the images of the page list, one image a page in
	/// the order of the layout indexes the extension gives its pages.
	/// </summary>
	internal class MainControl : REXExtensionControl
	{
		private readonly ImageList m_ImageList = new ImageList();

		public MainControl(REXExtension Ext)
			: base(Ext)
		{
			m_ImageList.ColorDepth = ColorDepth.Depth24Bit;
			m_ImageList.ImageSize = new Size(16, 16);
		}

		public ImageList ImageList
		{
			get { return m_ImageList; }
		}

		/// <summary>
		/// Fills the page images: geometry, bars, connectors.
		/// </summary>
		public void SetImageList()
		{
			m_ImageList.Images.Clear();
			m_ImageList.Images.Add(GussResources.List_Geometry);
			m_ImageList.Images.Add(GussResources.List_Bars);
			m_ImageList.Images.Add(GussResources.List_Connectors);
		}
	}
}
