// Stand-in for NGUI's widgets, panel, grid, camera hover state and helpers: each widget keeps the
// data the scripts set (text, sprite name, texture, colour, slider value) for the host to read.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	public string spriteName = "";
}

public class UISlicedSprite : UISprite { }

public class UITexture : UIWidget
{
	public Texture mainTexture;
}

public class UISlider : MonoBehaviour
{
	float mValue = 1f;
	public float sliderValue { get { return mValue; } set { mValue = Mathf.Clamp01(value); } }
}

public class UIButton : MonoBehaviour
{
	public bool isEnabled = true;
}

public class UIPanel : MonoBehaviour { }

// Lays out its active children one cell apart, in a row or a column, when repositionNow is set.
public class UIGrid : MonoBehaviour
{
	public enum Arrangement { Horizontal, Vertical }
	public Arrangement arrangement = Arrangement.Vertical;
	public float cellWidth = 200f, cellHeight = 200f;
	public bool repositionNow;

	void Update ()
	{
		if (!repositionNow) return;
		repositionNow = false;
		int n = 0;
		for (int i = 0; i < transform.childCount; ++i)
		{
			Transform t = transform.GetChild(i);
			if (!t.gameObject.activeSelf) continue;
			float z = t.localPosition.z;
			t.localPosition = arrangement == Arrangement.Horizontal ? new Vector3(cellWidth * n, 0f, z) : new Vector3(0f, cellHeight * -n, z);
			++n;
		}
	}
}

// The host sets hoveredObject when the pointer rests on a button.
public class UICamera : MonoBehaviour
{
	public static GameObject hoveredObject;
	public static bool IsHighlighted (GameObject go) { return hoveredObject == go; }
}

public static class NGUITools
{
	// Both ends included.
	public static int RandomRange (int min, int max) { return Random.Range(min, max + 1); }
}

public static class NGUIDebug
{
	public static void Log (string text) { Engine.Print(text); }
}
