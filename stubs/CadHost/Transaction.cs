// Stand-in for the CAD host's transactions (Autodesk.Revit.DB.Transaction): Start records the
// document's elements and parameter values; RollBack puts them back (elements made since are
// removed, deleted ones return, parameter values are restored). Commit keeps the changes.
namespace Autodesk.Revit.DB
{
	public enum TransactionStatus { Uninitialized = 0, Started = 1, RolledBack = 2, Committed = 3 }

	public class Transaction
	{
		private readonly Document document;
		private Document.State state;

		public Transaction(Document document, string name)
		{
			this.document = document;
			Name = name;
		}

		public string Name { get; private set; }
		public TransactionStatus Status { get; private set; }

		public TransactionStatus Start()
		{
			state = document.Record();
			return Status = TransactionStatus.Started;
		}

		public TransactionStatus Commit()
		{
			state = null;
			return Status = TransactionStatus.Committed;
		}

		public TransactionStatus RollBack()
		{
			if (state != null)
				document.Restore(state);
			state = null;
			return Status = TransactionStatus.RolledBack;
		}
	}
}
