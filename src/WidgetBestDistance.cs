/*
 * Keeps the saved best distance from Start. Once the run reaches it, the label shows the label's
 * original text followed by the run's distance; until then the label keeps its authored text.
 */
using UnityEngine;

public class WidgetBestDistance : MonoBehaviour {
	private SpriteText _text;
	
	private int _distance = 0;
	private string _prefix;
	
	private bool _broken = false;
	
	private void Awake() {
		_text = transform.Find("best").GetComponent<SpriteText>();		
		_prefix = _text.Text;
	}
	
	private void Start() {
		_distance = PersistenceManager.Instance.BestDistance;
	}
	
	private void FixedUpdate() {
		if(GameStatsManager.Instance.Distance >= _distance)
			_text.Text = _prefix + GameStatsManager.Instance.Distance.ToString("N2") + " ft.";
	}
}
