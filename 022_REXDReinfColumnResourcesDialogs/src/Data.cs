using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml;
using REX.Common;
using REX.Common.Reinforcement;
using REX.Common.Structural.Concrete;

namespace REX.DReinfColumn
{
	/// <summary>
	/// The column module's data: section geometry, main bars, stirrups, dowels, dowel stirrups and
	/// additional stirrups (with their XML templates), and the bar/hook lists the pages offer.
	/// </summary>
	public class Data : REXData
	{
		public enum SectionType { RECTANGLE = 0, CIRCLE = 1, TSECT = 2, LSECT = 3 }

		public Data(REXExtension Ext)
			: base(Ext)
		{
			InfoData = new InfoContx();
			GeomData = new UserCntrlGeom();
			FormsRnfS = new UserCntrlStirr(this);
			FormsRnfB = new UserCntrlBars(this);
			FormsRnfDowelS = new UserCntrlDowelStirr();
			FormsRnfSAdd = new UserCntrlStirrAdd(this);
		}

		public InfoContx InfoData;
		public UserCntrlGeom GeomData;
		public UserCntrlBars FormsRnfB;
		public UserCntrlStirr FormsRnfS;
		public UserCntrlDowelStirr FormsRnfDowelS;
		public UserCntrlStirrAdd FormsRnfSAdd;

		/// <summary>Whether the steel grade may be picked (content generator in use).</summary>
		public bool UsingContentGenerator;

		#region class UserCntrlGeom
		/// <summary>Column section and height (metres).</summary>
		public class UserCntrlGeom
		{
			public int SectType = (int)SectionType.RECTANGLE;
			public double B = 0.4;
			public double H = 0.5;
			public double Height = 3.0;
			public double Cover = 0.03;
		}
		#endregion

		#region class UserCntrlBars
		/// <summary>Main bars and dowels.</summary>
		public class UserCntrlBars
		{
			public UserCntrlBars(Data data)
			{
				InfoContx info = data.InfoData;
				NumberB = 3;
				NumberH = 3;
				NumberCirc = 8;
				NumberBundles = 2;
				BarsExist = true;
				RebarMain = info.Get_ReinfBar(3);
				ParamMain = RebarMain.CollectionParameter[0];
				HookMainStr = info.Get_ReinfHook(0);
				HookMainEnd = info.Get_ReinfHook(0);
				RebarDowel = RebarMain;
				ParamDowel = ParamMain;
				HookDowelStr = info.Get_ReinfHook(1);
				HookDowelEnd = info.Get_ReinfHook(0);
				DowelsExist = true;
				DowelLen = 40;
				DowelLenMin = 10;
				DowelLenMax = 100;
				DowelDim1 = 0.3;
				DowelDim2 = 0.8;
				DowelDim3 = 0.3;
				DowelLenL1Max = 2;
				DowelLenL2Max = 3;
				DowelLenL3Max = 2;
			}

			public double NumberB, NumberH, NumberCirc, NumberBundles;
			public bool BundlesChecked, BarsExist;
			public REXHook HookMainStr, HookMainEnd;
			public REXBar RebarMain;
			public REXBarParam ParamMain;
			public int Cntrl_ComboMainHookStr, Cntrl_ComboRebarMain, Cntrl_ComboSteelMain, Cntrl_ComboMainHookEnd;
			public string Cntrl_FamiliesMainHookStr, Cntrl_FamiliesMainHookEnd, Cntrl_FamiliesRebarMain, Cntrl_FamiliesSteelMain;

			public int DowelType;
			public bool DowelsExist;
			/// <summary>Dowel length as a multiple of the bar diameter, with its bounds.</summary>
			public double DowelLen, DowelLenMin, DowelLenMax;
			/// <summary>L1..L3 of bent dowels (metres), with their maxima.</summary>
			public double DowelDim1, DowelDim2, DowelDim3, DowelLenL1Max, DowelLenL2Max, DowelLenL3Max;
			public REXHook HookDowelStr, HookDowelEnd;
			public REXBar RebarDowel;
			public REXBarParam ParamDowel;
			public int Cntrl_ComboDowelHookStr, Cntrl_ComboRebarDowel, Cntrl_ComboSteelDowel, Cntrl_ComboDowelHookEnd, Cntrl_ComboTypeBars;
			public string Cntrl_FamiliesRebarDowel, Cntrl_FamiliesSteelDowel, Cntrl_FamiliesDowelHookStr, Cntrl_FamiliesDowelHookEnd;
		}
		#endregion

		#region class UserCntrlStirr
		/// <summary>Main stirrups of the column.</summary>
		public class UserCntrlStirr
		{
			public UserCntrlStirr(Data data)
			{
				StirType = (int)RnfStirType.CLOSED;
				Rebar = data.InfoData.Get_ReinfBar(1);
				StirExist = true;
				LapSpliceMin = 0;
				LapSpliceMax = 1.0;
			}

