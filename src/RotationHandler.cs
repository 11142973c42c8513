using UnityEngine;
/// <summary>
/// Only override shown of the Singleton base Init hook; the base body is empty too.
/// </summary>
public class RotationHandler : Singleton<RotationHandler>
{
	/// <summary>
	/// Starts at zero and nothing shown changes it.
	/// </summary>
	private float _upsideDownFactor = 0;
	
	protected override void Init()
	{
	}
}
