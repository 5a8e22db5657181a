/*
 * Checks each gameplay script alone in a tiny scene. Helpers make tagged objects, inactive prefabs
 * and colliders, Run steps frames through LevelTests.Run, and each test then reads positions,
 * velocities and tag counts. xUnit makes a new instance for every test, so the constructor's
 * Engine.Reset gives each test an empty scene. Spawned objects are counted by tag, which works
 * because every prefab is tagged with its own name.
 */
using UnityEngine;
using Xunit;

// Each script in a small scene, run by the engine's frame steps.
public class ScriptTests
{
	public ScriptTests()
	{
		Engine.Reset();
	}

	static void Run(float seconds)
	{
		LevelTests.Run(seconds);
	}

	static GameObject Place(string name, string tag, float x, float y, float z)
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	// An inactive object to copy, tagged with its name so that its copies can be counted.
	static GameObject Prefab(string name)
	{
		GameObject go = Place(name, name, 0f, 0f, 0f);
		go.SetActive(false);
		return go;
	}

	/// <summary>
	/// FindGameObjectsWithTag returns only active objects, so the inactive prefab is never counted,
	/// only its live copies.
	/// </summary>
	static int Copies(string tag)
	{
		return GameObject.FindGameObjectsWithTag(tag).Length;
	}

	/// <summary>
	/// The weapon list holds one Missile prefab, and AILook aims at any object carrying one of the
	/// given tags.
	/// </summary>
	static AILook Gunner(params string[] tags)
	{
		GameObject ai = new GameObject("ai");
		ai.AddComponent<WeaponController>().WeaponLists = new GameObject[] { Prefab("Missile") };
		AILook look = ai.AddComponent<AILook>();
		look.TargetTag = tags;
		return look;
	}

	/// <summary>
	/// The target sits behind at z = -50, so no missile is fired in the first 5 frames while the AI
	/// turns. Once it faces -z it has fired, and the missile starts at the AI's own position.
	/// </summary>
	[Fact]
	public void AITurnsToItsTargetAndFiresOnlyWhenFacingIt()
	{
		AILook look = Gunner("Enemy");
		Place("enemy", "Enemy", 0f, 0f, -50f);
		Run(0.1f);
		Assert.Equal(0, Copies("Missile"));
		Run(2f);
		Assert.True(look.transform.forward.z < -0.9f);
		Assert.True(Copies("Missile") > 0);
		Assert.Equal(look.transform.position, GameObject.FindGameObjectsWithTag("Missile")[0].transform.position);
	}

	/// <summary>
	/// The far target is taken first, and the nearer one added later is ignored until 3 s have
	/// passed. So at 2.6 s the AI still faces +z, and by 4.6 s it faces +x.
	/// </summary>
	[Fact]
	public void AIGivesItsTargetUpAfterThreeSeconds()
	{
		AILook look = Gunner("Enemy");
		Place("far", "Enemy", 0f, 0f, 50f);
		Run(0.1f);
		Place("near", "Enemy", 10f, 0f, 0f);
		Run(2.5f);
		Assert.True(look.transform.forward.z > 0.9f);
		Run(2f);
		Assert.True(look.transform.forward.x > 0.9f);
	}

	/// <summary>
	/// The Enemy at distance 10 wins over the Boss at 100, even though the two carry different
	/// tags.
	/// </summary>
	[Fact]
	public void AITurnsToTheNearestTargetOfAllItsTags()
	{
		AILook look = Gunner("Enemy", "Boss");
		Place("enemy", "Enemy", 10f, 0f, 0f);
		Place("boss", "Boss", 0f, 0f, 100f);
		Run(1.5f);
		Assert.True(look.transform.forward.x > 0.9f);
	}

	/// <summary>
	/// The 160 equals speed rising by speedMulti each frame to 2000, then 3000, then held at the
	/// 3000 cap, times 0.02: 40 + 60 + 60. A destroyed component tests as false, which the lifetime
	/// check relies on.
	/// </summary>
	[Fact]
	public void BulletSpeedsUpToItsMaximumAndIsGoneAfterItsLifetime()
	{
		bulletMoveJs bullet = new GameObject("bullet").AddComponent<bulletMoveJs>();
		bullet.speed = 1000f;
		bullet.speedMulti = 1000f;
		bullet.speedMax = 3000f;
		bullet.lifetime = 0.2f;
		Run(0.06f);
		Assert.Equal(160f, bullet.transform.position.z, 3);
		Run(0.2f);
		Assert.False(bullet);
	}

