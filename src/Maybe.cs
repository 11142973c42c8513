/*
 * Holds an optional value. Set stores it and marks it present, while Reset only clears the flag
 * and leaves the old content in place.
 */
using UnityEngine;

public class Maybe<T>
{
  private bool _set;
  private T _content;

  public void Reset()
  {
    _set = false;
  }

  public void Set(T content)
  {
    _set = true;
    _content = content;
  }
}
