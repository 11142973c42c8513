/*
 * Singleton that turns player input into Line objects, but only while the persisted character is
 * caveman. It meters a paint level between 0 and 1: drawing spends it and idle steps refill it. On
 * each physics step exactly one case applies, in this order. Release, or pressing with an empty
 * tank, ends the line. Freeze-time drawing adds points only where colliders allow it. Freeze time
 * without pressing ends the line. Normal pressing draws. Otherwise paint recovers. AddPaint clamps
 * the level, sends it to both line materials, and disables drawing at 0.01 or below.
 */
using UnityEngine;

internal class LineDrawingManager : Singleton<LineDrawingManager>
{
	private static int _lineCount = 0;
	public bool _debugMode = false;
	private Line _currentLine = null;
	public Material _lineMaterial;
	public Material _lineFreeInkMaterial;
	public Transform _lineMarkerStart;
	public Transform _lineMarkerEnd;
	private bool _freezeTime = false;
	private bool _wasDrawing = false;
	private float _timeWasDrawing = 0f;
	private bool _drawDisabled = false;
	private GameCameraController _camera = null;
	private float _paintLevel = 0f;

	/// <summary>
	/// Keeps the regular material from Init so that RegularInk can switch back after FreezeTimeInk
	/// has replaced _lineMaterial.
	/// </summary>
	public Material LineMaterial { get; private set; }

	/// <summary>
	/// The tank starts full.
	/// </summary>
	protected override void Init()
	{
		_paintLevel = 1f;
		LineMaterial = _lineMaterial;
	}

	private void StartLine(Vector3 position)
	{
		// Each line object sits at the world origin, so point world positions can be used as
		// positions in line space.
		GameObject lineObject = new GameObject("Line_" + _lineCount++);
		lineObject.transform.position = Vector3.zero;
		_currentLine = lineObject.AddComponent<Line>();
		_currentLine.tag = "LineCollider";
		_currentLine.gameObject.layer = LayerMask.NameToLayer("CollidersForLineLayer");

		_currentLine.StartLine(position);
		_lineMarkerStart.position = position;
		// This re-enters AddLinePoint, which runs the terrain check again and, since a current
		// line now exists, appends a second point at the start position; a new line therefore
		// begins with two points in the same place.
		AddLinePoint(position);
	}

	private void AddLinePoint(Vector3 position)
	{
		// Nothing is drawn while drawing is disabled by an empty tank, or when the persisted
		// character is not caveman.
		if(_drawDisabled || PersistenceManager.Instance.Character != GameCharacter.caveman)
		{
			return;
		}

		// The ray starts half the camera height plus 1 above the point and 10 units back in z, and
		// points down and forward at 45 degrees. A terrain hit, or a point inside the player's
		// approach colliders, ends the line instead of extending it.
		RaycastHit hit;
		bool terrainHit = Physics.Raycast(position + new Vector3(0f, GameManager.Instance._camera._height / 2f + 1f, -10f), -Vector3.up + Vector3.forward, out hit, Mathf.Infinity,
											UnityExtended.BitMaskFromStringArray(WorldMaterialInfo.Simple));
		if(terrainHit || GameObject.FindWithTag("Player").GetComponent<SceneElementsHelpers>().CollidersContainApproach(position))
		{
			EndLine();
			return;
		}

		if(!_currentLine)
		{
			StartLine(position);
			return;
		}

		this._currentLine.AddPoint(position);

		// If the tank has just run dry, the line ends right after this point.
		if(PersistenceManager.Instance.Character == GameCharacter.caveman && _paintLevel <= .01f)
		{
			EndLine();
		}
	}

	private void EndLine()
	{
		if(!_currentLine)
		{
			return;
		}

		// The line is told to end and then released, so the next point starts a new line.
		_currentLine.EndLine();
		_currentLine = null;
	}

	private void AddPaint(float quantity)
	{
		// Paint never changes in invincible mode or for any character other than caveman.
		if(GameManager.Instance._invincibleMode || PersistenceManager.Instance.Character != GameCharacter.caveman)
		{
			return;
		}

		_paintLevel = Mathf.Clamp01(_paintLevel + quantity);
		Instance._lineMaterial.SetFloat("_Paint", _paintLevel);
		Instance._lineFreeInkMaterial.SetFloat("_Paint", _paintLevel);

		// The exact float comparison matches only a change equal to minus the full per-step
		// drawing cost (the normal pressing case); the freeze-time costs and recovery do not make
		// the display blink.
		if(-quantity == GameSettings.Paint_Consumption_Rate / GameSettings.Paint_Maximum_Amount)
		{
			UnityExtended.GetComponentInChildren<HudPaintLevel>(GameObject.Find("GameHungerLevelUI").transform).BlinkGray();
		}

		// At 0.01 or below, drawing is disabled and the current line ends; any later rise above
		// 0.01 enables drawing again.
		if(_paintLevel <= .01f)
		{
			_lineMaterial = Instance._lineMaterial;
			_lineFreeInkMaterial = Instance._lineFreeInkMaterial;
			_drawDisabled = true;
			EndLine();
		}
		else if(_paintLevel > .01f && _drawDisabled)
		{
			_drawDisabled = false;
		}
	}

