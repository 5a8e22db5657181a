using UnityEngine;

/// <summary>
/// The game's shared state: the chosen level and the flags that the level's objects raise for
/// OtherScripts; a destroyed enemy adds one to Denstorny_flag. Sound stays on until a setting
/// turns it off.
/// </summary>
public class GlovalScripts : MonoBehaviour
{
	public static int Gv_LevelNum=0;
	public static bool show_label_flag=false;
	public static bool gloval_levelTargetOk=false;
	public static int Denstorny_flag=0;
	public static bool landdingfindFlag=false;
	public static bool LanddingSuccesFlag=false;
	public static bool timeBBfalg=false;
	public static bool timebombflag=false;
	public static bool landingBoxFlag=false;
	public static bool Levelsuccesflag=false;
	public static bool soundBool=true;
}
