/*
 * Passes trigger contacts from the plant's mouth collider to its controller and lets the
 * controller switch that collider between trigger and solid.
 */
using UnityEngine;

public class KillerPlantMouth : MonoBehaviour
{
	private KillerPlantController _controller;
	private Collider _mouthCollider;

	public void SetController(KillerPlantController controller)
	{
		_controller = controller;
		// The collider is cached here as well because the controller's OnEnable calls AddCollision
		// before this component's Start has run.
		_mouthCollider = collider;
	}

	private void Start()
	{
		_mouthCollider = collider;
	}

	public void AddCollision()
	{
		_mouthCollider.isTrigger = true;
	}

	public void RemoveCollision()
	{
		_mouthCollider.isTrigger = false;
	}

	private void OnTriggerEnter(Collider other)
	{
		_controller.OnMouthTrigger(other.gameObject);
	}
}
