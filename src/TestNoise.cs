/*
 * On Start, moves this object to the position returned by RandomManager.onScreenRandomPosition.
 */
using UnityEngine;

public class TestNoise : MonoBehaviour
{
	private static GameObject _effect = null;
	private static Texture2D _texture;
	// Use this for initialization
	void Start ()
    {
        transform.position = RandomManager.onScreenRandomPosition();

	}
}
