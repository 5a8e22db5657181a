using UnityEngine;

/// <summary>
/// Sets the landing gear state when something enters the trigger: -1 for the player, 1 for anything
/// else.
/// </summary>
public class weelOpen : MonoBehaviour
{
	
	LandingGear landgear;
	
	// Use this for initialization
	void Start ()
	{
	
		// Uses the first LandingGear found in the scene.
		landgear=FindObjectOfType(typeof(LandingGear)) as LandingGear;
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag=="Player")
		{
		landgear.wOpen=-1;
		}
		else
		{
		landgear.wOpen=1;	
		}
	}	
}