			public int StirType;
			public REXBar Rebar;
			public bool StirExist;
			public double LapSpliceMin, LapSpliceMax;
		}
		#endregion

		#region class UserCntrlDowelStirr
		/// <summary>
		/// Stirrups along the dowels: count, spacing, offset from the column foot and lap splice,
		/// with the bounds CalculateMaxMin derives from the dowel length.
		/// </summary>
		public class UserCntrlDowelStirr
		{
			public bool DowelStirrupsExist = true;
			public bool UseCount = true, UseSpacing = false, UseOffset = false, StirTypeSet;
			public int StirType = (int)RnfStirType.CLOSED;
			public int StirCount = 3;
			public double StirSpacing = 0.1, StirOffset = 0.05, StirLapSplice = 0.3;

			public double MinOffset, MaxOffset, MinSpacing, MaxSpacing, MinLapSplice, MaxLapSplice;
			public int MinCount = 1, MaxCount = 100;

			/// <summary>Smallest clear spacing of stirrups (metres).</summary>
			public const double SpacingMin = 0.05;

			/// <summary>
			/// The stirrups lie over the dowel length less the end hook. The offset is at least one
			/// stirrup diameter; a value the user did not fix is derived from the other two:
			/// count = (L - offset) / spacing + 1, spacing = (L - offset) / (count - 1).
			/// </summary>
			public void CalculateMaxMin(double length, double diamStir, double hookLengthEnd)
			{
				double L = Math.Max(0, length - hookLengthEnd);

				MinOffset = diamStir;
				MaxOffset = Math.Max(MinOffset, L - diamStir);
				if (!UseOffset)
					StirOffset = Math.Min(Math.Max(StirOffset, MinOffset), MaxOffset);
				StirOffset = Math.Min(Math.Max(StirOffset, MinOffset), MaxOffset);

				double free = Math.Max(0, L - StirOffset);
				MinSpacing = Math.Min(SpacingMin, Math.Max(diamStir, free));
				MaxSpacing = Math.Max(MinSpacing, free);

				MinCount = 1;
				MaxCount = Math.Max(1, (int)Math.Floor(free / MinSpacing + 1e-9) + 1);

				if (UseCount)
				{
					StirCount = Math.Min(Math.Max(StirCount, MinCount), MaxCount);
					if (!UseSpacing && StirCount > 1)
						StirSpacing = free / (StirCount - 1);
				}
				else
				{
					StirSpacing = Math.Min(Math.Max(StirSpacing, MinSpacing), MaxSpacing);
					StirCount = Math.Min(Math.Max((int)Math.Floor(free / StirSpacing + 1e-9) + 1, MinCount), MaxCount);
				}
				StirSpacing = Math.Min(Math.Max(StirSpacing, MinSpacing), MaxSpacing);

				MinLapSplice = 0;
				MaxLapSplice = Math.Max(0, L);
				StirLapSplice = Math.Min(Math.Max(StirLapSplice, MinLapSplice), MaxLapSplice);
			}
		}
		#endregion

		#region class UserCntrlStirrAdd
		/// <summary>
		/// Additional stirrups of a rectangular column and the templates of them kept in an XML file:
		/// a horizontal template is a set of stirrups on the bars along B, a vertical one the same on
		/// the bars along H (numbered 1..n on its own side).
		/// </summary>
		public class UserCntrlStirrAdd
		{
			private readonly Data m_Data;
			private List<StirrupTemplate> m_AllTemplates = new List<StirrupTemplate>();

			public UserCntrlStirrAdd(Data data)
			{
				m_Data = data;
				Stirrups = new List<InternalStirrup>();
				HorizontalTemplates = new List<StirrupTemplate>();
				VerticalTemplates = new List<StirrupTemplate>();
				HorizontalTemplateID = "";
				VerticalTemplateID = "";
				TemplatesFile = Path.Combine(Path.GetDirectoryName(typeof(Data).Assembly.Location), "DReinfColumnStirrupTemplates.xml");
			}

			/// <summary>One template: its id, the inner bar count of its side and its stirrups.</summary>
			public class StirrupTemplate
			{
				public string ID = "";
				public int BarNum;
				public List<InternalStirrup> Stirrups = new List<InternalStirrup>();
				private Bitmap m_Image;

				/// <summary>A sketch of the side's bars with the template's ties.</summary>
				public Image Image
				{
					get
					{
						if (m_Image == null)
						{
							m_Image = new Bitmap(80, 30);
							using (Graphics g = Graphics.FromImage(m_Image))
							{
								g.Clear(Color.White);
								float step = 70f / (BarNum + 1);
								for (int i = 0; i <= BarNum + 1; i++)
									g.FillEllipse(Brushes.Black, 3 + i * step, 12, 5, 5);
								foreach (InternalStirrup s in Stirrups)
									g.DrawRectangle(Pens.DarkRed, 3 + s.StartBar * step, 8, Math.Max(2f, (s.TiedBars - 1) * step + 4), 12);
							}
						}
						return m_Image;
					}
				}
			}

