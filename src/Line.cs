/*
 * Represents one drawn line as a singly linked list of LinePoint objects, from _firstPoint to the
 * tail in _previousPoint. StartLine creates the head. Each AddPoint appends a point and, when
 * missing, a CollisionCheck child used as a probe. On each physics step CheckCollision sweeps that
 * probe along the segments and destroys the whole line if terrain overlaps it. Each step also
 * starts a CheckStateAsync coroutine that marks the line once its victim falls behind the camera
 * and destroys it 2 s later. The victim is told when the line changes, when it starts following
 * the line and when it leaves it.
 */
using UnityEngine;
using System.Collections;

public class Line : MonoBehaviour
{
	private LinePoint _firstPoint = null;
	private LinePoint _previousPoint = null;
	public Material _lineMaterial = null;
	private bool _lineLocked = false;
	private bool _drawFinished = false;
	private bool _triggered = false;
	private int _numberOfPoints = 0;
	private GameCameraController _camera = null;
	private VictimController _victim = null;
	private Bounds _bounds;
	private bool _destroySentinel = false;
	private bool _dirty = false;

	/// <summary>
	/// Static and shared by all lines, so every LinePoint object gets a distinct name.
	/// </summary>
	private static int _pointCount = 0;

	public void FixedUpdate()
	{
		CheckCollision();
		// A new coroutine starts on every physics step, so several run at once, each finishing 2 s
		// after it began.
		StartCoroutine("CheckStateAsync");
	}

	private IEnumerator CheckStateAsync()
	{
		bool hasCamera = _camera;
		// The line is marked once the victim's x is below the camera's x minus its xNear; once
		// marked, any coroutine that wakes later destroys it.
		if(hasCamera && _victim.transform.position.x < _camera.transform.position.x - _camera.xNear)
		{
			_destroySentinel = true;
		}

		yield return new WaitForSeconds(2f);
		if(_destroySentinel)
		{
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// StartLine must be called before AddPoint, which appends after _previousPoint.
	/// </summary>
	public void StartLine(Vector3 position)
	{
		// Points are created as root objects rather than children of the line, so their local and
		// world positions are the same.
		LinePoint newPoint = new GameObject("LinePoint_" + _pointCount).AddComponent<LinePoint>();
		++_pointCount;
		newPoint.transform.position = position;
		_firstPoint = newPoint;
		_previousPoint = newPoint;
		
		if(_victim)
		{
			_victim.OnChangeLine(this);
		}
	}

	public void EndLine()
	{
		// After drawing has finished, EndLine does nothing.
		if(!_drawFinished)
		{
			_lineLocked = true;
		}
	}

	public void CheckCollision()
	{
		// Check for terrain collision
		if(_firstPoint && !_triggered && !_drawFinished && transform.FindChild("CollisionCheck"))
		{
			// The line hierarchy is moved onto CollidersForLineLayer for the sweep and back onto
			// DefaultLayer afterwards.
			UnityExtended.SetLayer(transform, "CollidersForLineLayer");
			Transform lineCollider = transform.FindChild("CollisionCheck");
			// Lines made by LineDrawingManager are placed at the origin, so world point positions
			// also work as local positions for the probe.
			lineCollider.transform.localPosition = _firstPoint.transform.position;
			BoxCollider boundsCollider = lineCollider.GetComponent<BoxCollider>();
			vp_SelfCollisionResolver selfCollider = lineCollider.GetComponent<vp_SelfCollisionResolver>();
			selfCollider.enabled = false;
			LinePoint nextPoint = _firstPoint.GetNext();

			float deltaX = 0f;
			float deltaY = 0f;
			int collisionsFound = 0;
			int terrainMask = UnityExtended.BitMaskFromStringArray(WorldMaterialInfo.Simple);
			// The sweep walks the segments in turn. The probe is stretched to each segment; for
			// example, a start of (0,0), a next point of (3,4) and a box of size 1 give a scale of
			// (3,4,1). A radius-1 sphere at the probe is tested against the terrain layers, and
			// then the probe moves on to the next point.
			while(nextPoint)
			{
				Vector3 nextPosition = nextPoint.transform.localPosition;
				deltaX = nextPosition.x - lineCollider.transform.localPosition.x;
				deltaY = nextPosition.y - lineCollider.transform.localPosition.y;
				lineCollider.transform.localScale = new Vector3(deltaX / boundsCollider.size.x, deltaY / boundsCollider.size.y, 1f);
				Collider[] hits = Physics.OverlapSphere(lineCollider.transform.position, 1f, terrainMask);
				if(hits.Length > 0)
				{
					++collisionsFound;
				}
				lineCollider.transform.localPosition = nextPosition;
				nextPoint = nextPoint.GetNext();
			}
			UnityExtended.SetLayer(transform, "DefaultLayer");
			// A single terrain hit anywhere on the line is enough to destroy the whole line.
			if(collisionsFound > 0)
			{
				_destroySentinel = true;
				Destroy(gameObject);
				Debug.LogError("DEAD LINE!!");
			}
			selfCollider.enabled = true;

			// The probe is destroyed after each sweep; AddPoint builds a new one, so the sweep
			// runs again only after more points are added.
			Destroy(lineCollider.gameObject);
		}
	}

	public void OnFollowLine()
	{
		// Setting the triggered flag stops further terrain sweeps; for lines placed at the origin,
		// the Y value passed to the victim is 0.
		_triggered = true;
		_victim.LockYVelocity(transform.position.y);
	}

	public void OnLeaveLine()
	{
		_victim.OnChangeLine(null);
		_victim.UnlockYVelocity();
	}

	public void AddPoint(Vector3 position)
	{
		// When inking, create background collider if not present
		if(transform.FindChild("CollisionCheck") == null)
		{
			// The probe is created once per sweep cycle as a trigger box on the line's own layer.
			GameObject go = new GameObject("CollisionCheck");
			go.transform.parent = transform;
			go.transform.localPosition = Vector3.zero;
			go.layer = this.gameObject.layer;
			BoxCollider boundsCollider = go.AddComponent<BoxCollider>();
			vp_SelfCollisionResolver selfCollider = go.AddComponent<vp_SelfCollisionResolver>();
			selfCollider.Setup();
			boundsCollider.isTrigger = true;
		}

		// Post-increment here and pre-increment in StartLine each advance the shared counter once
		// per point.
		LinePoint newPoint = new GameObject("LinePoint_" + _pointCount++).AddComponent<LinePoint>();
		newPoint.transform.position = position;
		if(newPoint.transform.localPosition.x > .1f || newPoint.transform.localPosition.y > .1f)
		{
			Debug.LogError("MISPLACED POINT!");
		}
		// The new point is appended at the tail; only forward links are set.
		_previousPoint.SetNextPoint(newPoint);
		_previousPoint = newPoint;
		
		// Any attached victim is told about the changed line after every new point.
		if(_victim)
		{
			_victim.OnChangeLine(this);
		}
	}

	public void ClearDirty() { _dirty = false; }

	public LinePoint GetFirstPoint() { return _firstPoint; }
}
