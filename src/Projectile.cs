/*
 * Lets a creature pick up and throw an object. Start registers it with ProjectileManager, and a
 * break unregisters it and removes this component. Picking up copies the rigidbody's mass, drag,
 * angular drag and rotation freeze, removes the body and hides the touch trigger. Throwing
 * rebuilds a body from those values, sets its velocity, shows the trigger again and makes physics
 * ignore contacts with the thrower.
 */
using UnityEngine;

public class Projectile : MonoBehaviour
{
	private GameCameraController _cavemanCameraController;
	private Transform _transform;
	private bool _pickedUp;
	private CreatureController _picker;
	private CreatureController _thrower;
	private Transform _touchTrigger;
	private float _massBackup;
	private float _dragBackup;
	private float _angularDragBackup;
	private bool _freezeRotationBackup;

	private void Awake()
	{
		_transform = transform;
		// The optional child named "collider" serves as the touch trigger; methods skip it when it
		// is absent.
		_touchTrigger = _transform.Find("collider");
		if(rigidbody)
		{
			// Values are captured here and again before each removal, so SetupRigidbody can
			// rebuild the body.
			_massBackup = rigidbody.mass;
			_dragBackup = rigidbody.drag;
			_angularDragBackup = rigidbody.angularDrag;
			_freezeRotationBackup = rigidbody.freezeRotation;
		}
	}

	private void Start()
	{
		ProjectileManager.Instance.Register(this);
	}

	private void EnableTouchTrigger(bool enable)
	{
		if(_touchTrigger)
		{
			_touchTrigger.gameObject.SetActive(enable);
		}
	}

	public void RemoveComponent()
	{
		ProjectileManager.Instance.Unregister(this);
		// Unregistering first keeps the manager from listing a destroyed component; only this
		// component is destroyed, not the GameObject.
		Destroy(this);
	}

	public void OnBreak(Transform t)
	{
		RemoveComponent();
	}

	private void RemoveRigidbody()
	{
		if(rigidbody)
		{
			_massBackup = rigidbody.mass;
			_dragBackup = rigidbody.drag;
			_angularDragBackup = rigidbody.angularDrag;
			_freezeRotationBackup = rigidbody.freezeRotation;
			// Destroy takes effect at the end of the frame, so a throw in the same frame still
			// finds this body and reuses it.
			Destroy(rigidbody);
		}
	}

	private void SetupRigidbody()
	{
		// An existing body is reused or a new one is added, then the saved values are applied.
		Rigidbody body = rigidbody ? rigidbody : gameObject.AddComponent<Rigidbody>();
		body.mass = _massBackup;
		body.drag = _dragBackup;
		body.angularDrag = _angularDragBackup;
		body.freezeRotation = _freezeRotationBackup;
	}

	public void OnPickedUp(CreatureController picker)
	{
		_pickedUp = true;
		_picker = picker;
		RemoveRigidbody();
		EnableTouchTrigger(false);
	}

	public void OnThrow(CreatureController thrower, Vector3 velocity)
	{
		_pickedUp = false;
		_picker = null;
		_thrower = thrower;
		SetupRigidbody();
		rigidbody.velocity = velocity;
		EnableTouchTrigger(true);
		// Contacts with the thrower stay ignored until IgnoreThrowerCollision is called again with
		// false.
		IgnoreThrowerCollision(thrower, true);
	}

	public void IgnoreThrowerCollision(CreatureController thrower, bool ignore)
	{
		// Does nothing when the thrower is gone or either side has no collider.
		if(!thrower || !collider || !thrower.collider)
		{
			return;
		}
		Physics.IgnoreCollision(collider, thrower.collider, ignore);
	}
}
