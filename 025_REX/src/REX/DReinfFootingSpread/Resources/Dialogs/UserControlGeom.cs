using REX.Common;
using REX.Common.Engine.Controls;

namespace REX.DReinfFootingSpread.Resources.Dialogs
{
	/// <summary>
	/// Page L1, the geometry (Data.GeomData): the footing's and the column's shapes and dimensions,
	/// as read from the host; the dimensions can be edited.
	/// </summary>
	public partial class UserControlGeom : REXExtensionControl
	{
		public UserControlGeom(REXExtension Ext)
			: base(Ext)
		{
			InitializeComponent();
		}

		private DataGeometry Geom
		{
			get { return ((Extension)ThisExtension).Data.GeomData; }
		}

		public void SetLayout()
		{
			REXTools.UpdateUnitName(ThisExtension, this);
		}

		public void SetDialog()
		{
			DataGeometry g = Geom;
			valTypeFooting.Text = g.typeFooting.ToString();
			valTypeColumn.Text = g.typeColumn.ToString();
			edtBBottom.SetValue(g.B_Bottom);
			edtLBottom.SetValue(g.L_Bottom);
			edtH.SetValue(g.H);
			edtXt.SetValue(g.Xt);
			edtYt.SetValue(g.Yt);
			edtBColumn.SetValue(g.B_Column);
			edtLColumn.SetValue(g.L_Column);
			edtRad.SetValue(g.Rad);
			bool round = g.typeColumn == TypeColumn.CIRCLE;
			edtRad.Enabled = round;
			edtBColumn.Enabled = edtLColumn.Enabled = !round;
		}

		public void SetData()
		{
			DataGeometry g = Geom;
			g.B_Bottom = edtBBottom.GetValue();
			g.L_Bottom = edtLBottom.GetValue();
			g.H = edtH.GetValue();
			g.Xt = edtXt.GetValue();
			g.Yt = edtYt.GetValue();
			g.B_Column = edtBColumn.GetValue();
			g.L_Column = edtLColumn.GetValue();
			g.Rad = edtRad.GetValue();
		}

		/// <summary>
		/// The footing has a shape and positive dimensions, and its column fits on it.
		/// </summary>
		public bool IsDialogDataValid()
		{
			DataGeometry g = Geom;
			if (g.typeFooting == TypeFooting.NULL || g.B_Bottom <= 0.0 || g.L_Bottom <= 0.0 || g.H <= 0.0)
				return false;
			if (g.typeColumn == TypeColumn.CIRCLE)
				return g.Rad > 0.0 && 2.0 * g.Rad < g.B_Bottom && 2.0 * g.Rad < g.L_Bottom;
			return g.B_Column < g.B_Bottom && g.L_Column < g.L_Bottom;
		}
	}
}
