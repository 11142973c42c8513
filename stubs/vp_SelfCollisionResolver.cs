// Stand-in for the vp_SelfCollisionResolver plugin component that keeps an object's own
// colliders from hitting each other; with no physics simulation it only holds its switch.
using UnityEngine;

public class vp_SelfCollisionResolver : MonoBehaviour
{
  public void Setup() { }
}
