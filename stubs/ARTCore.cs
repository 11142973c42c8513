// Stand-in for the app-rating plugin: it counts the rating prompt's requests and showings
// instead of opening the store's rating page.
using UnityEngine;

public class ARTCore
{
  private static ARTCore _instance = new ARTCore();

  public static ARTCore Instance { get { return _instance; } }

  public int Requests { get; private set; }
  public int Shown { get; private set; }

  public void RequestTool() { Requests++; Debug.Log("Rating prompt requested"); }
  public void ShowTool() { Shown++; Debug.Log("Rating prompt shown"); }
}
