using UnityEngine;

/// <summary>
/// Marks an object as damageable; surfrizebillet looks it up on what it hits.
/// </summary>
public class DamageManager : MonoBehaviour
{
}
