/*
 * Singleton exposing the constant layer number 11; its Init does nothing.
 */
using UnityEngine;

[AddComponentMenu("Scripts/Widget/WidgetManager")]
public class WidgetManager : Singleton<WidgetManager> {
	public const int WidgetLayer = 11;
	
	private WidgetCameraController _camera;
	
	protected override void Init() {}
}
