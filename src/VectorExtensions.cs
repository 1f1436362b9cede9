using UnityEngine;

public static class VectorExtensions
{
	public static Vector3 Y(this Vector3 v)
	{
		return new Vector3(0, v.y, 0);
	}
	
	public static Vector3 YZ(this Vector3 v)
	{
		return new Vector3(0, v.y, v.z);
	}
}
