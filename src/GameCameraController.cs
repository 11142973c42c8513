using UnityEngine;

public class GameCameraController : MonoBehaviour
{
	// Control vertical limits of camera
	float _cameraTopBuffer;
	float _cameraBottomOffset;
	
	float _referenceOrthographicSize;
	/// <summary>
	/// Keeps 1 divided by the reference size so scaling can multiply; for a size of 16 it holds
	/// 0.0625.
	/// </summary>
	float _inverseReferenceOrthographicSize;
	float _leftLimit;
	
	float _orthographicSize;

	float _screenRatio;

	Transform _transform;
	Transform _target;

	CreatureController _targettedCreature;
	float _timeSwitchTarget;

	float _smoothTime;

	Camera _camera;

	/// <summary>
	/// Starts at 0.001, not 0.
	/// </summary>
	float _shake = 0.001f;
	float _timeStartShake;
	bool _shakeVertical;

	float _offsetX;



	/// <summary>
	/// Height of the camera's view.
	/// </summary>
	public float _height;

	#region Unity Methods
	void Awake()
	{
		_camera = GetComponent<Camera>();
		_orthographicSize = _camera.orthographicSize;
		_height = _orthographicSize * 2f;
	}

	void LateUpdate() 
	{
	}

	#endregion

	#region Properties
	/// <summary>
	/// Half the view's width: how far its left edge is from the camera.
	/// </summary>
	public float xNear
	{
		get { return _orthographicSize * _camera.aspect; }
	}

	public float ZoomFactor
	{
		// Write-only property; nothing can read the zoom factor back.
		set
		{
		}
	}
	#endregion

	#region Public Methods
	public void SetTarget(Transform target, float smoothTime)
	{
	}

	public void Shake( float intensity )
	{
	}
	
	public void ShakeHorizontal( float intensity )
	{

	}
	#endregion
}
