using REX.API.Steel;
using REX.Common;
using REX.Common.Robot.Tools;
using REX.Common.Steel.Connections;

namespace REX.DSteelConnTubeTruss
{
	/// <summary>
	/// The tube-truss joint's data: the joint type and code, the chord (flange), the post and the
	/// diagonals with their angles and gaps, the brackets, transverse plates and chord web
	/// stiffeners with their welds. Lengths are in base units (metres), angles in radians.
	/// </summary>
	public class Data : REXConnectionData<Data>
	{
		#region Enums

		public enum TubeType
		{
			tube_K,
			tube_N,
			tube_KT,
			tube_X,
			tube_Y,
			tube_T
		}

		public enum ChordProfType
		{
			chord_Prof_O,
			chord_Prof_R,
			chord_Prof_I
		}

		/// <summary>
		/// The codes a tube-truss joint is designed to.
		/// </summary>
		public enum JointCodeNumber
		{
			NONE = 0,
			PN03200,
			EURO2004,
			EURO2004_ESP,
			EURO2004_FRA,
			EURO2004_SWE,
			EURO2004_POL
		}

		#endregion

		#region Parameter classes

		public class GlobalParams
		{
			public TubeType tubeType = TubeType.tube_K;
			public JointCodeNumber code = JointCodeNumber.NONE;
			public string[] availableMaterials = new string[0];
		}

		public class Plate
		{
			public double height;
			public double length;
			public double thick;
			public string materialName = "";
			public bool exist;

			public void Copy(Plate par)
			{
				height = par.height;
				length = par.length;
				thick = par.thick;
				materialName = par.materialName;
				exist = par.exist;
			}
		}

		public class BracketsParams
		{
			/// <summary>The horizontal bracket: a plate on the chord face the diagonals stand on.</summary>
			public Plate bracketH = new Plate();
			/// <summary>The vertical bracket: a plate on the chord's side.</summary>
			public Plate bracketV = new Plate();
			/// <summary>The brackets' weld throat.</summary>
			public double ab;
		}

		/// <summary>
		/// A chord or post member: its section.
		/// </summary>
		public class Member
		{
			public SectionParams section = new SectionParams();
			public int barNumber;
		}

		public class BarParams
		{
			public SectionParams section = new SectionParams();
		}

		/// <summary>
		/// A diagonal: its bar, its angle to the chord and its gap g, measured along the chord face
		/// from the joint's vertical axis to the diagonal's edge.
		/// </summary>
		public class Diagonal
		{
			public BarParams bar = new BarParams();
			public int barNumber;
			public double alpha;
			public double g;
		}

		#endregion

		public GlobalParams global = new GlobalParams();
		public string CodeName = "";

		public Member flange = new Member();
		public Member post = new Member();
		public Diagonal diagLeft = new Diagonal();
		public Diagonal diagRight = new Diagonal();
		public Diagonal diagLeftLower = new Diagonal();

		/// <summary>The eccentricity of the members' axes' point from the chord axis.</summary>
		public double e0;

		public BracketsParams brackets = new BracketsParams();
		/// <summary>The transverse plate on the right (K, N, KT).</summary>
		public Plate transversePlate = new Plate();
		/// <summary>The transverse plate between the left diagonal and the post (KT).</summary>
		public Plate tranPlateDiagLeftPost = new Plate();

		public double thStiffs;
		public double thWeldsStiffs;
		public double thWeldsTranPlate;
		public double thWeldsTranPlateLeft;

		public bool isStiffWebChordDiagLeft;
		public bool isStiffWebChordDiagRight;
		public bool isStiffWebChordPost;

		public Data(REXExtension Ext)
			: base(Ext)
		{
		}

		/// <summary>
		/// The chord's profile family from its section's shape code: round (36, 93), I-shape, else
		/// rectangular.
		/// </summary>
		public ChordProfType ChordType
		{
			get
			{
				int shape = flange.section.shapeType;
				if (shape == 36 || shape == 93)
					return ChordProfType.chord_Prof_O;
				if (shape >= 200 && shape <= 225)
					return ChordProfType.chord_Prof_I;
				return ChordProfType.chord_Prof_R;
			}
		}

		protected override void OnSetDefaults(Autodesk.REX.Framework.REXUnitsSystemType UnitsSystem)
		{
			brackets.ab = 0.004;
			brackets.bracketH.length = brackets.bracketV.length = 0.3;
			brackets.bracketH.height = brackets.bracketV.height = 0.2;
			brackets.bracketH.thick = brackets.bracketV.thick = 0.01;
			transversePlate.length = tranPlateDiagLeftPost.length = 0.1;
			transversePlate.height = tranPlateDiagLeftPost.height = 0.1;
			transversePlate.thick = tranPlateDiagLeftPost.thick = 0.01;
			thStiffs = 0.01;
			thWeldsStiffs = 0.007;
			thWeldsTranPlate = thWeldsTranPlateLeft = 0.005;
		}

		/// <summary>
		/// Another joint's data fits this one when the members have the same sections.
		/// </summary>
		public override bool IfGeometryFit(Data Data)
		{
			return Data != null && Data.global.tubeType == global.tubeType
				&& Data.flange.section.name == flange.section.name
				&& Data.diagLeft.bar.section.name == diagLeft.bar.section.name
				&& Data.diagRight.bar.section.name == diagRight.bar.section.name;
		}

		/// <summary>
		/// Takes over the other data's parts (brackets, plates, stiffeners, welds).
		/// </summary>
		public override void ActualizeParameters(Data Data)
		{
			brackets.bracketH.Copy(Data.brackets.bracketH);
			brackets.bracketV.Copy(Data.brackets.bracketV);
			brackets.ab = Data.brackets.ab;
			transversePlate.Copy(Data.transversePlate);
			tranPlateDiagLeftPost.Copy(Data.tranPlateDiagLeftPost);
			thStiffs = Data.thStiffs;
			thWeldsStiffs = Data.thWeldsStiffs;
			thWeldsTranPlate = Data.thWeldsTranPlate;
			thWeldsTranPlateLeft = Data.thWeldsTranPlateLeft;
			isStiffWebChordDiagLeft = Data.isStiffWebChordDiagLeft;
			isStiffWebChordDiagRight = Data.isStiffWebChordDiagRight;
			isStiffWebChordPost = Data.isStiffWebChordPost;
		}

		public override void ConvertContent2Context(IContentConverter ContentConverter)
		{
		}

		public override void ConvertContent2General(IContentConverter ContentConverter)
		{
		}
	}
}
