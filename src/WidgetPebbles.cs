/*
 * Pebble counter widget. Each frame it compares the time since the last pickup with the previous
 * frame's value, and a drop means a new pickup. That updates the number text and, unless an
 * animation is already running, starts one. The animation spins and pulses the shown pebble and
 * moves it in stages. It then twice destroys the pebble and shows a new random one from _pebbles.
 */
using UnityEngine;
using System.Collections;

public class WidgetPebbles : Widget {
	public Transform[] _pebbles;
	
	private Transform _pebble;
	private SpriteText _numeralPebbles;
	private int _pebblesCollected = 0;
	
	private bool _animatingPebble = false;
	private float _timePickup;
	
	private void Start() {
		CreateDisplay();
	}
	
	private void CreateDisplay() {
		// Random.Range with int bounds excludes the max, so any index from 0 to Length-1 can be
		// picked; an empty array makes this index throw.
		_pebble = _pebbles[Random.Range(0, _pebbles.Length)];
		_pebble.gameObject.SetActive(true);
		
		_numeralPebbles = transform.Find("pebbles").GetComponent<SpriteText>();
	}
	
	private void UpdateDisplay() {
		// A drop in time since the last pickup means a new pickup; its animation is skipped while
		// another runs.
		if(GameStatsManager.Instance.TimeSinceLastPickup < _timePickup) {
			if(!_animatingPebble) StartCoroutine(PickUpPebble());
			
			// The count is read from the stats rather than incremented, so pickups made while an
			// animation runs still show.
			_pebblesCollected = GameStatsManager.Instance.PebblesPicked;
			
			_numeralPebbles.Text = _pebblesCollected.ToString();
		}
		// Stored after the check, so the next frame compares against this frame's value.
		_timePickup = GameStatsManager.Instance.TimeSinceLastPickup;
	}
	
	private void Update() {
		UpdateDisplay();
	}
	
	private IEnumerator PickUpPebble() {
		_animatingPebble = true;
		
		float timeFallStart = Time.time;
		float timeFallWait = 0.01f;
		// At 450 degrees per second, the 0.01 s wait turns the pebble by only about 4.5 degrees.
		float angularVelocity = 450;
				
		while(Time.time - timeFallStart < timeFallWait) {
			_pebble.Rotate(0, 0, angularVelocity * Time.deltaTime);
			_pebble.localScale = new Vector3(
				Mathf.Abs(20 * Mathf.Sin((Time.time - timeFallStart) / timeFallWait * 360)),
				Mathf.Abs(20 * Mathf.Sin((Time.time - timeFallStart) / timeFallWait * 360)),
				1);
			
			yield return null;
		}
		
		// The pebble is hidden at scale zero and snapped to (-3.2, 2.8), turned to -90 degrees,
		// keeping its z.
		_pebble.localScale = new Vector3(0, 0, 1);
		_pebble.position = new Vector3(
			-3.2f,
			2.8f,
			_pebble.position.z);
		
		_pebble.rotation = Quaternion.Euler(0, 0, -90);
		
		float timeStart = Time.time;
		float timeWait = 0.2f;
		
		// Over 0.2 s it moves by (0.6, 1.7) and grows from 0 to 18; at 0.1 s it is at (-2.9, 3.65)
		// with scale 9.
		while(Time.time - timeStart < timeWait) {
			_pebble.position = new Vector3(
				-3.2f + (Time.time - timeStart) / timeWait * 0.6f,
				2.8f + (Time.time - timeStart) / timeWait * 1.7f,
				_pebble.position.z);
			
			_pebble.localScale = new Vector3(
				18 * ((Time.time - timeStart) / timeWait),
				18 * ((Time.time - timeStart) / timeWait),
				1);
			
			yield return null;
		}
		
		// The end values are set exactly because the last frame rarely lands on 0.2 s.
		_pebble.position = new Vector3(
			-2.6f,
			4.5f,
			_pebble.position.z);
		
		_pebble.localScale = new Vector3(18, 18, 1);
		
		float timeMoveStart = Time.time;
		float timeMoveWait = 0.6f;
		
		// Over 0.6 s the pebble moves by (1.4, -1.1), from (-2.6, 4.5) toward (-1.2, 3.4).
		while(Time.time - timeMoveStart < timeMoveWait) {
			_pebble.position = new Vector3(
				-2.6f + (Time.time - timeMoveStart) / timeMoveWait * 1.4f,
				4.5f - (Time.time - timeMoveStart) / timeMoveWait * 1.1f,
				_pebble.position.z);
			
			yield return null;
		}
		
		Destroy(_pebble.gameObject);
		
		CreateDisplay();
		
		// The new pebble starts at (-1.4, 3.4), 0.2 left of where the previous stage ended.
		_pebble.position = new Vector3(
			-2.6f + 1.2f,
			4.5f - 1.1f,
			_pebble.position.z);
		
		_pebble.localScale = new Vector3(18, 18, 1);
		
		float timeGoalStart = Time.time;
		float timeGoalWait = 0.5f;
		
		// Lerps from the start toward a target whose y rises over time. At fraction 0.5 the target
		// is (0.4, 6.5), so the pebble is at (-0.5, 4.95).
		while(Time.time - timeGoalStart < timeGoalWait) {
			_pebble.position = Vector3.Lerp(
				new Vector3(
					-2.6f + 1.2f,
					4.5f - 1.1f,
					_pebble.position.z),
				new Vector3(
					-2.6f + 3,
					4.5f + (Time.time - timeGoalStart) / timeGoalWait * 4,
					_pebble.position.z), (Time.time - timeGoalStart) / timeGoalWait);
		
			yield return null;
		}
		
		Destroy(_pebble.gameObject);
		
		CreateDisplay();
		
		// Only after the second replacement can a new pickup start the animation again.
		_animatingPebble = false;
	}
}
