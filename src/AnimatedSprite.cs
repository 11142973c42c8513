using UnityEngine;

public class AnimatedSprite : MonoBehaviour
{
  private int _tileX = 1; // How many tiles does this sprite have on the X?
  private int _tileY = 1; // How many tiles does this sprite have on the Y?
  private GameObject _spritePivot;
  private GameObject _sprite;

  private float _animTime;   // How long has the current animation been running?
  private float _animDuration = 1.0f; // How long is the entire animation?
  private float _animSpeed = 1.0f;    // How fast should the animation play?
  private int[] _animFrames; // Frame indices of the animation.
  private int _animFrame; // Current frame of the animation.
  private int _animType = 0;
  private bool _flipX = false;
  private bool _flipY = false;

  // Use this for initialization
  void Start()
  {
    Renderer r = gameObject.GetComponentInChildren<Renderer>();
    _sprite = r.gameObject;
    _spritePivot = r.transform.parent.gameObject;
    // The tile count comes from the sprite's local scale; for example a scale of 0.25 gives 4
    // tiles.
    _tileX = (int)(1.0f / _sprite.transform.localScale.x);
    _tileY = (int)(1.0f / _sprite.transform.localScale.y);
  }

  public void SetFrame(int index)
  {
    _animFrame = index;
    // Frames run row by row; for example frame 5 with 4 columns gives x=1 and y=1.
    float x = (float)(_animFrame % _tileX);
    float y = (float)(_animFrame / _tileX);

    _sprite.renderer.material.SetTextureOffset("_MainTex", new Vector2(0, 0));
    // A scale of -1 on X is the default; a flip sets it to +1 and shifts the offset by one tile.
    _sprite.renderer.material.SetTextureScale("_MainTex", new Vector2(-1.0f, +1.0f));

    if (_flipY == true)
    {
      if(_flipX == true)
        _sprite.renderer.material.SetTextureOffset("_MainTex", new Vector2(x * _sprite.transform.localScale.x + _sprite.transform.localScale.x, y * _sprite.transform.localScale.y + _sprite.transform.localScale.y));
      else
        _sprite.renderer.material.SetTextureOffset("_MainTex", new Vector2(x * _sprite.transform.localScale.x, y * _sprite.transform.localScale.y + _sprite.transform.localScale.y));
    }
    else
    {
      if(_flipX == true)
        _sprite.renderer.material.SetTextureOffset("_MainTex", new Vector2(x * _sprite.transform.localScale.x + _sprite.transform.localScale.x, y * _sprite.transform.localScale.y));
      else
        _sprite.renderer.material.SetTextureOffset("_MainTex", new Vector2(x * _sprite.transform.localScale.x, y * _sprite.transform.localScale.y));
    }

    if (_flipX == true)
      _sprite.renderer.material.SetTextureScale("_MainTex", new Vector2(1.0f, +1.0f));

    if (_flipY == true)
      _sprite.renderer.material.SetTextureScale("_MainTex", new Vector2(_sprite.renderer.material.GetTextureScale("_MainTex").x, -1.0f));
  }

  public void ResetFrame()
  {
    _animTime = 0.0f;   // How long has the current animation been running?
    _animDuration = 1.0f; // How long is the entire animation?
    _animSpeed = 1.0f;    // How fast should the animation play?
    _animFrames = new int[1] { 0 }; // Frame indices of the animation.
    _animFrame = 0; // Current frame of the animation.
    _flipX = false;
    _flipY = false;
    _animType = 0;
  }

  public void SetFrames(int[] aFrames)
  {
    _animType = 0;
    _animFrames = aFrames;
  }

  public void SetFlipX(bool mirror)
  {
    _flipX = mirror;
    if (mirror == true)
    {
      // A horizontal flip also turns the pivot 180° about Y.
      _spritePivot.transform.rotation = Quaternion.AngleAxis(180.0f, Vector3.up);
    }
    else
    {
      _spritePivot.transform.rotation = Quaternion.identity;
    }
  }

  public void SetFlipY(bool mirror)
  {
    _flipY = mirror;
  }

  public void SetAnchor(float x, float y)
  {
    _spritePivot.transform.localPosition = new Vector3(x, y, 0.0f);
  }

  public void SetAnchor(Vector2 v)
  {
    _spritePivot.transform.localPosition = new Vector3(v.x, v.y, 0.0f);
  }

  public void SetAnimSpeed(float speed)
  {
    _animSpeed = speed;
  }

  void Update()
  {
    if (_animType == 1) //PlayAnimation
    {
      _animTime += Time.deltaTime * _animSpeed;
      // Stops at the end and keeps the last frame; a reversed animation counts down instead.
      if (_animTime >= _animDuration) // Is the animation finished?
      {
        enabled = false;
        _animTime = _animDuration;
      }
      // The index is clamped so that reaching exactly the duration still picks the last frame.
      SetFrame(_animFrames[ Mathf.Clamp(Mathf.FloorToInt(_animFrames.Length * _animTime / _animDuration), 0, _animFrames.Length - 1) ]); // Set the current frame
    }
  }

  public void PlayAnimation(float aDuration, int[] aFrames, AnimatedSpriteMode mode)
  {
    _animType = 1;
    _animTime = 0.0f;
    _animDuration = aDuration;
    _animFrames = aFrames;
    _animFrame = 0;
    if (mode == AnimatedSpriteMode.NORMAL)
    {
      _animSpeed = 1.0f;
    }
    else if (mode == AnimatedSpriteMode.REVERSED)
    {
      _animSpeed = -1.0f;
      // Reverse play starts at the end with negative speed.
      _animTime = aDuration;
    }

    this.enabled = true;
  }
}
