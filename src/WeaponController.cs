using UnityEngine;

/// <summary>
/// Holds the weapon prefabs; LaunchWeapon puts a copy of one at this object's position and
/// rotation.
/// </summary>
public class WeaponController : MonoBehaviour
{
	public GameObject[] WeaponLists;
	
	public void LaunchWeapon(int index)
	{
		Instantiate(WeaponLists[index], transform.position, transform.rotation);
	}
}
