/*
 * Keeps one best score under a PlayerPrefs key, where either a lower or a higher score counts as
 * better. SaveRecord compares the new score with the stored one and overwrites it only when the
 * new score is better.
 */
using UnityEngine;

public class PersistentRecord
{
	private string _id;
	private RecordSorting _sorting;

	public PersistentRecord(string id, RecordSorting sorting)
	{
		_id = id;
		_sorting = sorting;
	}

	private void SetSavedToday()
	{
		string date = string.Format("{0}-{1}-{2}", System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day);
	}

	public void SaveLast(int score)
	{
		SetSavedToday();
	}

	public void SaveRecord(int score)
	{
		if(_sorting == RecordSorting.lowerIsBetter)
		{
			// A missing key always accepts the score; otherwise its default of 0 would beat every
			// positive score.
			if(!PlayerPrefs.HasKey(_id) || score < PlayerPrefs.GetInt(_id))
			{
				SaveLast(score);
				PlayerPrefs.SetInt(_id, score);
			}
		}
		else
		{
			// A missing key reads as 0, so only scores above 0 are saved; for example, a first
			// score of 0 is not stored.
			if(score > PlayerPrefs.GetInt(_id))
			{
				SaveLast(score);
				PlayerPrefs.SetInt(_id, score);
			}
		}
	}
}
