/*
 * OnTriggerEnter fires when another collider enters this trigger, and Unity needs a Rigidbody on
 * one of the two.
 */
using UnityEngine;

public class SendCollisionUpward : MonoBehaviour
{
	#region Unity Methods
	void OnTriggerEnter( Collider other )
	{
	}	
	#endregion
}
