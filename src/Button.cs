using UnityEngine;

/// <summary>
/// A touchable button. Start calls Init; releasing the pointer on it calls OnClick, which by
/// default sends _message to _target, the way the scene's plain buttons are wired.
/// </summary>
public class Button : MonoBehaviour
{
	public Transform _target;
	public string _message;

	private void Start()
	{
		Init();
	}

	protected virtual void Init()
	{
	}

	public virtual void OnClick()
	{
		if(_target)
		{
			_target.SendMessage(_message);
		}
	}

	private void OnMouseUpAsButton()
	{
		OnClick();
	}

	/// <summary>
	/// A hidden button shows nothing and takes no touch.
	/// </summary>
	public void Hide(bool hide)
	{
		foreach(Renderer r in GetComponentsInChildren<Renderer>(true))
		{
			r.enabled = !hide;
		}
		if(collider)
		{
			collider.enabled = !hide;
		}
	}
}
