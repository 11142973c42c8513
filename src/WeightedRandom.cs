using UnityEngine;

/// <summary>
/// Fields hold a weight per element, in thousandths, plus their running total.
/// </summary>
public class WeightedRandom
{	
	private int _numberOfElements;
    private int[] _weightArray;
    private int _sum;

    /// <summary>
    /// Every element starts with no weight.
    /// </summary>
    public WeightedRandom(int size)
	{
		_numberOfElements = size;
		_weightArray = new int[size];
	}
	
	public void AddWeight(int n)
	{	
	}

	public void SetWeight(int index, float weight)
	{
		_sum -= _weightArray[index];
		_weightArray[index] = Mathf.RoundToInt(weight * 1000.0f);
		_sum += _weightArray[index];
	}

	/// <summary>
	/// An index drawn with the odds of its weight; any index, evenly, when no element has any.
	/// </summary>
	public int GetIndex()
	{
		if (_sum == 0) return Random.Range(0, _numberOfElements);
		int r = Random.Range(0, _sum);
		for (int i = 0; i < _numberOfElements - 1; ++i)
		{
			if (r < _weightArray[i])
			{
				return i;
			}
			r -= _weightArray[i];
		}
		return _numberOfElements - 1;
	}
}
