/*
 * Turns the object toward the nearest object that carries any tag in TargetTag and fires its
 * weapon while roughly facing it. The target is dropped three seconds after it was picked, and a
 * new search runs on the next frame.
 */
using UnityEngine;

public class AILook : MonoBehaviour
{
	public string[] TargetTag = new string[]{"Enemy"};
	
	private int indexWeapon = 0;
	
	private GameObject target;
	private WeaponController weapon;
	private float timeAIattack=0f;
	
	//Init component
	void  Start ()
	{
		weapon = GetComponent<WeaponController>();
	}
	
	// Update is called once per frame
	void  Update ()
	{
		if(target){
			Quaternion targetRotation = Quaternion.LookRotation (target.transform.position - transform.position);
            // Lerp by deltaTime*3 turns the object a bit each frame rather than snapping. At 60
            // fps each frame covers about 5% of the remaining angle.
            transform.rotation = Quaternion.Lerp (transform.rotation, targetRotation, Time.deltaTime * 3f);
			
			Vector3 targetDir = (target.transform.position - transform.position).normalized;
			
			//Fire
			float dir = Vector3.Dot(targetDir, transform.forward);
			// A dot product above 0.9 means the target is within about 26 degrees of straight
			// ahead. LaunchWeapon is called on every frame that holds.
			if(dir > 0.9f && weapon){
				weapon.LaunchWeapon(indexWeapon);	
			}
			
			//If missile not hit, auto stop
			if(Time.time > timeAIattack + 3f)
				target = null;
		}
		else {
			// Starting at int.MaxValue means any first candidate is closer, so it gets picked.
			float dis = int.MaxValue;
			for(int i = 0; i < TargetTag.Length; i++){
				if(GameObject.FindGameObjectsWithTag(TargetTag[i]).Length > 0){
					GameObject[] attackTargets = GameObject.FindGameObjectsWithTag(TargetTag[i]);
					for(int j = 0; j < attackTargets.Length; j++){
						float tempDis = Vector3.Distance(attackTargets[j].transform.position, transform.position);
						if(dis > tempDis){
							dis = tempDis;
							target = attackTargets[j];
									
							//Auto choice weapon
							if(weapon)
								indexWeapon = Random.Range(0, weapon.WeaponLists.Length);
							timeAIattack = Time.time;
						}
					}
				}
			}
		}
	}
}
