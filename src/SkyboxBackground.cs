/*
 * Keeps its transform, an x offset and the game camera controller. LateUpdate runs after every
 * Update, so it sees positions set that frame.
 */
using UnityEngine;


public class SkyboxBackground : MonoBehaviour 
{
	Transform _transform;

	float _offsetX;
	
	GameCameraController _camera;



	#region Unity Methods	
	void Awake()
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
