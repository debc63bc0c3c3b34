using System.Drawing;
using System.Windows.Forms;
using REX.Common;
using B2CEPResources = REX.DSteelConnB2CEP.Properties.Resources;

namespace REX.DSteelConnB2CEP
{
	/// <summary>
	/// The joint's main control. It keeps the images of the page list, one image a page in the order
	/// of the layout indexes the extension gives its pages.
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
		/// Fills the page images: geometry, brackets, bolts, end plate, stiffeners, welds, code
		/// parameters.
		/// </summary>
		public void SetImageList()
		{
			m_ImageList.Images.Clear();
			m_ImageList.Images.Add(B2CEPResources.List_Geometry);
			m_ImageList.Images.Add(B2CEPResources.List_Brackets);
			m_ImageList.Images.Add(B2CEPResources.List_Bolts);
			m_ImageList.Images.Add(B2CEPResources.List_Plate);
			m_ImageList.Images.Add(B2CEPResources.List_Stiffeners);
			m_ImageList.Images.Add(B2CEPResources.List_Welds);
			m_ImageList.Images.Add(B2CEPResources.List_CodeParams);
		}
	}
}
