using UnityEngine;
/// <summary>
/// Only override of the Singleton base Init hook; the base body is empty too.
/// </summary>
public class RotationHandler : Singleton<RotationHandler>
{
	/// <summary>
	/// Starts at zero and nothing changes it.
	/// </summary>
	private float _upsideDownFactor = 0;
	
	protected override void Init()
	{
	}
}
