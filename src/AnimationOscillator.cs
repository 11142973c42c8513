/*
 * Offers ten axis choices, single or combined, and a component whose phase, frequency (default 1),
 * amplitude (default 0.5) and axis (default y) are Inspector fields.
 */
using UnityEngine;

public enum OscillatorAxis { x, y, z, xy, xz, yx, yz, zx, zy, xyz }

public class AnimationOscillator : MonoBehaviour
{
	public float _phase = 0;
	public float _frequency = 1.0f;
	public float _amplitude = 0.5f;
	
	float _2PI;
	
	
	public OscillatorAxis _axis = OscillatorAxis.y;
	Transform _transform;
	
	#region Unity Methods
	void Awake()
	{

	}

	void OnEnable()
	{

	}

	void LateUpdate()
	{

	}
	#endregion
}
