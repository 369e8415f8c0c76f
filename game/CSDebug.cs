/*
 * Debug helpers: DrawBounds outlines a Bounds as a red rectangle drawn with Debug.DrawLine, and
 * OnGUI prints every string in the shared static mLines list as stacked labels.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("CS/Internal/Debug")]
public class CSDebug : MonoBehaviour
{
	static List<string>		mLines = new List<string>();
	static CSDebug			mInstance = null;

	public static void Log(string text) {
	}

	/// <summary>
	/// Helper function that draws a simple bounding box.
	/// </summary>

	public static void DrawBounds (Bounds b)
	{
		// Corners are center minus and plus extents, all drawn at the center's z; center (0,0,5)
		// with extents (1,2,3) gives a rectangle from (-1,-2) to (1,2) at z 5.
		Vector3 center = b.center;
		Vector3 v0 = b.center - b.extents;
		Vector3 v1 = b.center + b.extents;

		Debug.DrawLine(new Vector3(v0.x, v0.y, center.z), new Vector3(v1.x, v0.y, center.z), Color.red);
		Debug.DrawLine(new Vector3(v0.x, v0.y, center.z), new Vector3(v0.x, v1.y, center.z), Color.red);
		Debug.DrawLine(new Vector3(v1.x, v0.y, center.z), new Vector3(v1.x, v1.y, center.z), Color.red);
		Debug.DrawLine(new Vector3(v0.x, v1.y, center.z), new Vector3(v1.x, v1.y, center.z), Color.red);
	}

	void OnGUI ()
	{
		for (int i = 0, imax = mLines.Count; i < imax; ++i)
			GUILayout.Label(mLines[i]);
	}
}
