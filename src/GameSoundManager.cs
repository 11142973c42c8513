/*
 * Singleton holding every gameplay clip as an Inspector field, with one public play call per game
 * event. Private helpers cover playing at a world position, at the listener, or at a position with
 * a pitch. The line sound has start, during and end clips plus a LineSound field, and
 * StartLineSound and EndLineSound are its calls.
 */
using UnityEngine;

public class GameSoundManager : Singleton<GameSoundManager>
{
	public AudioClip _angryBird;
	public AudioClip _fatBird;

	public AudioClip _crushed;
	public AudioClip _crash;
	public AudioClip _land;

	public AudioClip _breakRock;
	public AudioClip _breakCloud;

	public AudioClip _chargehit;

	public AudioClip _creakrubber;
	 
	/// <summary>
	/// Footsteps and kicker cries each hold several clips rather than one.
	/// </summary>
	public AudioClip[] _footsteps;

	public AudioClip _pebbleCollect;

	public AudioClip[] _kickersCry;

	public AudioClip _pugHit;

	public AudioClip _plantEat;
	public AudioClip _plantSpit;

	public AudioClip _startLine;
	public AudioClip _duringLine;
	/// <summary>
	/// Private and not serialized, so the Inspector cannot set it. It is the only field here that
	/// is not an AudioClip or clip array.
	/// </summary>
	LineSound _lineSound;
	public AudioClip _endLine;
	public AudioClip _noMorePaint;

	public AudioClip _newRecord;

	public AudioClip _powerupEgg;

    public AudioClip _bubble;
    public AudioClip _bubblePop;
	
	#region Public Methods
	public void PlayAngryBirdSound()
	{
	}
	
	public void PlayFatBirdSound()
	{
	}
	
	public void PlayCrushedSound(Vector3 position)
	{
	}
	
	public void PlayCrashSound(Vector3 position)
	{
	}
	
	public void PlayLandSound(Vector3 position, string tag)
	{
	}	

    public void PlayBreakSound(Vector3 position, BreakableMaterial material)
	{
	}

	public void PlayChargeHitSound(Vector3 position)
	{
	}

	public void PlayMushroomSound(Vector3 position)
	{
	}	
	
	/// <summary>
	/// One overload takes a world position and the other only a volume. The pebble-collect pair
	/// below splits the same way.
	/// </summary>
	public void PlayFootStepSound(Vector3 position, float volume)
	{
	}
	
	public void PlayFootStepSound(float volume)
	{
	}

	public void PlayPebbleCollectSound(Vector3 position)
	{
	}
	
	public void PlayPebbleCollectSound(float volume)
	{
	}

	/// <summary>
	/// Takes a GameCharacter instead of a position.
	/// </summary>
	public void PlayKickerCrySound(GameCharacter kicker)
	{
	}

	public void PlayPugHitSound(Vector3 position)
	{
	}

	public void PlayPlantEatSound()
	{
	}

	public void PlayPlantChompSound(Vector3 position)
	{
	}
		
	public void PlayPlantSpitSound()
	{
	}
	#endregion
	
	#region Private Helpers
	private void PlaySound(AudioClip soundFX, Vector3 position, float volume)
	{
	}
	
	private void PlaySoundAtListener(AudioClip soundFX, float volume)
	{
	}

	private void PlaySoundWithPitch(AudioClip soundFX, Vector3 position, float volume, float pitch)
	{
	}
	#endregion

	public void StartLineSound() {
	}

	public void EndLineSound()
	{}

	public void PlayNoMorePaintSound()
	{}

	public void PlayNewRecordSound() {
	}

	public void PlayPowerupEggSound()
	{}

    public void PlayBubbleSound() {
    }

    public void PlayBubblePopSound() {
    }
}
