/*
 * All state is static, so every caller shares one set of tables and seeds.
 */
using UnityEngine;

public class Simplex
{
	private static int[,] grad3;
	private static int[] p;
	private static int[] perm;
	private static float F2;
	private static float G2;
	private static int seedx;
	private static int seedy;

	public static void SetSeed(int x, int y)
	{
	}
}