	/// <summary>
	/// The bomb leaves its parent on the first frame and stops once its height lands between -0.5
	/// and 0. After that it no longer moves.
	/// </summary>
	[Fact]
	public void BombDetachesAndFliesForwardUntilHeightZero()
	{
		GameObject plane = Place("plane", "Player", 0f, 3f, 0f);
		GameObject bomb = Place("bomb", "Untagged", 0f, 3f, 0f);
		bomb.transform.parent = plane.transform;
		bomb.transform.eulerAngles = new Vector3(30f, 0f, 0f);
		bomb.AddComponent<bombbulldet>();
		Run(0.02f);
		Assert.Null(bomb.transform.parent);
		Run(1f);
		Vector3 stop = bomb.transform.position;
		Assert.InRange(stop.y, -0.5f, 0f);
		Run(0.5f);
		Assert.Equal(stop, bomb.transform.position);
	}

	/// <summary>
	/// The first frame moves 30 × 0.02 = 0.6 along a forward pitched 10°, so z is 0.6 × cos 10°.
	/// After a second the torpedo runs level at 130, adding 2.6 per frame. It then holds a height
	/// between 1.5 and 2, with the water shown and gravity off.
	/// </summary>
	[Fact]
	public void TorpedoFliesAt30ThenSkimsLevelAtHeightTwoAt130()
	{
		GameObject water = Prefab("AraWater");
		GameObject torpedo = Place("torpedo", "Untagged", 0f, 3f, 0f);
		torpedo.transform.eulerAngles = new Vector3(10f, 0f, 0f);
		torpedo.AddComponent<Rigidbody>();
		torpedo.AddComponent<ARA>().AraWater = water;
		Run(0.02f);
		Assert.Equal(0.6f * 0.9848f, torpedo.transform.position.z, 3);
		Assert.False(water.activeInHierarchy);
		Run(1f);
		float z = torpedo.transform.position.z;
		Run(0.02f);
		Assert.Equal(130f * 0.02f, torpedo.transform.position.z - z, 3);
		Assert.InRange(torpedo.transform.position.y, 1.5f, 2f);
		Assert.Equal(0f, torpedo.transform.forward.y, 3);
		Assert.True(water.activeInHierarchy);
		Assert.False(torpedo.rigidbody.useGravity);
	}

	/// <summary>
	/// A yaw of 90 points forward along +x, so one second at 10 ends at x = 10.
	/// </summary>
	[Fact]
	public void CarDrivesForwardAt10()
	{
		GameObject car = new GameObject("car");
		car.transform.eulerAngles = new Vector3(0f, 90f, 0f);
		car.AddComponent<carMove>();
		Run(1f);
		Assert.Equal(10f, car.transform.position.x, 3);
	}

	static surfrizebillet Shell(string name, string tag)
	{
		GameObject shell = Place(name, tag, 0f, 0f, 0f);
		shell.AddComponent<Collider>();
		surfrizebillet fx = shell.AddComponent<surfrizebillet>();
		fx.waterpart = Prefab("Water");
		fx.landpart = Prefab("Land");
		fx.Effect = Prefab("Effect");
		return fx;
	}

	static GameObject Target(string name, string tag, float x)
	{
		GameObject target = Place(name, tag, x, 0f, 0f);
		target.AddComponent<Collider>();
		return target;
	}

	/// <summary>
	/// Tasharen Water spawns the Water effect, Land3 the Land effect and anything else the general
	/// Effect. The napalm-named shell adds Effect on water too, and all copies are gone by 2.1 s.
	/// </summary>
	[Theory]
	[InlineData("shell", "Tasharen Water", 1, 0, 0)]
	[InlineData("shell", "Land3", 0, 1, 0)]
	[InlineData("shell", "Rock", 0, 0, 1)]
	[InlineData("bullet_napalm-pok", "Tasharen Water", 1, 0, 1)]
	public void ShellMakesTheEffectOfWhatItHitsThenIsGone(string shellName, string surface, int water, int land, int effect)
	{
		surfrizebillet shell = Shell(shellName, "enemyBullet");
		Target(surface, "Untagged", 0f);
		Run(0.02f);
		Assert.False(shell);
		Assert.Equal(new[] { water, land, effect }, new[] { Copies("Water"), Copies("Land"), Copies("Effect") });
		Run(2.1f);
		Assert.Equal(0, Copies("Water") + Copies("Land") + Copies("Effect"));
	}

