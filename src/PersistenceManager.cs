using UnityEngine;

/// <summary>
/// Holds saved settings, money and the current selections. Volume caches start at 5.
/// </summary>
public class PersistenceManager : Singleton<PersistenceManager>
{
	private const string _soundsVolumeKey = "_soundsVolumeKey";
	private const string _musicVolumeKey = "_musicVolumeKey";
	private int _musicVolumeCache = 5;
	private int _soundsVolumeCache = 5;
	private int _money;

	protected override void Init()
	{
	}
	
	
	/// <summary>
	/// The setter has an empty body.
	/// </summary>
	public int MusicVolumeSetting { set {
		}
	}

	public int SoundsVolumeSetting { set {
		}
	}

	public void SetBestDistance(int record)
	{
	}

	public int Money { set {
		}
	}

	public ShopItemCreature Creature { set {
		}
	}

	public ShopItemWorld World { set {
		}
	}

	public GameCharacter Character { set {
		}
	}

	/// <summary>
	/// Loading configs set this while unloading a scene.
	/// </summary>
	public bool TutorialShown { set {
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
