/// <summary>
/// Record sorting.
/// </summary>
/// <remarks>
/// Whether records should be sorted 
/// with highest value being put at the 
/// top or lowest.
/// </remarks>
public enum RecordSorting{
	/// <summary>
	/// This decides whether the top record is the highest value or the lowest.
	/// </summary>
	higherIsBetter,
	lowerIsBetter
}
