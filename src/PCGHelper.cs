/*
 * Helpers for generated layouts: one logs a float array, one pushes offsets apart.
 */
using UnityEngine;

public class PCGHelper
{
  public static void PrintFloatArray(string arrayName, float[] array)
  {
    System.Text.StringBuilder builder = new System.Text.StringBuilder();
    builder.Append(arrayName);
    builder.Append(": ");

    // first suppresses the separator before the first value, giving output such as "xs: 1, 2, 3".
    bool first = true;

    foreach (float value in array)
    {
      if (!first)
      {
        builder.Append(", ");
      }
      builder.Append(value);

      first = false;
    }

    Debug.Log(builder.ToString());
  }

  public static void SparsifyOffsets(float[] offsets, float minDistance, float min, float max)
  {
    for (int i = 0; i < offsets.Length; i++)
    {
      for (int j = i + 1; j < offsets.Length; j++)
      {
        // In a single pass over all pairs, one value of each pair closer than minDistance, picked
        // at random, is set to the other plus minDistance and clamped to [min, max]. Clamping and
        // later moves can leave some pairs closer than minDistance.
        if (Mathf.Abs(offsets[i] - offsets[j]) < minDistance)
        {
          float m = Random.Range(0.0f, 1.0f);
          if (m > 0.5f)
          {
            offsets[i] = Mathf.Clamp(offsets[j] + minDistance, min, max);
          }
          else
          {
            offsets[j] = Mathf.Clamp(offsets[i] + minDistance, min, max);
          }
        }
      }
    }
  }
}
