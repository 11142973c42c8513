using UnityEngine;

/// <summary>
/// The running level: how far the game camera scrolled this physics step, the power-ups
/// taken, and the kicker of each character (_kickers is indexed by GameCharacter).
/// </summary>
public class LevelManager : Singleton<LevelManager>
{
	public Transform[] _kickers;

	private static float _delta = 0f;
	private float _lastX;

	public static float GetDelta { get { return _delta; } }

	/// <summary>
	/// Scroll speed in units per second.
	/// </summary>
	public static float GetSpeed()
	{
		return _delta / Time.fixedDeltaTime;
	}

	/// <summary>
	/// True while the loader is busy.
	/// </summary>
	public static bool LoadIndicator { get { return LoadingManager.IsLoading; } }

	protected override void Init()
	{
		_delta = 0f;
	}

	private void Start()
	{
		_lastX = GameManager.Instance._camera.transform.position.x;
	}

	/// <summary>
	/// Runs before the spawners' steps, so they all read this step's delta.
	/// </summary>
	private void FixedUpdate()
	{
		float x = GameManager.Instance._camera.transform.position.x;
		_delta = x - _lastX;
		_lastX = x;
	}

	/// <summary>
	/// Starts the power-up's effect at the strength of its saved level.
	/// </summary>
	public static void TakePowerup(ShopItemPowerup powerup)
	{
		float val = powerup.GetSetting().val;
		Transform player = GetPlayer().transform;
		switch(powerup)
		{
		case ShopItemPowerup.egg:
			LineDrawingManager.Instance.OnEggCollected(val);
			break;
		case ShopItemPowerup.clock:
			HudPaintLevel.Instance.FreezeTime(val);
			LineDrawingManager.Instance.FreezeTimeInk();
			break;
		case ShopItemPowerup.bubble:
			SpecialFXManager.Instance.StartBubbleEffect(player);
			break;
		case ShopItemPowerup.pepper:
			SpecialFXManager.Instance.StartPepperEffect(player);
			break;
		case ShopItemPowerup.magnet:
			SpecialFXManager.Instance.StartMagnetEffect(player);
			break;
		}
	}

	/// <summary>
	/// Saves the character and shows its kicker alone.
	/// </summary>
	public static YieldInstruction SetCharacter(GameCharacter character)
	{
		PersistenceManager.Instance.Character = character;
		for(int i = 0; i < Instance._kickers.Length; ++i)
		{
			Instance._kickers[i].gameObject.SetActive(i == (int)character);
		}
		return new WaitForEndOfFrame();
	}

	public static GameObject GetPlayer()
	{
		return Instance._kickers[(int)PersistenceManager.Instance.Character].gameObject;
	}
}
