using UnityEngine;

public class WidgetBestDistance : MonoBehaviour {
	private SpriteText _text;
	
	private int _distance = 0;
	private string _prefix;
	
	private bool _broken = false;
	
	private void Awake() {
		_text = transform.Find("best").GetComponent<SpriteText>();		
		// The text set in the scene becomes the fixed prefix for every later update.
		_prefix = _text.Text;
	}
	
	private void Start() {
		LocalData data = new LocalData();
		data.Reload();
		_distance = data.BestDistance;
	}
	
	private void FixedUpdate() {
		// Shows the live distance only once it reaches the best loaded at start.
		if(GameStatsManager.instance.Distance >= _distance)
			_text.Text = _prefix + GameStatsManager.instance.Distance.ToString("N2") + " ft.";
	}
}
