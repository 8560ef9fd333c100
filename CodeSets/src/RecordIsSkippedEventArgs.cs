/*
 * Event data holding a code string and a duplicate flag. The constructor sets both once, as
 * readonly fields.
 */
namespace CodeSets
{
	#region references
	using System;
	#endregion references

	public class RecordIsSkippedEventArgs : EventArgs
	{
		public readonly bool IsDuplicate;
		public readonly string Code;

		public RecordIsSkippedEventArgs(string code, bool isDuplicate)
		{
			Code = code;
			IsDuplicate = isDuplicate;
		}
	} //	End of class declaration
} //	End of namespace declaration
