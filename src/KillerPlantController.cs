/*
 * Runs a plant that eats whatever enters its mouth. Awake links the Mouth child's KillerPlantMouth
 * back to this controller. The mouth's trigger, and animation events added once to the bite clips,
 * call OnMouthTrigger. That method makes the mouth solid and starts EatFood. EatFood fades and
 * jitters the victim while the bite animation runs, optionally fades it back, waits for the
 * animations to end and then destroys the victim. SpitFood cancels EatFood and plays the spit
 * clip. OnEnable re-arms the mouth, applies the spike setting and returns to idle.
 */
using UnityEngine;
using System;
using System.Collections;

public class KillerPlantController : MonoBehaviour
{
	public bool _hasSpikes;

	private Animation _animation;
	public Transform[] _spikes;

	private Transform _head;
	private KillerPlantMouth _mouth;
	private VictimController _eatenVictim;

	/// <summary>
	/// The events are added to the clip objects themselves, so this static flag stops any later
	/// OnEnable, on this plant or another, from adding them again.
	/// </summary>
	private static bool _animationEventsConfigured = false;
	private void SetupSpikes()
	{
		// Spikes are only ever hidden here; a plant with spikes keeps whatever active state its
		// spike objects already have.
		if(!_hasSpikes)
		{
			HideSpikes();
		}
	}
	
	public void SetSpitVelocity(Vector3 velocity)
	{
		rigidbody.velocity = velocity;
	}

	protected void AddAnimationEvent(string anim, float time, string eventName)
	{
		// The indexer returns null when there is no state with that name, so .clip then throws.
		AnimationClip clip = _animation[anim].clip;
		AnimationEvent ev = new AnimationEvent();
		ev.functionName = eventName;
		ev.time = time;
		// DontRequireReceiver means no error is raised if nothing on the object handles the event.
		ev.messageOptions = SendMessageOptions.DontRequireReceiver;
		clip.AddEvent(ev);
	}

	private void Awake()
	{
		_animation = animation;
		// The hierarchy must contain Body/Head with a Mouth child that has a KillerPlantMouth;
		// otherwise Awake throws.
		_head = transform.FindChild("Body/Head");
		_mouth = _head.FindChild("Mouth").GetComponent<KillerPlantMouth>();
		_mouth.SetController(this);
	}

	private void PlayChompSound()
	{
		UnityExtended.GetComponentInChildren<AudioSource>(transform).SendMessage("Play");
	}

	private void HideSpikes()
	{
		foreach(Transform spike in _spikes)
		{
			spike.gameObject.SetActive(false);
		}
	}

	private void ShowSpikes()
	{
		foreach(Transform spike in _spikes)
		{
			spike.gameObject.SetActive(true);
		}
	}

	public void OnMouthTrigger(GameObject other)
	{
		// Null or destroyed objects are ignored, so calls without a target do nothing.
		if(!other)
		{
			return;
		}
		_eatenVictim = other.GetComponent<VictimController>();
		PlayChompSound();
		// Making the mouth collider solid stops further trigger calls while a victim is being
		// eaten; OnEnable turns it back into a trigger.
		_mouth.RemoveCollision();
		// Starting by name lets SpitFood stop it with StopCoroutine("EatFood"), which only stops
		// coroutines that were started by string.
		StartCoroutine("EatFood");
	}

	public void OnEnable()
	{
		if(!_animationEventsConfigured)
		{
			AddAnimationEvent("Plant_Bite_Full", 0.5f, "OnMouthTrigger");
			AddAnimationEvent("Plant_Bite_Half", 0.4f, "OnMouthTrigger");
			AddAnimationEvent("Plant_Spikey_Bit_Full", 0.7f, "OnMouthTrigger");
			AddAnimationEvent("Plant_Normal_Spit_Full", 0.55f, "SpitFoodDelayed");
			_animationEventsConfigured = true;
		}

		_mouth.AddCollision();
		SetupSpikes();
		_animation.Play("Plant_Idle");
	}