	/// <summary>
	/// playerBullet passes through Player, both tags pass through Particle, and enemyBullet passes
	/// through enemyBullet. Only an enemy shell hitting Player is destroyed and spawns Effect.
	/// </summary>
	[Theory]
	[InlineData("playerBullet", "Player", false)]
	[InlineData("enemyBullet", "Player", true)]
	[InlineData("playerBullet", "Particle", false)]
	[InlineData("enemyBullet", "Particle", false)]
	[InlineData("enemyBullet", "enemyBullet", false)]
	public void ShellIgnoresWhatItsTagSkips(string shellTag, string targetTag, bool hits)
	{
		surfrizebillet shell = Shell("shell", shellTag);
		Target("Rock", targetTag, 0f);
		Run(0.1f);
		Assert.Equal(hits, !shell);
		Assert.Equal(hits ? 1 : 0, Copies("Effect"));
	}

	/// <summary>
	/// The second shell is moved to x = 10, away from the first. RandomTimeActive replaces
	/// TimeActive with a value from 0.5 to 1, so both shells still exist at 0.4 s. Both are gone by
	/// 1.1 s, each leaving one Water copy.
	/// </summary>
	[Fact]
	public void TimedShellGoesOffAfterItsTimeOrARandomPartOfIt()
	{
		surfrizebillet timed = Shell("mine", "mine");
		timed.TimeActive = 1f;
		surfrizebillet random = Shell("mine", "mine");
		random.transform.position = new Vector3(10f, 0f, 0f);
		random.TimeActive = 1f;
		random.RandomTimeActive = true;
		Run(0.4f);
		Assert.True(timed && random);
		Assert.InRange(random.TimeActive, 0.5f, 1f);
		Run(0.7f);
		Assert.False(timed || random);
		Assert.Equal(2, Copies("Water"));
	}

	/// <summary>
	/// The body at 10 is pushed outward along +x and upward, while the one at 30 never moves, so
	/// the radius lies between the two.
	/// </summary>
	[Fact]
	public void ExplosionPushesBodiesWithinItsRadiusOnly()
	{
		surfrizebillet shell = Shell("mine", "mine");
		shell.TimeActive = 0.1f;
		shell.Explosive = true;
		Rigidbody near = Target("near", "Untagged", 10f).AddComponent<Rigidbody>();
		Rigidbody far = Target("far", "Untagged", 30f).AddComponent<Rigidbody>();
		near.useGravity = far.useGravity = false;
		Run(0.2f);
		Assert.True(near.velocity.x > 5f && near.velocity.y > 0f);
		Assert.Equal(0f, far.velocity.x);
	}

	/// <summary>
	/// The ship outlives its destroyed parent only because it detached on the first frame. At 3 s
	/// it tilts 5° to 20°, shows pat1 and stays kinematic. By 12 s pat2 shows and the body is no
	/// longer kinematic, and by 20.1 s the ship is gone.
	/// </summary>
	[Fact]
	public void SinkingShipDetachesTiltsShowsItsEffectsAndIsGoneAfter20s()
	{
		GameObject fleet = new GameObject("fleet");
		GameObject ship = new GameObject("ship");
		ship.transform.parent = fleet.transform;
		ship.AddComponent<Rigidbody>().isKinematic = true;
		Enemyshipdown down = ship.AddComponent<Enemyshipdown>();
		down.pat1 = Prefab("pat1");
		down.pat2 = Prefab("pat2");
		Run(0.02f);
		Object.Destroy(fleet);
		Run(3f);
		Assert.True(ship);
		Assert.InRange(ship.transform.eulerAngles.x, 5f, 20f);
		Assert.True(down.pat1.activeInHierarchy);
		Assert.False(down.pat2.activeInHierarchy || !ship.rigidbody.isKinematic);
		Run(9f);
		Assert.True(down.pat2.activeInHierarchy && !ship.rigidbody.isKinematic);
		Run(8.1f);
		Assert.False(ship);
	}

	/// <summary>
	/// Gravity is off, so the first frame's velocity reads as given: 20 to 70 upward and at most 20
	/// either way sideways.
	/// </summary>
	[Fact]
	public void DebrisIsThrownUpWithASidewaysPush()
	{
		GameObject debris = new GameObject("debris");
		Rigidbody body = debris.AddComponent<Rigidbody>();
		body.useGravity = false;
		debris.AddComponent<PocBalScript>();
		Run(0.02f);
		Assert.InRange(body.velocity.y, 20f, 70f);
		Assert.InRange(body.velocity.x, -20f, 20f);
		Assert.InRange(body.velocity.z, -20f, 20f);
	}

