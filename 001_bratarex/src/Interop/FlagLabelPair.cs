namespace Interop.Status
{
	/// <summary>
	/// A result: whether a step worked, and its text.
	/// </summary>
	internal struct FlagLabelPair
	{
		internal bool flagValue;

		internal string label;
	}
}
