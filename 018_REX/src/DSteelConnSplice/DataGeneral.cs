/*
 * Holds the splice's general settings and writes them to, or reads them from, a binary stream in
 * one fixed order: the kind, seven flags, two distances and six joint types. Data.OnSave writes
 * this block after the two bars and before the plates, so Save and Load must agree on its length
 * and order. The extension reads the symmetry and the joint types to decide which pages to show.
 */
using System.IO;

namespace REX.DSteelConnSplice
{
	public partial class Data
	{
		/// <summary>
		/// The splice's general settings: its kind, symmetry, the bars' gap and offset, the
		/// "the same ..." options, and how each plate set is joined to each bar (primary: right or
		/// lower bar; secondary: left or upper bar).
		/// </summary>
		public class GeneralParams
		{
			/// <summary>
			/// Stored as its integer value, so reordering or renumbering the members changes what
			/// saved data means.
			/// </summary>
			public enum SubType { beam2beam = 0, column2column = 1 }

			public enum JointType { Bolted = 0, Welded = 1 }

			public SubType subType;
			/// <summary>
			/// ActualizeParameters keeps this flag and subType from the receiving data while taking
			/// the other settings over from the source.
			/// </summary>
			public bool isFromStructure;
			/// <summary>
			/// When true, SetVisibleLayouts hides the lower flange plate and bolt pages (L5 and
			/// L8), and UpdateLayoutsListTexts gives L4 and L7 names that cover both flanges.
			/// </summary>
			public bool symmetrical;
			public bool alignUpperBarsEdge;
			public bool theSameMaterialForAllComponents;
			public bool theSameSettingsForAllBolts;
			public bool theSameThicknessForWebWelds;
			public bool theSameThicknessForFlangeWelds;
			public double distanceBetweenBarsEdge;
			public double distanceFromBarAxis;
			public JointType primaryWebJointType;
			public JointType secondaryWebJointType;
			public JointType primaryUpperFlangeJointType;
			public JointType secondaryUpperFlangeJointType;
			public JointType primaryLowerFlangeJointType;
			public JointType secondaryLowerFlangeJointType;

			internal void Save(BinaryWriter w)
			{
				w.Write((int)subType);
				w.Write(isFromStructure);
				w.Write(symmetrical);
				w.Write(alignUpperBarsEdge);
				w.Write(theSameMaterialForAllComponents);
				w.Write(theSameSettingsForAllBolts);
				w.Write(theSameThicknessForWebWelds);
				w.Write(theSameThicknessForFlangeWelds);
				w.Write(distanceBetweenBarsEdge);
				w.Write(distanceFromBarAxis);
				w.Write((int)primaryWebJointType);
				w.Write((int)secondaryWebJointType);
				w.Write((int)primaryUpperFlangeJointType);
				w.Write((int)secondaryUpperFlangeJointType);
				w.Write((int)primaryLowerFlangeJointType);
				w.Write((int)secondaryLowerFlangeJointType);
			}

			internal void Load(BinaryReader r)
			{
				subType = (SubType)r.ReadInt32();
				isFromStructure = r.ReadBoolean();
				symmetrical = r.ReadBoolean();
				alignUpperBarsEdge = r.ReadBoolean();
				theSameMaterialForAllComponents = r.ReadBoolean();
				theSameSettingsForAllBolts = r.ReadBoolean();
				theSameThicknessForWebWelds = r.ReadBoolean();
				theSameThicknessForFlangeWelds = r.ReadBoolean();
				distanceBetweenBarsEdge = r.ReadDouble();
				distanceFromBarAxis = r.ReadDouble();
				primaryWebJointType = (JointType)r.ReadInt32();
				secondaryWebJointType = (JointType)r.ReadInt32();
				primaryUpperFlangeJointType = (JointType)r.ReadInt32();
				secondaryUpperFlangeJointType = (JointType)r.ReadInt32();
				primaryLowerFlangeJointType = (JointType)r.ReadInt32();
				secondaryLowerFlangeJointType = (JointType)r.ReadInt32();
			}
		}
	}
}
