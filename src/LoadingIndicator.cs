/*
 * Spins the IconSprite child about the vertical axis, adding 10 degrees every frame.
 */
using UnityEngine;

public class LoadingIndicator : MonoBehaviour
{
	private float rotation;

	private void Update()
	{
		rotation += 10f;
		Transform sprite = transform.FindChild("IconSprite");
		if(!sprite)
		{
			return;
		}
		sprite.localRotation = Quaternion.AngleAxis(rotation, Vector3.up);
	}
}
