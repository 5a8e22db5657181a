using UnityEngine;

/// <summary>
/// The landing gear state that weelOpen sets: -1 when the player enters its trigger, 1 otherwise.
/// </summary>
public class LandingGear : MonoBehaviour
{
	public int wOpen;
}
