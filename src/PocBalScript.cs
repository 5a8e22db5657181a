using UnityEngine;

/// <summary>
/// Throws the object upward with a random sideways push on spawn.
/// </summary>
public class PocBalScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		rigidbody.AddForce(new Vector3(Random.Range (-1000,+1000),Random.Range (1000,3500),Random.Range (-1000,+1000)));
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
