using REX.ContentGenerator.Families;

namespace REX.DRevitContentGenerator.Main
{
	/// <summary>
	/// Joins a page's controls: the tree's selection goes to up to three observers (property grid,
	/// drawing, …); the tree observes the database manager and the control that sends shape
	/// parameters back.
	/// </summary>
	public static class ObjectMediator
	{
		public static void SetSubjectAndObservers(Subject subject, Observer observer1, Observer observer2, Observer observer3,
			Observer treeObserver, Subject dbSubject, Subject backSubject)
		{
			if (subject != null)
			{
				subject.registerInterest(observer1);
				subject.registerInterest(observer2);
				subject.registerInterest(observer3);
			}
			if (dbSubject != null)
				dbSubject.registerInterest(treeObserver);
			if (backSubject != null)
				backSubject.registerInterest(treeObserver);
		}
	}
}
