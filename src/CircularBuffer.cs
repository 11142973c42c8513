/*
 * Ring of object slots with a fixed size. Push writes at _front and Pop reads at _back, and both
 * indices wrap modulo the array length. _count tracks how many pushed items have not yet been
 * popped.
 */
using UnityEngine;

public class CircularBuffer
{
  private object[] _buffer;
  private int _size;
  private int _front;
  private int _back;
  private int _count;

  public CircularBuffer(int size)
  {
    _buffer = new object[size];
  }

  public void Clear()
  {
    _count = 0;
    _front = 0;
    _back = 0;
  }

  public void Push(object o)
  {
    // Push does not compare _count with the capacity, so past capacity it writes over slots that
    // have not been popped.
    _buffer[_front] = o;
    _front = (_front + 1) % _buffer.Length;
    ++_count;
  }

  /// <summary>
  /// Takes the oldest element out, or null when there is none.
  /// </summary>
  public object Pop()
  {
    if (_count == 0)
    {
      return null;
    }
    object o = _buffer[_back];
    _back = (_back + 1) % _buffer.Length;
    --_count;
    return o;
  }

  /// <summary>
  /// Set and Swap index the raw array directly and ignore _front, _back and _count.
  /// </summary>
  public void Set(int index, object o)
  {
    _buffer[index] = o;
  }

  public void Swap(int a, int b)
  {
    object t = _buffer[a];
    _buffer[a] = _buffer[b];
    _buffer[b] = t;
  }
}
