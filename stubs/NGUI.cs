// Stand-in for the NGUI library: labels and sprites hold their text and sprite name, the grid lays
// out its children, UIEventListener raises onClick and onPress on those messages. Nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
	public string spriteName = "";
}

public class UIGrid : MonoBehaviour
{
	public int maxPerLine = 3;
	public float cellWidth = 200f;
	public float cellHeight = 200f;

	/// <summary>Puts the children in rows of maxPerLine, left to right and downwards.</summary>
	public void Reposition()
	{
		int i = 0;
		foreach (Transform t in transform.children)
		{
			t.localPosition = new Vector3(i % maxPerLine * cellWidth, -(i / maxPerLine) * cellHeight, 0);
			i++;
		}
	}
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public VoidDelegate onClick;
	public BoolDelegate onPress;

	void OnClick() { if (onClick != null) onClick(gameObject); }
	void OnPress(bool pressed) { if (onPress != null) onPress(gameObject, pressed); }
}

public static class NGUITools
{
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = (GameObject)Object.Instantiate(prefab, Vector3.zero, Quaternion.identity);
		go.transform.parent = parent.transform;
		go.transform.localPosition = Vector3.zero;
		return go;
	}
}
