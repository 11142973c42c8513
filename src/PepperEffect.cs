using UnityEngine;

public partial class PepperEffect : MonoBehaviour
{
	private bool _hide = false;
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
}
