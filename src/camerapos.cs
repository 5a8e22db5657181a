using UnityEngine;

/// <summary>
/// Follows ccpos at a fixed world offset; does nothing while ccpos is null.
/// </summary>
public class camerapos : MonoBehaviour
{
	
	public GameObject ccpos;
	
	public Vector3 offsetV;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(ccpos!=null)
		{
		
		transform.position =  ccpos.gameObject.transform.position + offsetV;
		}
	}
}
