/*
 * Serves bitmaps from this assembly's embedded resources. A single ResourceManager is created on
 * first use and then reused by every lookup. Each static Bitmap property fetches the entry whose
 * key matches its own name, using the shared Culture, and casts the result. The properties hold no
 * state beyond that manager and the Culture setting, so any of them can be called at any time and
 * in any order.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace REX.DSteelConnTubeTruss.Properties
{
	/// <summary>
	/// The tube-truss joint's images (Resources.resx): the layers of the brackets page's sketch.
	/// </summary>
	internal class Resources
	{
		/// <summary>
		/// Null until the ResourceManager getter is first read; after that it holds the one manager
		/// that every Bitmap property goes through.
		/// </summary>
		private static ResourceManager resourceMan;

		/// <summary>
		/// The base name must equal the namespace-qualified name of the embedded resources built
		/// from Resources.resx, or every lookup fails. Using typeof(Resources).Assembly ties the
		/// lookups to this assembly's main resources and to any satellite assemblies it has.
		/// </summary>
		internal static ResourceManager ResourceManager
		{
			get
			{
				// The manager is built only on the first read. Later reads skip this branch and
				// return the same instance, so the resource set it loads is kept for all
				// properties.
				if (resourceMan == null)
					resourceMan = new ResourceManager("REX.DSteelConnTubeTruss.Properties.Resources", typeof(Resources).Assembly);
				return resourceMan;
			}
		}

		/// <summary>
		/// Stays null unless a caller sets it, and a null culture makes ResourceManager use the
		/// current UI culture. Once set, every later Bitmap read looks in that culture first and
		/// falls back through its parents to the neutral resources. Reads made before the change
		/// are not affected.
		/// </summary>
		internal static CultureInfo Culture { get; set; }

		/// <summary>
		/// GetObject returns null when no entry has this key, and casting null to Bitmap gives
		/// null, so a missing image reaches the caller as null rather than as an exception. An
		/// entry of another type would throw InvalidCastException at the cast. Keys are matched
		/// case-sensitively because IgnoreCase is left false.
		/// </summary>
		internal static Bitmap BMP_Axis_Chord { get { return (Bitmap)ResourceManager.GetObject("BMP_Axis_Chord", Culture); } }
		/// <summary>
		/// The key string is written out separately from the property name. If a resource entry is
		/// renamed, the string here must be changed to match, or the property quietly returns null.
		/// </summary>
		internal static Bitmap BMP_Axis_DiagLeft { get { return (Bitmap)ResourceManager.GetObject("BMP_Axis_DiagLeft", Culture); } }
		internal static Bitmap BMP_Axis_DiagLeft_Move { get { return (Bitmap)ResourceManager.GetObject("BMP_Axis_DiagLeft_Move", Culture); } }
		/// <summary>
		/// The left-diagonal Axis keys combine Move or no Move with TypeKT or TypeK, each With or
		/// Without Trans_Plate, plus plain, Move and TypeX forms, giving 12 entries from here
		/// through BMP_Axis_DiagLeft_TypeX.
		/// </summary>
		internal static Bitmap BMP_Axis_DiagLeft_Move_TypeKT_With_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Axis_DiagLeft_Move_TypeKT_With_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Axis_DiagLeft_Move_TypeKT_Without_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Axis_DiagLeft_Move_TypeKT_Without_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Axis_DiagLeft_Move_TypeK_With_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Axis_DiagLeft_Move_TypeK_With_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Axis_DiagLeft_Move_TypeK_Without_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Axis_DiagLeft_Move_TypeK_Without_Trans_Plate", Culture); } }
		/// <summary>
		/// TypeX keys carry no With or Without Trans_Plate suffix, so a single property covers each
		/// TypeX case, with and without Move.
		/// </summary>
		internal static Bitmap BMP_Axis_DiagLeft_Move_TypeX { get { return (Bitmap)ResourceManager.GetObject("BMP_Axis_DiagLeft_Move_TypeX", Culture); } }
		internal static Bitmap BMP_Axis_DiagLeft_TypeKT_With_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Axis_DiagLeft_TypeKT_With_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Axis_DiagLeft_TypeKT_Without_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Axis_DiagLeft_TypeKT_Without_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Axis_DiagLeft_TypeK_With_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Axis_DiagLeft_TypeK_With_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Axis_DiagLeft_TypeK_Without_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Axis_DiagLeft_TypeK_Without_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Axis_DiagLeft_TypeX { get { return (Bitmap)ResourceManager.GetObject("BMP_Axis_DiagLeft_TypeX", Culture); } }
		/// <summary>
		/// The right-diagonal Axis keys follow the same 12-entry pattern as the left ones, but use
		/// TypeK and TypeN where the left side uses TypeKT and TypeK.
		/// </summary>
		internal static Bitmap BMP_Axis_DiagRight { get { return (Bitmap)ResourceManager.GetObject("BMP_Axis_DiagRight", Culture); } }
		internal static Bitmap BMP_Axis_DiagRight_Move { get { return (Bitmap)ResourceManager.GetObject("BMP_Axis_DiagRight_Move", Culture); } }
		internal static Bitmap BMP_Axis_DiagRight_Move_TypeK_With_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Axis_DiagRight_Move_TypeK_With_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Axis_DiagRight_Move_TypeK_Without_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Axis_DiagRight_Move_TypeK_Without_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Axis_DiagRight_Move_TypeN_With_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Axis_DiagRight_Move_TypeN_With_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Axis_DiagRight_Move_TypeN_Without_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Axis_DiagRight_Move_TypeN_Without_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Axis_DiagRight_Move_TypeX { get { return (Bitmap)ResourceManager.GetObject("BMP_Axis_DiagRight_Move_TypeX", Culture); } }
		internal static Bitmap BMP_Axis_DiagRight_TypeK_With_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Axis_DiagRight_TypeK_With_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Axis_DiagRight_TypeK_Without_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Axis_DiagRight_TypeK_Without_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Axis_DiagRight_TypeN_With_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Axis_DiagRight_TypeN_With_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Axis_DiagRight_TypeN_Without_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Axis_DiagRight_TypeN_Without_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Axis_DiagRight_TypeX { get { return (Bitmap)ResourceManager.GetObject("BMP_Axis_DiagRight_TypeX", Culture); } }
		/// <summary>
		/// BMP_Axis_Post has a counterpart in BMP_Brackets_StiffWeb_Post further down, in the same
		/// way that each Axis diagonal key has a StiffWeb key with the same suffix.
		/// </summary>
		internal static Bitmap BMP_Axis_Post { get { return (Bitmap)ResourceManager.GetObject("BMP_Axis_Post", Culture); } }
		/// <summary>
		/// The chord has a separate TypeX key next to the plain BMP_Axis_Chord, so the two cases
		/// are read through two different properties.
		/// </summary>
		internal static Bitmap BMP_Axis_TypeX_Chord { get { return (Bitmap)ResourceManager.GetObject("BMP_Axis_TypeX_Chord", Culture); } }
		/// <summary>
		/// The chord bracket keys come in Prof_I and Prof_R pairs. Only BracketV also has TypeX
		/// variants, again as a Prof_I and Prof_R pair.
		/// </summary>
		internal static Bitmap BMP_Brackets_BracketH_Chord_Prof_I { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_BracketH_Chord_Prof_I", Culture); } }
		internal static Bitmap BMP_Brackets_BracketH_Chord_Prof_R { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_BracketH_Chord_Prof_R", Culture); } }
		internal static Bitmap BMP_Brackets_BracketV_Chord_Prof_I { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_BracketV_Chord_Prof_I", Culture); } }
		internal static Bitmap BMP_Brackets_BracketV_Chord_Prof_R { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_BracketV_Chord_Prof_R", Culture); } }
		internal static Bitmap BMP_Brackets_BracketV_TypeX_Chord_Prof_I { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_BracketV_TypeX_Chord_Prof_I", Culture); } }
		internal static Bitmap BMP_Brackets_BracketV_TypeX_Chord_Prof_R { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_BracketV_TypeX_Chord_Prof_R", Culture); } }
		/// <summary>
		/// In this Brackets group, DiagLeftLower and DiagRightUpper appear only in Move form, each
		/// as a Prof_O and Prof_R pair.
		/// </summary>
		internal static Bitmap BMP_Brackets_DiagLeftLower_Prof_O_Move { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_DiagLeftLower_Prof_O_Move", Culture); } }
		internal static Bitmap BMP_Brackets_DiagLeftLower_Prof_R_Move { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_DiagLeftLower_Prof_R_Move", Culture); } }
		internal static Bitmap BMP_Brackets_DiagRightUpper_Prof_O_Move { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_DiagRightUpper_Prof_O_Move", Culture); } }
		internal static Bitmap BMP_Brackets_DiagRightUpper_Prof_R_Move { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_DiagRightUpper_Prof_R_Move", Culture); } }
		/// <summary>
		/// The StiffWeb left-diagonal keys, from here through BMP_Brackets_StiffWeb_DiagLeft_TypeX,
		/// repeat the 12 suffix combinations of the Axis left-diagonal keys one for one.
		/// </summary>
		internal static Bitmap BMP_Brackets_StiffWeb_DiagLeft { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_StiffWeb_DiagLeft", Culture); } }
		internal static Bitmap BMP_Brackets_StiffWeb_DiagLeft_Move { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_StiffWeb_DiagLeft_Move", Culture); } }
		internal static Bitmap BMP_Brackets_StiffWeb_DiagLeft_Move_TypeKT_With_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_StiffWeb_DiagLeft_Move_TypeKT_With_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Brackets_StiffWeb_DiagLeft_Move_TypeKT_Without_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_StiffWeb_DiagLeft_Move_TypeKT_Without_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Brackets_StiffWeb_DiagLeft_Move_TypeK_With_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_StiffWeb_DiagLeft_Move_TypeK_With_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Brackets_StiffWeb_DiagLeft_Move_TypeK_Without_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_StiffWeb_DiagLeft_Move_TypeK_Without_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Brackets_StiffWeb_DiagLeft_Move_TypeX { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_StiffWeb_DiagLeft_Move_TypeX", Culture); } }
		internal static Bitmap BMP_Brackets_StiffWeb_DiagLeft_TypeKT_With_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_StiffWeb_DiagLeft_TypeKT_With_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Brackets_StiffWeb_DiagLeft_TypeKT_Without_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_StiffWeb_DiagLeft_TypeKT_Without_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Brackets_StiffWeb_DiagLeft_TypeK_With_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_StiffWeb_DiagLeft_TypeK_With_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Brackets_StiffWeb_DiagLeft_TypeK_Without_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_StiffWeb_DiagLeft_TypeK_Without_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Brackets_StiffWeb_DiagLeft_TypeX { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_StiffWeb_DiagLeft_TypeX", Culture); } }
		/// <summary>
		/// The StiffWeb right-diagonal keys mirror the 12 Axis right-diagonal combinations, with
		/// TypeK and TypeN instead of TypeKT.
		/// </summary>
		internal static Bitmap BMP_Brackets_StiffWeb_DiagRight { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_StiffWeb_DiagRight", Culture); } }
		internal static Bitmap BMP_Brackets_StiffWeb_DiagRight_Move { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_StiffWeb_DiagRight_Move", Culture); } }
		internal static Bitmap BMP_Brackets_StiffWeb_DiagRight_Move_TypeK_With_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_StiffWeb_DiagRight_Move_TypeK_With_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Brackets_StiffWeb_DiagRight_Move_TypeK_Without_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_StiffWeb_DiagRight_Move_TypeK_Without_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Brackets_StiffWeb_DiagRight_Move_TypeN_With_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_StiffWeb_DiagRight_Move_TypeN_With_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Brackets_StiffWeb_DiagRight_Move_TypeN_Without_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_StiffWeb_DiagRight_Move_TypeN_Without_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Brackets_StiffWeb_DiagRight_Move_TypeX { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_StiffWeb_DiagRight_Move_TypeX", Culture); } }
		internal static Bitmap BMP_Brackets_StiffWeb_DiagRight_TypeK_With_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_StiffWeb_DiagRight_TypeK_With_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Brackets_StiffWeb_DiagRight_TypeK_Without_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_StiffWeb_DiagRight_TypeK_Without_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Brackets_StiffWeb_DiagRight_TypeN_With_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_StiffWeb_DiagRight_TypeN_With_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Brackets_StiffWeb_DiagRight_TypeN_Without_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_StiffWeb_DiagRight_TypeN_Without_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Brackets_StiffWeb_DiagRight_TypeX { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_StiffWeb_DiagRight_TypeX", Culture); } }
		internal static Bitmap BMP_Brackets_StiffWeb_Post { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_StiffWeb_Post", Culture); } }
		/// <summary>
		/// Of the Trans_Plate keys, only the Left ones are tied to TypeKT, with and without Move.
		/// The other Trans_Plate keys each cover TypeK, TypeKT and TypeN, with and without Move,
		/// giving 8 Trans_Plate entries in all.
		/// </summary>
		internal static Bitmap BMP_Brackets_Trans_Plate_Left_Move_TypeKT { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_Trans_Plate_Left_Move_TypeKT", Culture); } }
		internal static Bitmap BMP_Brackets_Trans_Plate_Left_TypeKT { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_Trans_Plate_Left_TypeKT", Culture); } }
		internal static Bitmap BMP_Brackets_Trans_Plate_Move_TypeK { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_Trans_Plate_Move_TypeK", Culture); } }
		internal static Bitmap BMP_Brackets_Trans_Plate_Move_TypeKT { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_Trans_Plate_Move_TypeKT", Culture); } }
		internal static Bitmap BMP_Brackets_Trans_Plate_Move_TypeN { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_Trans_Plate_Move_TypeN", Culture); } }
		internal static Bitmap BMP_Brackets_Trans_Plate_TypeK { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_Trans_Plate_TypeK", Culture); } }
		internal static Bitmap BMP_Brackets_Trans_Plate_TypeKT { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_Trans_Plate_TypeKT", Culture); } }
		internal static Bitmap BMP_Brackets_Trans_Plate_TypeN { get { return (Bitmap)ResourceManager.GetObject("BMP_Brackets_Trans_Plate_TypeN", Culture); } }
		/// <summary>
		/// The Diagonal chord keys take Prof_I, Prof_O or Prof_R. The post keys take only Prof_O or
		/// Prof_R, each with a Move form, and the TypeX chord keys repeat the three chord profiles.
		/// </summary>
		internal static Bitmap BMP_Diagonal_Chord_Prof_I { get { return (Bitmap)ResourceManager.GetObject("BMP_Diagonal_Chord_Prof_I", Culture); } }
		internal static Bitmap BMP_Diagonal_Chord_Prof_O { get { return (Bitmap)ResourceManager.GetObject("BMP_Diagonal_Chord_Prof_O", Culture); } }
		internal static Bitmap BMP_Diagonal_Chord_Prof_R { get { return (Bitmap)ResourceManager.GetObject("BMP_Diagonal_Chord_Prof_R", Culture); } }
		internal static Bitmap BMP_Diagonal_Post_Prof_O { get { return (Bitmap)ResourceManager.GetObject("BMP_Diagonal_Post_Prof_O", Culture); } }
		internal static Bitmap BMP_Diagonal_Post_Prof_O_Move { get { return (Bitmap)ResourceManager.GetObject("BMP_Diagonal_Post_Prof_O_Move", Culture); } }
		internal static Bitmap BMP_Diagonal_Post_Prof_R { get { return (Bitmap)ResourceManager.GetObject("BMP_Diagonal_Post_Prof_R", Culture); } }
		internal static Bitmap BMP_Diagonal_Post_Prof_R_Move { get { return (Bitmap)ResourceManager.GetObject("BMP_Diagonal_Post_Prof_R_Move", Culture); } }
		internal static Bitmap BMP_Diagonal_TypeX_Chord_Prof_I { get { return (Bitmap)ResourceManager.GetObject("BMP_Diagonal_TypeX_Chord_Prof_I", Culture); } }
		internal static Bitmap BMP_Diagonal_TypeX_Chord_Prof_O { get { return (Bitmap)ResourceManager.GetObject("BMP_Diagonal_TypeX_Chord_Prof_O", Culture); } }
		internal static Bitmap BMP_Diagonal_TypeX_Chord_Prof_R { get { return (Bitmap)ResourceManager.GetObject("BMP_Diagonal_TypeX_Chord_Prof_R", Culture); } }
		/// <summary>
		/// The Geom DiagLeftLower keys are the non-Move Prof_O and Prof_R forms, while the Brackets
		/// group above holds only the Move forms of the same profiles.
		/// </summary>
		internal static Bitmap BMP_Geom_DiagLeftLower_Prof_O { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagLeftLower_Prof_O", Culture); } }
		internal static Bitmap BMP_Geom_DiagLeftLower_Prof_R { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagLeftLower_Prof_R", Culture); } }
		/// <summary>
		/// The Geom left-diagonal Prof_O keys number 10: plain, Move, and TypeKT or TypeK With or
		/// Without Trans_Plate, with and without Move. Only TypeKT and TypeK appear here, not
		/// TypeX.
		/// </summary>
		internal static Bitmap BMP_Geom_DiagLeft_Prof_O { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagLeft_Prof_O", Culture); } }
		internal static Bitmap BMP_Geom_DiagLeft_Prof_O_Move { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagLeft_Prof_O_Move", Culture); } }
		internal static Bitmap BMP_Geom_DiagLeft_Prof_O_Move_TypeKT_With_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagLeft_Prof_O_Move_TypeKT_With_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Geom_DiagLeft_Prof_O_Move_TypeKT_Without_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagLeft_Prof_O_Move_TypeKT_Without_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Geom_DiagLeft_Prof_O_Move_TypeK_With_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagLeft_Prof_O_Move_TypeK_With_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Geom_DiagLeft_Prof_O_Move_TypeK_Without_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagLeft_Prof_O_Move_TypeK_Without_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Geom_DiagLeft_Prof_O_TypeKT_With_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagLeft_Prof_O_TypeKT_With_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Geom_DiagLeft_Prof_O_TypeKT_Without_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagLeft_Prof_O_TypeKT_Without_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Geom_DiagLeft_Prof_O_TypeK_With_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagLeft_Prof_O_TypeK_With_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Geom_DiagLeft_Prof_O_TypeK_Without_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagLeft_Prof_O_TypeK_Without_Trans_Plate", Culture); } }
		/// <summary>
		/// The Prof_R left-diagonal keys repeat the 10 Prof_O combinations above, one for one.
		/// </summary>
		internal static Bitmap BMP_Geom_DiagLeft_Prof_R { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagLeft_Prof_R", Culture); } }
		internal static Bitmap BMP_Geom_DiagLeft_Prof_R_Move { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagLeft_Prof_R_Move", Culture); } }
		internal static Bitmap BMP_Geom_DiagLeft_Prof_R_Move_TypeKT_With_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagLeft_Prof_R_Move_TypeKT_With_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Geom_DiagLeft_Prof_R_Move_TypeKT_Without_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagLeft_Prof_R_Move_TypeKT_Without_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Geom_DiagLeft_Prof_R_Move_TypeK_With_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagLeft_Prof_R_Move_TypeK_With_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Geom_DiagLeft_Prof_R_Move_TypeK_Without_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagLeft_Prof_R_Move_TypeK_Without_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Geom_DiagLeft_Prof_R_TypeKT_With_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagLeft_Prof_R_TypeKT_With_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Geom_DiagLeft_Prof_R_TypeKT_Without_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagLeft_Prof_R_TypeKT_Without_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Geom_DiagLeft_Prof_R_TypeK_With_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagLeft_Prof_R_TypeK_With_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Geom_DiagLeft_Prof_R_TypeK_Without_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagLeft_Prof_R_TypeK_Without_Trans_Plate", Culture); } }
		/// <summary>
		/// DiagRightUpper appears here in non-Move form only, as a Prof_O and Prof_R pair, matching
		/// the Move pair in the Brackets group.
		/// </summary>
		internal static Bitmap BMP_Geom_DiagRightUpper_Prof_O { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagRightUpper_Prof_O", Culture); } }
		internal static Bitmap BMP_Geom_DiagRightUpper_Prof_R { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagRightUpper_Prof_R", Culture); } }
		/// <summary>
		/// The Geom right-diagonal Prof_O keys number 10, built like the left ones but with TypeK
		/// and TypeN. The Prof_R block that follows repeats the same 10 combinations and ends the
		/// list.
		/// </summary>
		internal static Bitmap BMP_Geom_DiagRight_Prof_O { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagRight_Prof_O", Culture); } }
		internal static Bitmap BMP_Geom_DiagRight_Prof_O_Move { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagRight_Prof_O_Move", Culture); } }
		internal static Bitmap BMP_Geom_DiagRight_Prof_O_Move_TypeK_With_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagRight_Prof_O_Move_TypeK_With_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Geom_DiagRight_Prof_O_Move_TypeK_Without_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagRight_Prof_O_Move_TypeK_Without_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Geom_DiagRight_Prof_O_Move_TypeN_With_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagRight_Prof_O_Move_TypeN_With_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Geom_DiagRight_Prof_O_Move_TypeN_Without_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagRight_Prof_O_Move_TypeN_Without_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Geom_DiagRight_Prof_O_TypeK_With_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagRight_Prof_O_TypeK_With_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Geom_DiagRight_Prof_O_TypeK_Without_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagRight_Prof_O_TypeK_Without_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Geom_DiagRight_Prof_O_TypeN_With_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagRight_Prof_O_TypeN_With_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Geom_DiagRight_Prof_O_TypeN_Without_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagRight_Prof_O_TypeN_Without_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Geom_DiagRight_Prof_R { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagRight_Prof_R", Culture); } }
		internal static Bitmap BMP_Geom_DiagRight_Prof_R_Move { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagRight_Prof_R_Move", Culture); } }
		internal static Bitmap BMP_Geom_DiagRight_Prof_R_Move_TypeK_With_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagRight_Prof_R_Move_TypeK_With_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Geom_DiagRight_Prof_R_Move_TypeK_Without_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagRight_Prof_R_Move_TypeK_Without_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Geom_DiagRight_Prof_R_Move_TypeN_With_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagRight_Prof_R_Move_TypeN_With_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Geom_DiagRight_Prof_R_Move_TypeN_Without_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagRight_Prof_R_Move_TypeN_Without_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Geom_DiagRight_Prof_R_TypeK_With_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagRight_Prof_R_TypeK_With_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Geom_DiagRight_Prof_R_TypeK_Without_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagRight_Prof_R_TypeK_Without_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Geom_DiagRight_Prof_R_TypeN_With_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagRight_Prof_R_TypeN_With_Trans_Plate", Culture); } }
		internal static Bitmap BMP_Geom_DiagRight_Prof_R_TypeN_Without_Trans_Plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_DiagRight_Prof_R_TypeN_Without_Trans_Plate", Culture); } }
	}
}
