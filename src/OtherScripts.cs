/*
 * Runs the mission flow for the level stored in GlovalScripts.Gv_LevelNum. Start enables that
 * level's objects and sets how many targets must fall. Update counts those targets down, shows
 * briefing and progress text in a timed panel, and shows the parkking markers once the count
 * reaches zero. Kills come in through the static Denstorny_flag counter or the ringTonguaFlag
 * field, and both are used up here. otherFlag keeps the panel open, textChangeFlag gates the
 * per-level text logic, and levelsSuccesfalg, once set, makes ChangRuckMaterial blink.
 */
using UnityEngine;

public class OtherScripts : MonoBehaviour {
	
	
	public GameObject TimeBomb;
	/// <summary>
	/// When true, Update takes one target off the count and sets the flag back to false. The shared
	/// kill counter is not touched.
	/// </summary>
	public bool ringTonguaFlag=false;
	private int blinkShade;
	public GameObject rain;
	private ETPlayer etplayer;
	private AeroplaneUserControl4Axis aixs;
	/// <summary>
	/// Targets still to clear, set per level in Start. It is a float so that dividing by
	/// levelenemycount gives the slider a fraction.
	/// </summary>
	public float LevelTargetCount;
	public Transform creatPos;
	public Transform ourPlane;
	/// <summary>
	/// Seconds between flips of blinkShade.
	/// </summary>
	private float blinkTime=0.7f;
	/// <summary>
	/// Seconds of running the level 0 to 4 success block before lvSuccessflag goes false and that
	/// block stops.
	/// </summary>
	private float lvshowtime=2f;
	public bool textChangeFlag=false;
	/// <summary>
	/// Countdown for the message panel: 10 for the first briefing, then reset to 4 after each
	/// timeout, or to 3 by the success text.
	/// </summary>
	public float firstOthershowtime=10f;
	public bool firstshowflag=false;
	public bool enemyOneKilledflag=false;
	public bool levelsSuccesfalg=false;
	public bool lvSuccessflag=true;
	public GameObject OilShip;
	public GameObject ExciseAir;
	public GameObject r2;
	public GameObject r1;
	public UISlider enemyleft;
	private float  levelenemycount;
	public UISlider speedslider;
	public bool otherFlag=true;
	public UILabel otherLabel;
	public GameObject otherSprit;
	public GameObject parkking_down;
	public GameObject parkking_up;
	public GameObject island;
	public GameObject carrier;
	public GameObject up_mark;
	/// <summary>
	/// Goes false the first time the speed slider reaches 0.2 and is never set true again, so the
	/// level 0 up_mark hint cannot come back.
	/// </summary>
	private bool showflag=true;
	public GameObject Level_0;
	public GameObject Level_1;
	public GameObject Level_2;
	public GameObject Level_3;
	public GameObject Level_4;
	public GameObject Level_5;
	public GameObject Level_6;
	public GameObject Level_7;
	public GameObject Level_8;
	public GameObject Level_9;
	public GameObject ChangRukPlane;
	public GameObject showcarrier;
	public Material ChangRuckMaterial;
	
