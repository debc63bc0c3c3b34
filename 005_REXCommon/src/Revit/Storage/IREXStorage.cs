using REX.Common;

namespace REX.Common.Revit.Storage
{
	/// <summary>
	/// The extension's data kept with a host element: its state on the element.
	/// </summary>
	public interface IREXStorage<T>
	{
		REXParameter.ParameterState State(T Element);
	}
}
