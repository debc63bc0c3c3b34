using System;
using System.Windows.Forms;

namespace REX.Common
{
	/// <summary>
	/// Shows the wait cursor while it lives (using block); the previous cursor comes back on Dispose.
	/// </summary>
	public class WaitCursor : IDisposable
	{
		private readonly Cursor previous;

		public WaitCursor()
		{
			previous = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
		}

		public void Dispose()
		{
			Cursor.Current = previous;
		}
	}
}
