using UnityEngine;
using System.Collections;

public partial class PepperEffect : MonoBehaviour
{
	private bool _hide = false;
	public CreatureController _creature;
	private Renderer _renderer;
	public ParticleEmitter[] _particleEmitter;

	private void Awake()
	{
		_renderer = GetComponent<Renderer>();
	}
	
	/// <summary>
	/// Activates the object before starting the coroutine, because coroutines cannot start on
	/// inactive objects.
	/// </summary>
	public void Show(Transform follow)
	{
		gameObject.SetActive(true);
		StartCoroutine(DropFlames());
	}

	public void Hide()
	{
		_hide = true;
	}

	/// <summary>
	/// Drops a burst of flames from each emitter every 0.1 s until hidden.
	/// </summary>
	private IEnumerator DropFlames()
	{
		while(!_hide)
		{
			foreach(ParticleEmitter emitter in _particleEmitter)
			{
				emitter.Emit();
			}
			yield return new WaitForSeconds(0.1f);
		}
	}

	/// <summary>
	/// Follows its creature.
	/// </summary>
	private void LateUpdate()
	{
		if(_creature)
		{
			transform.position = _creature.transform.position;
		}
	}
}
