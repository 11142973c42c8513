using UnityEngine;

/// <summary>
/// Base of the creatures (caveman, cavegirl, bird). Subclasses override the animation hooks they
/// play; a live creature is listed by the ProjectileManager.
/// </summary>
public class CreatureController : MonoBehaviour
{
	public virtual void HandleAlternateIdleAnimation()
	{
	}

	public virtual void Show()
	{
	}

	public virtual void Hide()
	{
	}

	public virtual void OpenMouth()
	{
	}

	public virtual void PlayRunAnimation()
	{
	}

	public virtual void PlayHurtAnimation()
	{
	}

	public virtual void PlayFallAnimation()
	{
	}

	public virtual void PlayLandAnimation()
	{
	}

	public virtual void PlayChargeAnimation()
	{
	}

	public virtual void PlayChargeHitAnimation()
	{
	}

	private void OnEnable()
	{
		ProjectileManager.Instance.Register(this);
	}

	private void OnDisable()
	{
		ProjectileManager.Instance.Unregister(this);
	}
}