	public void OnPebbleCollected()
	{
		// Passing true also finds the effect while it is inactive.
		EggEffect eggEffect = GameManager.Instance.transform.GetComponentInChildren<EggEffect>(true);
		eggEffect.Hide();
	}

	public void OnEggCollected(float val)
	{
		// The value is divided by 24 before it is added, so for example 6 adds 0.25 to the level.
		AddPaint(val / 24);

		// The egg effect is shown only once the tank is full again.
		if(_paintLevel < 1f)
		{
			return;
		}

		EggEffect eggEffect = GameManager.Instance.transform.GetComponentInChildren<EggEffect>(true);
		if(_freezeTime)
		{
			// Comparing _timeWasDrawing with 1 chooses between the free-ink and regular controls;
			// in freeze time the effect follows a button, otherwise the controls root.
			eggEffect.Show(_timeWasDrawing == 1 ? 
					GameControlsIngameFreeInk.Instance.zoomButton.transform : 
					GameControlsIngame.Instance.butterButton.transform);
		}
		else
		{
			eggEffect.Show(_timeWasDrawing == 1 ? 
					GameControlsIngameFreeInk.Instance.transform : 
					GameControlsIngame.Instance.transform);
		}
	}

	public void FreezeTimeInk()
	{
		// Freeze time replaces the singleton's active material with the free-ink one; RegularInk
		// restores it from LineMaterial.
		if(Instance._lineMaterial != Instance._lineFreeInkMaterial)
		{
			Instance._lineMaterial = Instance._lineFreeInkMaterial;
		}
		_freezeTime = true;
	}

	public void RegularInk()
	{
		if(Instance._lineMaterial == _lineFreeInkMaterial)
		{
			Instance._lineMaterial = LineMaterial;
		}
		_freezeTime = false;
	}

	private void FixedUpdate()
	{
		// For any other character the whole step is skipped, including paint recovery.
		if(PersistenceManager.Instance.Character == GameCharacter.caveman)
		{
			InputManager input = InputManager.Instance;
			if(input.releasing || (_paintLevel <= .01f && input.pressing))
			{
				EndLine();
			}
			else if(_freezeTime && input.pressing)
			{
				// Freeze-time drawing costs four tenths of the normal per-step drawing cost.
				AddPaint(-GameSettings.Paint_Consumption_Rate / GameSettings.Paint_Maximum_Amount * 4 / 10);
				SceneElementsHelpers h = GameObject.FindWithTag("Player").GetComponent<SceneElementsHelpers>();
				// Points are added only when the player's helper reports an approach collider or
				// the input lies inside one, and the same 45-degree ray finds no terrain;
				// otherwise the line ends.
				if(h.CollidersContainApproach() || h.CollidersContainPoint(input.GetPosition()))
				{
					RaycastHit hit;
					bool terrainHit = Physics.Raycast(input.GetPosition() + new Vector3(0f, GameManager.Instance._camera._height / 2f + 1f, -10f), -Vector3.up + Vector3.forward, out hit, Mathf.Infinity,
														UnityExtended.BitMaskFromStringArray(WorldMaterialInfo.Simple));
					if(!terrainHit)
					{
						AddLinePoint(input.GetPosition());
						_lineMarkerEnd.position = input.GetPosition();
					}
				}
				else
					EndLine();
			}
			else if(_freezeTime)
			{
				// Staying in freeze time without pressing ends the line and costs half the normal
				// per-step rate.
				EndLine();
				AddPaint(-GameSettings.Paint_Consumption_Rate / GameSettings.Paint_Maximum_Amount / 2);
			}
			else if(input.pressing)
			{
				_wasDrawing = true;
				AddPaint(-GameSettings.Paint_Consumption_Rate / GameSettings.Paint_Maximum_Amount);
				AddLinePoint(input.GetPosition());
				_lineMarkerEnd.position = input.GetPosition();
			}
			else
			{
				// Recovery is a per-second amount scaled by the fixed step, so the rate per second
				// does not depend on the physics step length.
				AddPaint(GameSettings.Paint_Recovery_Per_Second / GameSettings.Paint_Maximum_Amount * Time.fixedDeltaTime);
			}
		}
	}
}
