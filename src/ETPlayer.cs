using UnityEngine;

/// <summary>
/// Marks the player's plane; OtherScripts finds it at the start of a level.
/// </summary>
public class ETPlayer : MonoBehaviour
{
}
