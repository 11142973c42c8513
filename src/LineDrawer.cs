/*
 * Caches the mesh filter and renderer in Awake, finds the sibling Line in Start, and scrolls a
 * texture offset downward every frame.
 */
using UnityEngine;

public class LineDrawer : MonoBehaviour
{
	private Line _line = null;
	protected MeshFilter _meshFilter;
	protected MeshRenderer _meshRenderer;
	private int _lastCount = -1;

	private float _textureOffset = 0;

	public void Awake()
	{
		if(!_meshFilter)
		{
			_meshFilter = GetComponent<MeshFilter>();
			_meshRenderer = GetComponent<MeshRenderer>();
		}
	}

	public void Start()
	{
		_line = GetComponent<Line>();
	}

	private void ScrollTextureOffset()
	{
		// The offset drops by deltaTime squared over 32 each frame, about 0.0000087 at 60 fps; per
		// second that is about 0.00052 at 60 fps and 0.001 at 30 fps.
		_textureOffset -= Time.deltaTime * Time.deltaTime / 32f;
	}

	public void Draw()
	{
		ScrollTextureOffset();
	}

	public void Update()
	{
		Draw();
	}
}