			public List<InternalStirrup> Stirrups;
			public List<StirrupTemplate> HorizontalTemplates { get; private set; }
			public List<StirrupTemplate> VerticalTemplates { get; private set; }
			public string HorizontalTemplateID, VerticalTemplateID;
			/// <summary>Inner bar counts (less the corner bars) along B and H.</summary>
			public int BarNumB, BarNumH;
			/// <summary>Whether additional stirrups may be given (rectangle with inner bars).</summary>
			public bool Allowed;
			/// <summary>The XML file of the templates.</summary>
			public string TemplatesFile;

			/// <summary>Takes the inner bar counts from the main bars and decides whether the page applies.</summary>
			public void SetDefault()
			{
				BarNumB = Math.Max(0, (int)m_Data.FormsRnfB.NumberB - 2);
				BarNumH = Math.Max(0, (int)m_Data.FormsRnfB.NumberH - 2);
				Allowed = m_Data.GeomData.SectType == (int)SectionType.RECTANGLE && (BarNumB > 0 || BarNumH > 0);
			}

			public void LoadTemplatesFromXML()
			{
				m_AllTemplates = new List<StirrupTemplate>();
				if (!File.Exists(TemplatesFile))
					return;
				XmlDocument doc = new XmlDocument();
				doc.Load(TemplatesFile);
				foreach (XmlElement t in doc.SelectNodes("/StirrupTemplates/Template"))
				{
					StirrupTemplate templ = new StirrupTemplate();
					templ.ID = t.GetAttribute("ID");
					templ.BarNum = int.Parse(t.GetAttribute("BarNum"), CultureInfo.InvariantCulture);
					foreach (XmlElement s in t.SelectNodes("Stirrup"))
					{
						InternalStirrup st = new InternalStirrup(templ.BarNum, 0);
						st.Type = int.Parse(s.GetAttribute("Type"), CultureInfo.InvariantCulture);
						st.SetStirrupTies(int.Parse(s.GetAttribute("Start"), CultureInfo.InvariantCulture), int.Parse(s.GetAttribute("Tied"), CultureInfo.InvariantCulture));
						st.Hook1Name = s.GetAttribute("Hook1");
						st.Hook2Name = s.GetAttribute("Hook2");
						st.Hook1Angle = double.Parse(s.GetAttribute("Hook1Angle"), CultureInfo.InvariantCulture);
						st.Hook2Angle = double.Parse(s.GetAttribute("Hook2Angle"), CultureInfo.InvariantCulture);
						st.IsSeismic = s.GetAttribute("Seismic") == "1";
						st.LapLength = double.Parse(s.GetAttribute("Lap"), CultureInfo.InvariantCulture);
						templ.Stirrups.Add(st);
					}
					m_AllTemplates.Add(templ);
				}
			}

			/// <summary>Keeps the templates made for the present inner bar counts.</summary>
			public void FilterTemplates()
			{
				HorizontalTemplates = m_AllTemplates.FindAll(t => t.BarNum == BarNumB && BarNumB > 0);
				VerticalTemplates = m_AllTemplates.FindAll(t => t.BarNum == BarNumH && BarNumH > 0);
			}

			/// <summary>
			/// Replaces the stirrups of the same direction that came from a template by the template's
			/// stirrups; a vertical template's bars are moved to the side along H.
			/// </summary>
			public void ApplyTemplate(StirrupTemplate templ, bool vertical)
			{
				int from = vertical ? 2 : 1;
				List<InternalStirrup> list = Stirrups.FindAll(s => s.FromTemplate != from);
				foreach (InternalStirrup ts in templ.Stirrups)
				{
					InternalStirrup s = new InternalStirrup(ts);
					s.BarNumberB = BarNumB;
					s.BarNumberH = BarNumH;
					s.FromTemplate = from;
					s.StartBar = vertical ? BarNumB + ts.StartBar : ts.StartBar;
					s.Hook1 = m_Data.InfoData.FindStirrupTieHook(s.Hook1Name, s.Hook1Angle);
					s.Hook2 = m_Data.InfoData.FindStirrupTieHook(s.Hook2Name, s.Hook2Angle);
					list.Add(s);
				}
				Stirrups = list;
				if (vertical)
					VerticalTemplateID = templ.ID;
				else
					HorizontalTemplateID = templ.ID;
			}

