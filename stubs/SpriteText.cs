// Stand-in for the EZ GUI SpriteText label: it keeps its text and colour; Hide turns its
// renderer off and on. Nothing is drawn.
using UnityEngine;

public class SpriteText : MonoBehaviour
{
  [SerializeField] private string _text = "";
  [SerializeField] private Color _color = Color.white;
  private bool _hidden;

  public string Text { get { return _text; } set { _text = value; } }
  public Color Color { get { return _color; } set { _color = value; } }
  public bool IsHidden { get { return _hidden; } }

  /// <summary>Rebuilds the label's mesh in the plugin; there is no mesh here.</summary>
  public void Invalidate() { }

  public void Hide(bool hide)
  {
    _hidden = hide;
    if (renderer != null) renderer.enabled = !hide;
  }
}
