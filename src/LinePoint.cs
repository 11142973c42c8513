/*
 * One node of a line: caches its transform and holds links to neighbouring points, with GetNext
 * walking forward through the list.
 */
using UnityEngine;

public class LinePoint : MonoBehaviour
{
	private LinePoint _previousPoint = null;
	private LinePoint _nextPoint = null;
	private Transform _transform;

	public void Awake()
	{
		_transform = transform;
	}

	public void SetPreviousPoint(LinePoint previous)
	{
		_previousPoint = previous;
	}

	public void SetNextPoint(LinePoint next)
	{
		_nextPoint = next;
	}

	public LinePoint GetNext()
	{
		return _nextPoint;
	}
}