	/// <summary>
	/// Both boats back up at 10 per second along their own backward axis, 5 units in 0.5 s. That is
	/// -z for the plain boat and -x for the one turned 90°. They start to fall after about 1 s and
	/// are gone by 2.1 s, while the marker copies btPos's position and facing.
	/// </summary>
	[Fact]
	public void SmallBoatBacksAwayThenFallsAndItsMarkerFollowsBtPos()
	{
		GameObject boat = new GameObject("boat");
		boat.AddComponent<Rigidbody>().useGravity = false;
		boat.AddComponent<smallBoat>();
		GameObject turned = new GameObject("turned");
		turned.AddComponent<Rigidbody>().useGravity = false;
		turned.transform.eulerAngles = new Vector3(0f, 90f, 0f);
		turned.AddComponent<smallBoat>();
		GameObject btPos = Place("btPos", "Untagged", 1f, 2f, 3f);
		btPos.transform.eulerAngles = new Vector3(0f, 90f, 0f);
		smallboatPos marker = new GameObject("marker").AddComponent<smallboatPos>();
		marker.btPos = btPos;
		Run(0.5f);
		Assert.Equal(-5f, boat.transform.position.z, 3);
		Assert.Equal(-5f, turned.transform.position.x, 3);
		Assert.Equal(0f, turned.transform.position.z, 3);
		Assert.Equal(0f, boat.transform.position.y);
		Assert.Equal(btPos.transform.position, marker.transform.position);
		Assert.Equal(btPos.transform.forward, marker.transform.forward);
		Run(0.6f);
		Assert.True(boat.transform.position.y < 0f);
		Run(1f);
		Assert.False(boat);
	}

	/// <summary>
	/// Without ccpos the follow camera stays put. With it, the position becomes the target plus
	/// offsetV: (100, 0, 0) + (0, 5, -10). At full slider the tilt camera eases its local z toward
	/// 6 and keeps y, and newT points straight at the plane along +x.
	/// </summary>
	[Fact]
	public void CamerasFollowEaseWithTheSliderAndFaceTheirTarget()
	{
		GameObject plane = Place("plane", "Player", 100f, 0f, 0f);
		camerapos follow = Place("follow", "Untagged", 1f, 1f, 1f).AddComponent<camerapos>();
		follow.offsetV = new Vector3(0f, 5f, -10f);
		Run(0.02f);
		Assert.Equal(new Vector3(1f, 1f, 1f), follow.transform.position);
		follow.ccpos = plane;
		Run(0.02f);
		Assert.Equal(new Vector3(100f, 5f, -10f), follow.transform.position);
		tiltecamera tilt = new GameObject("tilt").AddComponent<tiltecamera>();
		tilt.transform.parent = plane.transform;
		tilt.transform.localPosition = new Vector3(0f, 2f, 0f);
		tilt.speedslider = new GameObject("slider").AddComponent<UISlider>();
		tilt.speedslider.value = 1f;
		Run(5f);
		Assert.InRange(tilt.transform.localPosition.z, 5.9f, 6f);
		Assert.Equal(2f, tilt.transform.localPosition.y);
		newT look = new GameObject("look").AddComponent<newT>();
		look.Target = plane;
		Run(0.02f);
		Assert.Equal(1f, look.transform.forward.x, 3);
	}

	/// <summary>
	/// wOpen stays 0 until the player is inside the trigger, which sets it to -1. An Enemy entering
	/// afterward sets it to 1.
	/// </summary>
	[Fact]
	public void GearZoneSetsTheGearForThePlayerAndForOthers()
	{
		GameObject plane = Place("plane", "Player", 0f, 0f, 0f);
		plane.AddComponent<Collider>();
		LandingGear gear = plane.AddComponent<LandingGear>();
		GameObject zone = Place("zone", "Untagged", 0f, 0f, 50f);
		zone.AddComponent<weelOpen>();
		zone.AddComponent<Collider>().isTrigger = true;
		Run(0.02f);
		Assert.Equal(0, gear.wOpen);
		plane.transform.position = zone.transform.position;
		Run(0.02f);
		Assert.Equal(-1, gear.wOpen);
		Place("enemy", "Enemy", 0f, 0f, 50f).AddComponent<Collider>();
		Run(0.02f);
		Assert.Equal(1, gear.wOpen);
	}
}
