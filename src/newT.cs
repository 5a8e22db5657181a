using UnityEngine;

/// <summary>
/// Faces Target every frame; Target must be assigned.
/// </summary>
public class newT : MonoBehaviour
{
	public GameObject Target;
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		this.transform.LookAt(Target.gameObject.transform.position);
	}
}
