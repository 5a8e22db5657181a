// Stand-in for NGUI's widgets, not NGUI itself: only the values the game's scripts read and set.
using UnityEngine;

public class UISlider : MonoBehaviour
{
	public float value;
}

public class UILabel : MonoBehaviour
{
	public string text;
}
