/*
 * Copies btPos's position and rotation onto this object every frame.
 */
using UnityEngine;

public class smallboatPos : MonoBehaviour 
{
public GameObject btPos;
public GameObject boatobj;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	void Update ()
	{
		this.transform.position=btPos.transform.position;
		this.transform.rotation=btPos.transform.rotation;
	}
}
