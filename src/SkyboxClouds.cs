/*
 * Cloud component holding half extents, a horizontal velocity, a scale and the camera controller,
 * with PlaceCloud and a _firstPlacement flag that starts true.
 */
using UnityEngine;


public class SkyboxClouds : MonoBehaviour 
{
	float _halfWidth;
	float _halfHeight;

	GameCameraController _controller;
	
	float _velocityX;
	float _scale;
	

	public float _minHeight = 0.3f;
	/// <summary>
	/// Scale bounds run from 0.7 to 0.9, so keep the minimum below the maximum.
	/// </summary>
	public float _minScale = 0.7f;
	public float _maxScale = 0.9f;

	bool _firstPlacement = true;
	Transform _transform;



	#region Unity Methods
	void Awake()
	{
	}

	void PlaceCloud()
	{
	}

	void Start()
	{
	}	

	void LateUpdate()
	{
	}	
	#endregion
}
