using UnityEngine;

/// <summary>
/// Backs away for b seconds, then falls under gravity until destroyed after lifetime.
/// </summary>
public class smallBoat : MonoBehaviour
{
	//Tam thoi gian
	public float lifetime = 2;
	public float b=1;

	// Use this for initialization
	void Start ()
	{
		Destroy(gameObject, lifetime);
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		b-=Time.deltaTime;
		if (b>0)
		{
		transform.Translate(transform.forward*-10*Time.deltaTime,Space.World);
		}
		else if (b<0)
		{
	   transform.rigidbody.useGravity=true;
		}
	}
}
