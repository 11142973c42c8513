using UnityEngine;

/// <summary>
/// Fields hold a weight per element plus their running total, though no method shown fills them.
/// </summary>
public class WeightedRandom
{	
	private int _numberOfElements;
    private int[] _weightArray;
    private int _sum;

    /// <summary>
    /// The size argument is ignored, so _weightArray stays null after construction.
    /// </summary>
    public WeightedRandom(int size)
	{
		
	}
	
	public void AddWeight(int n)
	{	
	}
}
