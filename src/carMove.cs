using UnityEngine;

/// <summary>
/// Moves forward at 10 units per second.
/// </summary>
public class carMove : MonoBehaviour
{
 
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
		this.transform.Translate(this.transform.forward*Time.deltaTime*10,Space.World);
	
	}
 
}
