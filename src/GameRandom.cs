/*
 * Empty class whose constructor takes no arguments and sets up no state.
 */
using UnityEngine;

public class GameRandom
{
  public GameRandom()
  {
  }
}
