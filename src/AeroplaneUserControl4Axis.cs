using UnityEngine;

/// <summary>
/// The plane's control state, which OtherScripts sets when level 5 starts the plane in the air.
/// </summary>
public class AeroplaneUserControl4Axis : MonoBehaviour
{
	public bool airBrakes;
	public float throttle;
	public bool RilukFlag;
	public bool RilukOk;
	public float RilukTime;
}
