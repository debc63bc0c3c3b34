/*
 * A drop-down whose items are replaced by assigning a hook, bar or steel-grade collection, and
 * which paints each item as its display text.
 */
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using REX.Common.Structural.Concrete;
using REX.Controls.Common;
using REX.Controls.Forms;

namespace REX.DReinfColumn.Resources.Dialogs
{
	/// <summary>
	/// A drop-down list of hooks, bars or steel grades: assigning a collection refills the list.
	/// It keeps the unit-control settings the designer gives it.
	/// </summary>
	public class UserComboBox : REXComboBox
	{
		public UserComboBox()
		{
			// DropDownList lets the user pick only from the items, with no typed text.
			DropDownStyle = ComboBoxStyle.DropDownList;
		}

		/// <summary>
		/// This class only stores these settings, and none of its own code reads them.
		/// </summary>
		public Color ColorBackgroundDisabled { get; set; }
		public Color ColorBackgroundNeutral { get; set; }
		public Color ColorBackgroundStandard { get; set; }
		public bool Complex { get; set; }
		public bool ComplexSpaceSeparator { get; set; }
		public bool ComplexUnitOnEnd { get; set; }
		public string CorrectValue { get; set; }
		public EControlType DataType { get; set; }
		public int DropDownWidthLimit { get; set; }
		public double Epsilon { get; set; }
		public string InvalidCharacters { get; set; }
		public bool ListValidation { get; set; }
		public int MaxTokens { get; set; }
		public int MinTokens { get; set; }
		public bool OriginalTextOnEnter { get; set; }
		public double RangeMax { get; set; }
		public double RangeMin { get; set; }
		public bool RememberCorrect { get; set; }
		public EFractialRound RoundingFractional { get; set; }
		public double RoundingIncrement { get; set; }
		public string Separator { get; set; }
		public HorizontalAlignment TextAlign { get; set; }
		public bool TextBoxMode { get; set; }

		/// <summary>
		/// These properties are write-only. Each assignment replaces the whole list, and null
		/// leaves it empty.
		/// </summary>
		public ReadOnlyCollection<REXHook> AddToItemHook
		{
			set { Fill(value); }
		}

		public ReadOnlyCollection<REXBar> AddToItemBar
		{
			set { Fill(value); }
		}

		public ReadOnlyCollection<REXBarParam> AddToItemParam
		{
			set { Fill(value); }
		}

		/// <summary>The designer makes the list owner-drawn: each item is drawn as its text.</summary>
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			// Index is -1 when there is no item to paint, such as an empty selection. Then only
			// the background and focus rectangle are drawn.
			if (e.Index >= 0)
				TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
			e.DrawFocusRectangle();
			// The base call raises DrawItem, so subscribers paint after this class has painted.
			base.OnDrawItem(e);
		}

		private void Fill<T>(ReadOnlyCollection<T> items)
		{
			// Clearing first stops repeated assignments from piling up items.
			Items.Clear();
			if (items == null)
				return;
			foreach (T item in items)
				Items.Add(item);
		}
	}
}
