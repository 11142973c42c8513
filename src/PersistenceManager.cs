/*
 * Singleton that stores game settings in PlayerPrefs, each under its own key. Money is cached in
 * memory and written through on every change. Creature, world, character and the tutorial flag are
 * read from PlayerPrefs on every get. Unlocks are stored as 1 under a prefixed key, and the best
 * distance goes through a PersistentRecord that keeps the higher value. Keys that are not stored
 * read as 0, so the default enum choice is value 0 and the tutorial counts as not shown.
 */
using UnityEngine;

public class PersistenceManager : Singleton<PersistenceManager>
{
	private const string _soundsVolumeKey = "_soundsVolumeKey";
	private const string _musicVolumeKey = "_musicVolumeKey";
	private const string _moneyKey = "_moneyKey";
	private const string _creatureKey = "_creatureKey";
	private const string _worldKey = "_worldKey";
	private const string _characterKey = "_characterKey";
	private const string _tutorialShownKey = "_tutorialShownKey";
	private const string _bestDistanceKey = "_bestDistanceKey";
	/// <summary>
	/// An item key k is stored as this prefix followed by k.
	/// </summary>
	private const string _unlockedKeyPrefix = "_unlocked_";
	private int _musicVolumeCache = 5;
	private int _soundsVolumeCache = 5;
	private int _money;
	private PersistentRecord _bestDistance;

	protected override void Init()
	{
		// A missing key reads as 0, so a first run starts with no money.
		_money = PlayerPrefs.GetInt(_moneyKey);
		// The higher score wins; BestDistance reads the same key directly.
		_bestDistance = new PersistentRecord(_bestDistanceKey, RecordSorting.higherIsBetter);
	}
	
	
	public int MusicVolumeSetting { set {
		}
	}

	public int SoundsVolumeSetting { set {
		}
	}

	public void SetBestDistance(int record)
	{
		_bestDistance.SaveRecord(record);
	}

	public int BestDistance { get { return PlayerPrefs.GetInt(_bestDistanceKey); } }

	public int Money { get { return _money; } set {
			_money = value;
			// Every assignment is written through; the cached value is loaded only in Init.
			PlayerPrefs.SetInt(_moneyKey, value);
		}
	}

	/// <summary>
	/// The enum is stored as its int value, and an unset key gives enum value 0.
	/// </summary>
	public ShopItemCreature Creature { get { return (ShopItemCreature)PlayerPrefs.GetInt(_creatureKey); } set {
			PlayerPrefs.SetInt(_creatureKey, (int)value);
		}
	}

	public ShopItemWorld World { get { return (ShopItemWorld)PlayerPrefs.GetInt(_worldKey); } set {
			PlayerPrefs.SetInt(_worldKey, (int)value);
		}
	}

	public GameCharacter Character { get { return (GameCharacter)PlayerPrefs.GetInt(_characterKey); } set {
			PlayerPrefs.SetInt(_characterKey, (int)value);
		}
	}

	public void Unlock(string key)
	{
		PlayerPrefs.SetInt(_unlockedKeyPrefix + key, 1);
	}

	public bool IsUnlocked(string key)
	{
		// Any stored value other than 1, including a missing key, counts as locked.
		return PlayerPrefs.GetInt(_unlockedKeyPrefix + key) == 1;
	}

	public void Save()
	{
		// Writes PlayerPrefs out; the setters above do not call this themselves.
		PlayerPrefs.Save();
	}

	public bool TutorialShown { get { return PlayerPrefs.GetInt(_tutorialShownKey) == 1; } set {
			// Stored as 1 or 0, and an unset key reads as false.
			PlayerPrefs.SetInt(_tutorialShownKey, value ? 1 : 0);
		}
	}
	
	private void MaybeUploadRecord(int total)
	{
	}

	public bool AskedToLikeFacebook { set {
		}
	}

	public void NotifyVideoError()
	{
	}

	public void IncrementVideoRewardAmount(int amount)
	{
	}
}