	// Use this for initialization
	void Start () {
		// Static fields keep their values across scene loads, so the shared flags are cleared here
		// before the level is set up.
		GlovalScripts.show_label_flag=false;
		etplayer=FindObjectOfType(typeof(ETPlayer)) as ETPlayer;
		aixs=FindObjectOfType(typeof(AeroplaneUserControl4Axis)) as AeroplaneUserControl4Axis;
		otherFlag=true;
		// Every level shows its own opening briefing once, on the first frames.
		firstshowflag=true;
		GlovalScripts.gloval_levelTargetOk=false;
		// Each branch enables its level's object group and sets the target count. Levels 1 to 4
		// also hide Level_0, and levels 1, 3, 5 and 7 turn on rain.
		if(GlovalScripts.Gv_LevelNum==0)
		{
			lvSuccessflag=true;
		    r1.gameObject.SetActive(true);
			LevelTargetCount=4;
			Level_0.gameObject.SetActive(true);
		  
		}
		else if(GlovalScripts.Gv_LevelNum==1)
		{
			LevelTargetCount=4;
			lvSuccessflag=true;
			Level_1.gameObject.SetActive(true);
			rain.gameObject.SetActive(true);
			Level_0.gameObject.SetActive(false);
		}
		else if(GlovalScripts.Gv_LevelNum==2)
		{
			LevelTargetCount=5;
			lvSuccessflag=true;
			Level_2.gameObject.SetActive(true);
			Level_0.gameObject.SetActive(false);
		}
		else if(GlovalScripts.Gv_LevelNum==3)
		{
			LevelTargetCount=9;
			lvSuccessflag=true;
			rain.gameObject.SetActive(true);
			Level_3.gameObject.SetActive(true);
			Level_0.gameObject.SetActive(false);
		}
		else if(GlovalScripts.Gv_LevelNum==4)
		{
			LevelTargetCount=14;
			lvSuccessflag=true;
			Level_4.gameObject.SetActive(true);
			Level_0.gameObject.SetActive(false);
		}
		else if(GlovalScripts.Gv_LevelNum==5)
		{
			LevelTargetCount=8;
			Level_5.gameObject.SetActive(true);
			// Level 5 moves the player's plane to creatPos and sets its controller running: brakes
			// off, throttle 100, both Riluk flags on and RilukTime at 0.
			ourPlane.transform.position=creatPos.position;
			rain.gameObject.SetActive(true);
			aixs.airBrakes=false;
			aixs.throttle=100;
			aixs.RilukFlag=true;
			aixs.RilukOk=true;
				aixs.RilukTime=0f;
		}
		else if(GlovalScripts.Gv_LevelNum==6)
		{
			LevelTargetCount=7;
			Level_6.gameObject.SetActive(true);
			// Level 6 also enables Level_1's objects along with its own.
			Level_1.gameObject.SetActive(true);
		}
		else if(GlovalScripts.Gv_LevelNum==7)
		{
			LevelTargetCount=8;
			Level_7.gameObject.SetActive(true);
			rain.gameObject.SetActive(true);
		}
		else if(GlovalScripts.Gv_LevelNum==8)
		{
			LevelTargetCount=5;
			Level_8.gameObject.SetActive(true);
		}
		else if(GlovalScripts.Gv_LevelNum==9)
		{
			LevelTargetCount=7;
			Level_9.gameObject.SetActive(true);
		}
		
		
		// Keeps the starting count so Update can show the fraction left.
		levelenemycount=LevelTargetCount;
	}
	