	private IEnumerator EatFood()
	{
		_animation.Play("Plant_Bite_Half");
		_eatenVictim.CollidersEnabled = false;
		// show is true when the bite state is already disabled right after Play; it chooses the
		// jitter range and whether the fade-back loop runs.
		bool show = !_animation["Plant_Bite_Half"].enabled;
		Vector3 startPosition = _eatenVictim.transform.position;
		Transform[] parts = UnityExtended.GetComponentsInDescendants<Transform>(_eatenVictim.gameObject); 
		// Each material slot of each part loses 0.1 alpha per 0.05 s step, so an opaque slot takes
		// ten steps (half a second) unless the bite animation ends first.
		for(int partIndex = 0; partIndex < parts.Length; ++partIndex)
		{
			Transform part = parts[partIndex];
			for(int materialIndex = 0; materialIndex < part.renderer.materials.Length; ++materialIndex)
			{
				while(_animation["Plant_Bite_Half"].enabled && 0f < part.renderer.materials[materialIndex].color.a)
				{
					Color color = part.renderer.materials[materialIndex].color;
					color.a -= 0.1f;
					// Every descendant receives the colour at the current material index, so each
					// one needs a renderer with at least that many materials.
					Transform[] children = _eatenVictim.GetComponentsInDescendants<Transform>();
					for(int childIndex = 0; childIndex < children.Length; ++childIndex)
					{
						Transform child = children[childIndex];
						child.renderer.materials[materialIndex].color = color;
						float offset = UnityEngine.Random.Range(365f, 425f);
						// x is set to a random value from 365 to 425 when show is true, or from
						// -35 to 25 once 400 is subtracted.
						child.localPosition = new Vector3(offset - ((!show) ? 400 : 0), child.localPosition.y, child.localPosition.z);
					}
					yield return new WaitForSeconds(0.05f);
				}
			}
		}
		// The victim goes back to where it was when eating began, and every material is then made
		// fully transparent.
		_eatenVictim.transform.position = startPosition;
		for(int partIndex = 0; partIndex < parts.Length; ++partIndex)
		{
			Transform part = parts[partIndex];
			for(int materialIndex = 0; materialIndex < part.renderer.materials.Length; ++materialIndex)
			{
				Color color = part.renderer.materials[materialIndex].color;
				color.a = 0f;
				part.renderer.materials[materialIndex].color = color;
			}
		}
		float fadeProgress = 0f;
		// This loop runs 100 steps of 0.05 s, about 5 s, and each step moves alpha 1% of the way
		// toward 1, so alpha ends near 1 - 0.99^100, about 0.63.
		while(show && fadeProgress < 1f)
		{
			for(int partIndex = 0; partIndex < parts.Length; ++partIndex)
			{
				Transform part = parts[partIndex];
				for(int materialIndex = 0; materialIndex < part.renderer.materials.Length; ++materialIndex)
				{
					Color color = part.renderer.materials[materialIndex].color;
					color.a = Mathf.Lerp(color.a, 1f, 0.01f);
					part.renderer.materials[materialIndex].color = color;
				}
			}
			fadeProgress += 0.01f;
			yield return new WaitForSeconds(0.05f);
		}
		// The coroutine waits for the current clip, plays the default clip and waits for it too,
		// and only then releases and destroys the victim.
		while(_animation.isPlaying)
		{
			yield return null;
		}
		_animation.Play();
		while(_animation.isPlaying)
		{
			yield return null;
		}
		_eatenVictim.CollidersEnabled = true;
		_eatenVictim._isStuck = false;
		Destroy(_eatenVictim.gameObject);
	}

	private void SpitFood()
	{
		// Any eating run in progress is cancelled before the spit clip plays.
		StopCoroutine("EatFood");
		_animation.Play("Plant_Normal_Spit_Full");
	}
}
