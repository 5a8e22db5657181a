using UnityEngine;

/// <summary>
/// Spawns a hit effect chosen by what was struck, then removes itself.
/// </summary>
public class surfrizebillet : MonoBehaviour
{
	//	Template 
	//For bullet and point surfrize 
	//Function : Instance surfrize when hited or activing
	//For Mine and Rocket explosion
	
	
	//Explosive parameter
	//Damage from explosion
	public bool Explosive=false;
	public float ExplosionRadius=20f;
	public float ExplosionForce=1000f;
	public float TimeActive=0f; //If more than 0, it will surfrizebillet when time over, if <=0, it will surfrizebillet when  hitted 
	public bool RandomTimeActive=false;
	float timetemp=0f;	
	public bool HitedActive=true;
	
	public GameObject waterpart;
	public GameObject landpart;
	/// <summary>
	/// worl selects the effect: 0 water, 1 land, 2 anything else; it is 0 until a collision sets
	/// it.
	/// </summary>
	private int worl;

	public GameObject Effect;
	public float LifeTimeEffect=2f;
	
	private RaycastHit rayhit;
	// Use this for initialization
	void Start ()
	{
		timetemp=Time.time;
		if(RandomTimeActive)
			TimeActive=Random.Range(TimeActive/2f,TimeActive);
	}
	
	//At the virst, if time init && RandomTimeactive.. we must assign value for TimeActive
	//In then, Update() will count time and effect surfrizebillet 
	// Update is called once per frame
	void Update ()
	{
		// Timed detonation runs only when TimeActive is positive; otherwise only a collision
		// triggers Active.
		if((TimeActive>0)&&(Time.time>=(timetemp+TimeActive)))
		{
				Active();
		}
	}
	
	public void Active(){

		if (worl==0)
		{
			GameObject obj1 = (GameObject) Instantiate(waterpart, transform.position, Quaternion.identity);
			Destroy(obj1,LifeTimeEffect);
		}
		if (worl==1)
		{
			GameObject obj2 = (GameObject) Instantiate(landpart, transform.position, Quaternion.identity);
			Destroy(obj2,LifeTimeEffect);	
		}
		
		if(Effect && worl==2)
		{
			GameObject obj = (GameObject) Instantiate(Effect, transform.position, transform.rotation);
			Destroy(obj,LifeTimeEffect);
		}
		
		// The napalm bullet also spawns Effect on water, in addition to the water splash.
		if(transform.name=="bullet_napalm-pok" && worl==0)
		{
			GameObject obj = (GameObject) Instantiate(Effect, transform.position, transform.rotation);
			Destroy(obj,LifeTimeEffect);
		}
		
		if(Explosive)ExplosionDamage();
		
		// Always destroys itself after spawning effects, so Active runs at most once per object
		// that reaches it.
		Destroy(gameObject);
	}
	
	void ExplosionDamage()
	{
		//a list of the game objects affected by the explosion's sphere
		Collider[] colliders = Physics.OverlapSphere(transform.position, ExplosionRadius);
		
		//iterate through them and apply damage or any application-specific method
		foreach (Collider hit in colliders){
			if (!hit) continue;
			
			if (hit.gameObject.GetComponent<DamageManager>()){

			}
			
			// Pushes every rigidbody within radius, with an upward modifier of 3.
			if (hit.rigidbody)hit.rigidbody.AddExplosionForce(ExplosionForce, transform.position, ExplosionRadius, 3f);
		}
	}
	
	void NormalDamage(Collision collision){
		
		if (collision.gameObject.GetComponent<DamageManager>())
		{}
		
	}
	
	//Collision will equal hit in this application, when there is a collision set follow actions:
	//Activing surfrize when no time parameter
	//Effecting Damage 
	//Remove this surfrize
	
	
	void OnCollisionEnter (Collision collision)
	{
		// Player bullets ignore the player; all bullets ignore particles and objects sharing their
		// own tag.
		if(gameObject.tag == "playerBullet")
		{
		if (collision.gameObject.tag != "Player" && HitedActive && collision.gameObject.tag != "Particle" && collision.gameObject.tag != gameObject.tag)
		{
			// The surface is recognised by object name, so renamed water or land objects fall into
			// the generic effect.
			if(collision.gameObject.name=="Tasharen Water")
			{
				worl=0;
			}
			else if (collision.gameObject.name=="Land3")
			{
				worl=1;
			}
			else
			{
				worl=2;
			}
			if(!Explosive)NormalDamage(collision);
			Active();
		}
		}
		else	
		if (HitedActive && collision.gameObject.tag != "Particle" && collision.gameObject.tag != gameObject.tag)
		{
			if(collision.gameObject.name=="Tasharen Water")
			{
				worl=0;
			}
			else if (collision.gameObject.name=="Land3")
			{
				worl=1;
			}
			else
			{
				worl=2;
			}
			if(!Explosive)NormalDamage(collision);
			Active();
		}
	}
}