	// Update is called once per frame
	void Update ()
	{
		 
		// In level 0, up_mark shows while the speed slider is below 0.2. In every other level it
		// stays hidden.
		if(GlovalScripts.Gv_LevelNum==0)
		{
			if(speedslider.value<0.2f)
			{
				if(showflag)
				{	
					up_mark.gameObject.SetActive(true);
				}
			}
			else
			{
				showflag=false;
				up_mark.gameObject.SetActive(false);
			}
		}
		else
		{
			up_mark.gameObject.SetActive(false);
		}
		if(ringTonguaFlag)
		{
			// Example: in level 0, count 4 becomes 3 here, and the text block then shows the
			// second-ring step.
			LevelTargetCount=LevelTargetCount-1;
				textChangeFlag=true;
				ringTonguaFlag=false;
		}
		// The shared death count is taken down by one kill per frame, so kills in the same frame
		// all count.
		if(GlovalScripts.Denstorny_flag>0)//敌人死亡标记
		{
				
			LevelTargetCount=LevelTargetCount-1;
			
			// In level 0 each kill also sets gloval_levelTargetOk and reopens the panel, so the
			// text for the next step is shown.
			if(GlovalScripts.Gv_LevelNum==0)
			{
			GlovalScripts.gloval_levelTargetOk=true;
			otherFlag=true;	
				textChangeFlag=true;
				ringTonguaFlag=false;
			}
			GlovalScripts.Denstorny_flag--;
			// The count starts as a whole number and only ever drops by 1, so this exact check
			// works. levelsSuccesfalg stays true for the rest of the scene.
			if(LevelTargetCount==0)
			{
			otherFlag=true;
				levelsSuccesfalg=true;
			}
		}
		// The label is hidden only when both landing flags are true.
		if(GlovalScripts.landdingfindFlag&&GlovalScripts.LanddingSuccesFlag)
		{
			otherLabel.gameObject.SetActive(false);
		}
		// While otherFlag is true, the panel shows and textChangeFlag keeps the text block
		// running. When firstOthershowtime drops below zero, both flags are cleared and the timer
		// is set back to 4. For example, the first briefing stays up for 10 seconds.
		if(otherFlag)
		{
			otherSprit.gameObject.SetActive(true);
			textChangeFlag=true;
			firstOthershowtime-=Time.deltaTime;
			if(firstOthershowtime<0)
			{
				otherFlag=false;
				firstOthershowtime=4;
				otherSprit.gameObject.SetActive(false);
				textChangeFlag=false;
			}
		}
		// The text logic runs only while the panel is active. Each level's briefing is written
		// once, on the frame after Start sets firstshowflag.
		if(textChangeFlag)
		{
			if(GlovalScripts.Gv_LevelNum==0)
			{
				if(firstshowflag)
				{
					otherLabel.text=" take Off and Pass through the rings";
					otherFlag=true;
					firstshowflag=false;
				}
						
				// The level 0 steps depend on the count left: 3 shows ring r2, 2 shows OilShip and
				// 1 shows ExciseAir. Each step also sets otherFlag again, which keeps the panel
				// from closing while the count holds.
				if(LevelTargetCount==3)
				{
					r2.SetActive(true);
					otherLabel.text="Great job. Pass through the second ring";
					otherFlag=true;	
				}
				
				if(LevelTargetCount==2)
				{
					OilShip.gameObject.SetActive(true);
					otherLabel.text="Perfect. Destroy the oil tanker ship";
					otherFlag=true;	
				}
				
				if(LevelTargetCount==1)
				{
					ExciseAir.gameObject.SetActive(true);
					otherLabel.text="Super Job. Now destroy the Air Fighter Plane";
					otherFlag=true;	
				
				}
				// Levels 0 to 4 need levelsSuccesfalg, a count of zero and lvSuccessflag.
				// lvshowtime only drops on frames when this block runs, so about 2 seconds of
				// panel time ends it. Until then it shows both parkking markers, holds the panel
				// timer at 3 and sets show_label_flag.
				if(levelsSuccesfalg&&LevelTargetCount==0&&lvSuccessflag)
				{
					
					lvshowtime-=Time.deltaTime;
					if(lvshowtime<0)
					{
						lvSuccessflag=false;
					}
					parkking_up.gameObject.SetActive(true);
					parkking_down.gameObject.SetActive(true);
					otherFlag=true;	
					otherLabel.text=" Nice. Now land it on the aircraft career.";
					firstOthershowtime=3;
					GlovalScripts.show_label_flag=true;
				}				
			}
			else if(GlovalScripts.Gv_LevelNum==1)
			{
				if(firstshowflag)
				{
					otherLabel.text="navigate through different types of weather conditions like thunderstorms and hurricanes and defeat ocean enemies and air enemies 1,2 Fly up!";
					firstshowflag=false;
				}
					if(levelsSuccesfalg&&LevelTargetCount==0&&lvSuccessflag)
					{
					
						lvshowtime-=Time.deltaTime;
						if(lvshowtime<0)
						{
							lvSuccessflag=false;
						}
						parkking_up.gameObject.SetActive(true);
						parkking_down.gameObject.SetActive(true);
						otherFlag=true;	
						otherLabel.text="Nice. Now land it on the aircraft career.";
						firstOthershowtime=3;
						GlovalScripts.show_label_flag=true;
					}
			}
			else if(GlovalScripts.Gv_LevelNum==2)
			{
				if(firstshowflag)
				{
					otherLabel.text="navigate and eliminate all naval enemies in the scene within the allotted time limit 10 minutes";
					firstshowflag=false;
				}
				if(levelsSuccesfalg&&LevelTargetCount==0&&lvSuccessflag)
				{
					
					lvshowtime-=Time.deltaTime;
					if(lvshowtime<0)
					{
						lvSuccessflag=false;
					}
					// Level 2 also clears the shared timeBBfalg and timebombflag when it succeeds.
					GlovalScripts.timeBBfalg=false;
					GlovalScripts.timebombflag=false;
					parkking_up.gameObject.SetActive(true);
					parkking_down.gameObject.SetActive(true);
					otherFlag=true;	
					otherLabel.text="Nice. Now land it on the aircraft career.";
					firstOthershowtime=3;
					GlovalScripts.show_label_flag=true;
				}
			}
			else if(GlovalScripts.Gv_LevelNum==3)
			{
				if(firstshowflag)
				{
					otherLabel.text="navigate and eliminate all naval and air enemies in the scene within the allotted time limit 20";
					firstshowflag=false;
				}
				if(levelsSuccesfalg&&LevelTargetCount==0&&lvSuccessflag)
				{
					
					lvshowtime-=Time.deltaTime;
					if(lvshowtime<0)
					{
						lvSuccessflag=false;
					}
					parkking_up.gameObject.SetActive(true);
					parkking_down.gameObject.SetActive(true);
					// Level 3 hides TimeBomb and clears timeBBfalg when it succeeds.
					TimeBomb.gameObject.SetActive(false);
					GlovalScripts.timeBBfalg=false;
					otherFlag=true;	
					otherLabel.text="Nice. Now land it on the aircraft career.";
					firstOthershowtime=3;
					GlovalScripts.show_label_flag=true;
				}			
			}
			else if(GlovalScripts.Gv_LevelNum==4)
			{
				if(firstshowflag)
				{
					otherLabel.text="fight with a naval ship BOSS, fighting against air enemies as well. The objective here is to damage the BOSS ship enough to destroy it and clear the level ";
					firstshowflag=false;
				}
				if(levelsSuccesfalg&&LevelTargetCount==0&&lvSuccessflag)
				{
					
					lvshowtime-=Time.deltaTime;
					if(lvshowtime<0)
					{
						lvSuccessflag=false;
					}
					parkking_up.gameObject.SetActive(true);
					parkking_down.gameObject.SetActive(true);
					otherFlag=true;	
					otherLabel.text="Nice. Now land it on the aircraft career.";
					firstOthershowtime=3;
					GlovalScripts.show_label_flag=true;
				}			
			}
			else if(GlovalScripts.Gv_LevelNum==5)
			{
				if(firstshowflag)
				{
					otherLabel.text="One group of ships is starting long range bombard. There are lots of lives and very important bases on it. Destroy them all as soon as possible.";
					firstshowflag=false;
				}
				// Levels 5 to 9 check levelsSuccesfalg and the shared landingBoxFlag instead of
				// the count. They leave otherFlag unchanged, so the text appears only while the
				// panel is already open.
				if(levelsSuccesfalg&&!GlovalScripts.landingBoxFlag)
				{
					parkking_up.gameObject.SetActive(true);
					parkking_down.gameObject.SetActive(true);
					otherLabel.text="Nice. Now land it on the aircraft career.";
					firstOthershowtime=3;
					GlovalScripts.show_label_flag=true;
				}	
			}
			else if(GlovalScripts.Gv_LevelNum==6)
			{
				if(firstshowflag)
				{
					otherLabel.text="6 fighters and 3 ships are attacking the islands. If those ships approach islands, you’ll be lost everything. Sink them all under the sea.";
					firstshowflag=false;
				}
				if(levelsSuccesfalg&&!GlovalScripts.landingBoxFlag)
				{
					parkking_up.gameObject.SetActive(true);
					parkking_down.gameObject.SetActive(true);
					otherLabel.text="Nice. Now land it on the aircraft career.";
					firstOthershowtime=3;
					GlovalScripts.show_label_flag=true;
				}	
			}
			else if(GlovalScripts.Gv_LevelNum==7)
			{
				if(firstshowflag)
				{
					otherLabel.text="A big supply ship is sailing to terrorist base. 2 battleships, 2 submarines and 4 fighters are convoying it. Take off and destroy them now. ";
					firstshowflag=false;
				}
				if(levelsSuccesfalg&&!GlovalScripts.landingBoxFlag)
				{
					parkking_up.gameObject.SetActive(true);
					parkking_down.gameObject.SetActive(true);
					// Levels 7 to 9 do not set show_label_flag in this block.
					otherLabel.text="Nice. Now land it on the aircraft career.";
					firstOthershowtime=3;
				}	
			}
			else if(GlovalScripts.Gv_LevelNum==8)
			{
				if(firstshowflag)
				{
					otherLabel.text="Rescuing oil tanker: Few days ago, an oil tanker was suddenly disappeared. A reconnaissance sent us the telegraphic message it’s found near sea. Terrorists are escorting it. Take off and rescue it. ";
					firstshowflag=false;
				}
				if(levelsSuccesfalg&&!GlovalScripts.landingBoxFlag)
				{
					parkking_up.gameObject.SetActive(true);
					parkking_down.gameObject.SetActive(true);
					otherLabel.text="Nice. Now land it on the aircraft career.";
					firstOthershowtime=3;
				}	
			}
			else if(GlovalScripts.Gv_LevelNum==9)
			{
				if(firstshowflag)
				{
					otherLabel.text="Mission briefing Attack terrorist base: A large terrorist base was found by satellite. They are preparing to attach our base in few days. Destroy all of them including the communication center. ";
					firstshowflag=false;
				}
				if(levelsSuccesfalg&&!GlovalScripts.landingBoxFlag)
				{
					parkking_up.gameObject.SetActive(true);
					parkking_down.gameObject.SetActive(true);
					otherLabel.text="Nice. Now land it on the aircraft career.";
					firstOthershowtime=3;
				}
			}
			
		}
		// ChangRukPlane is shown after success. blinkTime runs down from 0.7, and each time it
		// drops below zero it flips blinkShade and starts again, so the shade changes about every
		// 0.7 seconds.
		if(levelsSuccesfalg)
		{
			ChangRukPlane.gameObject.SetActive(true);
			blinkTime-=Time.deltaTime;
			
			if(blinkTime<0)
			{
				if(blinkShade==0)
				{
					blinkTime=0.7f;
					blinkShade=1;
				}
				else
				{
					blinkTime=0.7f;
					blinkShade=0;
				}
			}
			// blinkShade is 0 or 1, so the colour is always pure black or pure white.
			ChangRuckMaterial.color=new Color(blinkShade,blinkShade,blinkShade);
			
		}
		
		// Setting Time.timeScale to 0 makes Time.deltaTime read 0, so every countdown in this
		// method stops too.
		if(GlovalScripts.Levelsuccesflag)
		{
			otherLabel.gameObject.SetActive(false);
			Time.timeScale=0f;
		}
		// Example: level 3 with 9 targets and 3 kills sets the slider to 6/9, about 0.67.
		enemyleft.value=LevelTargetCount/levelenemycount;
		// The audio pause follows the shared soundBool every frame, so a change elsewhere takes
		// effect on the next frame.
		if(GlovalScripts.soundBool==false)
		{
			AudioListener.pause=true;
		}
		else
		{
			AudioListener.pause=false;
		}
	}
	
}
