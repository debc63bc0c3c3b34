namespace REX.API.Reinforcement.FootingSpread
{
	/// <summary>
	/// The footing's outline and its column, as the public API hands them over (lengths in metres, angle in radians).
	/// </summary>
	public class Geometry
	{
		public SectionType Type { get; set; }
		public ColumnType ColumnType { get; set; }
		public double Width { get; set; }
		public double WidthColumnSection { get; set; }
		public double WidthTopFace { get; set; }
		public double Thickness { get; set; }
		public double ThicknessAdditional { get; set; }
		public double Length { get; set; }
		public double HeightColumnSection { get; set; }
		public double LengthTopFace { get; set; }
		public double AngleColumn { get; set; }
		public double Xc { get; set; }
		public double Xt { get; set; }
		public double Yc { get; set; }
		public double Yt { get; set; }
	}
}