			/// <summary>
			/// Adds the present stirrups to the template file: those on the bars along B as a
			/// horizontal template, those along H as a vertical one.
			/// </summary>
			public void SaveToXML()
			{
				XmlDocument doc = new XmlDocument();
				if (File.Exists(TemplatesFile))
					doc.Load(TemplatesFile);
				else
					doc.AppendChild(doc.CreateElement("StirrupTemplates"));
				XmlElement root = doc.DocumentElement;
				for (int v = 0; v < 2; v++)
				{
					bool vertical = v == 1;
					List<InternalStirrup> side = Stirrups.FindAll(s => s.IsAlongH == vertical);
					if (side.Count == 0)
						continue;
					XmlElement t = doc.CreateElement("Template");
					t.SetAttribute("ID", Guid.NewGuid().ToString());
					t.SetAttribute("BarNum", (vertical ? BarNumH : BarNumB).ToString(CultureInfo.InvariantCulture));
					foreach (InternalStirrup s in side)
					{
						XmlElement e = doc.CreateElement("Stirrup");
						e.SetAttribute("Type", s.Type.ToString(CultureInfo.InvariantCulture));
						e.SetAttribute("Start", (vertical ? s.StartBar - BarNumB : s.StartBar).ToString(CultureInfo.InvariantCulture));
						e.SetAttribute("Tied", s.TiedBars.ToString(CultureInfo.InvariantCulture));
						e.SetAttribute("Hook1", s.GetHook1Name());
						e.SetAttribute("Hook2", s.GetHook2Name());
						e.SetAttribute("Hook1Angle", s.Hook1Angle.ToString("R", CultureInfo.InvariantCulture));
						e.SetAttribute("Hook2Angle", s.Hook2Angle.ToString("R", CultureInfo.InvariantCulture));
						e.SetAttribute("Seismic", s.IsSeismic ? "1" : "0");
						e.SetAttribute("Lap", s.LapLength.ToString("R", CultureInfo.InvariantCulture));
						t.AppendChild(e);
					}
					root.AppendChild(t);
				}
				doc.Save(TemplatesFile);
			}
		}
		#endregion

		#region class InfoContx
		/// <summary>The bars and hooks offered in the lists.</summary>
		public class InfoContx
		{
			private readonly List<REXBar> m_Bars = new List<REXBar>();
			private readonly List<REXHook> m_Hooks = new List<REXHook>();
			private readonly List<REXHook> m_StirHooks = new List<REXHook>();

			public InfoContx()
			{
				REXBarMaterial steel = new REXBarMaterial("B500");
				foreach (double d in new[] { 0.008, 0.010, 0.012, 0.016, 0.020, 0.025 })
					m_Bars.Add(new REXBar(((int)Math.Round(d * 1000)).ToString(), d, new REXBarParam(4 * d, 4 * d, 4 * d, steel)));
				m_Hooks.Add(new REXHook("None", 0, 0));
				m_Hooks.Add(new REXHook("Hook 90", Math.PI / 2, 10));
				m_Hooks.Add(new REXHook("Hook 135", 3 * Math.PI / 4, 10));
				m_Hooks.Add(new REXHook("Hook 180", Math.PI, 10));
				m_StirHooks.AddRange(m_Hooks);
			}

			public ReadOnlyCollection<REXBar> CollectionReinfBar { get { return m_Bars.AsReadOnly(); } }
			public ReadOnlyCollection<REXHook> CollectionReinfHook { get { return m_Hooks.AsReadOnly(); } }
			public ReadOnlyCollection<REXHook> CollectionReinfStirrupTieHook { get { return m_StirHooks.AsReadOnly(); } }
			/// <summary>The stirrup/tie hooks without the leading "none" entry.</summary>
			public ReadOnlyCollection<REXHook> CollectionReinfStirrupTieHookWithoutNull
			{
				get { return m_StirHooks.GetRange(1, m_StirHooks.Count - 1).AsReadOnly(); }
			}
			public int Count_ReinfBar { get { return m_Bars.Count; } }

			public REXBar Get_ReinfBar(int indx) { return m_Bars[indx]; }
			public int Get_ReinfBar(REXBar bar) { return m_Bars.IndexOf(bar); }
			public REXHook Get_ReinfHook(int indx) { return m_Hooks[indx]; }
			public int Get_ReinfHook(REXHook hook) { return m_Hooks.IndexOf(hook); }
			public REXHook Get_ReinfStirrupTieHook(int indx) { return m_StirHooks[indx]; }

			/// <summary>The stirrup/tie hook of this name, else of this angle, else none.</summary>
			public REXHook FindStirrupTieHook(string name, double angle)
			{
				REXHook h = m_StirHooks.Find(x => x.Name == name);
				return h ?? m_StirHooks.Find(x => Math.Abs(x.Angle - angle) < 1e-6);
			}
		}
		#endregion
	}
}
