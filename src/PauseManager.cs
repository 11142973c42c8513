/*
 * Pauses by setting the time scale to 0 and showing the pause menu, and resumes by undoing both;
 * the flag makes repeated calls do nothing.
 */
using UnityEngine;

public class PauseManager : Singleton<PauseManager> {
	private bool _paused = false;
	
	protected override void Init() {
	}
	
	public void Pause() {
		if(!_paused) {
			Time.timeScale = 0;
			_paused = true;
			
			// show pause menu
			PauseMenu.Instance.Show();
		}
	}
	
	public void Resume() {
		if(_paused) {
			Time.timeScale = 1;
			_paused = false;
			
			// hide pause menu
			PauseMenu.Instance.Hide();
		}
	}
}
