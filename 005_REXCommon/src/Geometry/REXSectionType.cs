namespace REX.Common.Geometry
{
	/// <summary>
	/// Shape of a member's cross-section as read from the host; plain numbers, because section
	/// parameters keep the shape as an int.
	/// </summary>
	public static class REXSectionType
	{
		public const int scNOSHAPE = 0;
		public const int scI = 1;
		/// <summary>An I section with equal flanges (scI; the flanges are compared by the caller).</summary>
		public const int I_symm = scI;
		public const int scU = 2;
		public const int scL = 3;
		public const int scTUB_box = 4;
		public const int scTUB_round = 5;
		public const int scROUND = 6;
		public const int scRECT = 7;
		public const int scCUSTOM = 8;
		public const int REXSectionTypeUNKNOWN = scNOSHAPE;
		public const int REXSectionTypeRectangular = scRECT;
		public const int REXSectionTypeCircular = scROUND;
		// Shapes of a concrete element's cut (ParamSection.type): none found, a rectangle, a
		// circle, a trapezoid (sloped sides), a stepped (T) outline, any other outline.
		public const int NULL = scNOSHAPE;
		public const int RECTANGLE = scRECT;
		public const int CIRCLE = scROUND;
		public const int TRAPEZOID = 9;
		public const int SHAPE = 10;
		public const int CUSTOM = scCUSTOM;
		// Kinds of a member's section by its material (REXElement.sectionLong/sectionWidth, and a
		// support's sectionBase as the footing's manager reads it).
		public const int CONCRETE = 11;
		public const int STEEL = 12;
	}
}
