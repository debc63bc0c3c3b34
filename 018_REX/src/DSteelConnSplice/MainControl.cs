using System.Drawing;
using System.Windows.Forms;
using REX.Common;
using SpliceResources = REX.DSteelConnSplice.Properties.Resources;

namespace REX.DSteelConnSplice
{
	/// <summary>
	/// The splice's main control. It keeps the image of the plate layout the page list shows: the
	/// symmetrical splice (b1) or the one with different sides (b4).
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

		public void SetImageList(bool symmetrical)
		{
			m_ImageList.Images.Clear();
			m_ImageList.Images.Add(symmetrical ? SpliceResources.b1 : SpliceResources.b4);
		}
	}
}
