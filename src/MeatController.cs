/*
 * Marks a meat object with its type and whether it is edible, which defaults to true.
 */
using UnityEngine;

public class MeatController : MonoBehaviour
{
	public bool _edible = true;
	public MeatType _meatType;
}
