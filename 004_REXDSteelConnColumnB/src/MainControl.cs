using System.Drawing;
using System.Windows.Forms;
using REX.Common;
using ColumnBResources = REX.DSteelConnColumnB.Properties.Resources;

namespace REX.DSteelConnColumnB
{
	/// <summary>
	/// The column base's main control. It keeps the images of the page list, one image a page in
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

		/// <summary>
		/// The page images: image i belongs to the page at layout index i.
		/// </summary>
		public ImageList ImageList
		{
			get { return m_ImageList; }
		}

		/// <summary>
		/// Fills the page images: column, plates, stiffeners, angles, anchorage, wedge, bearing,
		/// welds, foot, code parameters.
		/// </summary>
		public void SetImageList()
		{
			m_ImageList.Images.Clear();
			m_ImageList.Images.Add(ColumnBResources.List_Column);
			m_ImageList.Images.Add(ColumnBResources.List_Plate);
			m_ImageList.Images.Add(ColumnBResources.List_Stiffs);
			m_ImageList.Images.Add(ColumnBResources.List_Angles);
			m_ImageList.Images.Add(ColumnBResources.List_Anchorage);
			m_ImageList.Images.Add(ColumnBResources.List_Wedge);
			m_ImageList.Images.Add(ColumnBResources.List_Bearing);
			m_ImageList.Images.Add(ColumnBResources.List_Welds);
			m_ImageList.Images.Add(ColumnBResources.List_Foot);
			m_ImageList.Images.Add(ColumnBResources.List_CodeParams);
		}
	}
}
