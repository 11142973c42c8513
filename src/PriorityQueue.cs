/*
 * Wraps a CircularBuffer together with an ordering delegate. Push and Clear pass straight to the
 * buffer, and _isBefore is stored beside it.
 */
using UnityEngine;

public class PriorityQueue
{
  public delegate bool IsBefore(object o1, object o2);

  private CircularBuffer _buffer;
  private IsBefore _isBefore;

  public PriorityQueue(int size, IsBefore isBefore)
  {
    _buffer = new CircularBuffer(size);
    _isBefore = isBefore;
  }

  public void Clear()
  {
    _buffer.Clear();
  }

  public void Push(object o)
  {
    _buffer.Push(o);
  }
}
