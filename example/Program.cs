using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The start: does the engine's part for one level. Builds the level's scene in code, then steps
/// frames and plays it as a player would, printing what the HUD shows.
/// </summary>
public static class Program
{
	const float frame = 1f / 30f;
	static OtherScripts level;
	static List<GameObject> parts = new List<GameObject>();
	static Dictionary<string, string> shown = new Dictionary<string, string>();

	// The level's scene: the player's plane, and every object and widget that OtherScripts
	// references, as blank placeholders; of the level parts only Level_0 and TimeBomb start shown.
	public static OtherScripts BuildLevel(int levelNum)
	{
		GlovalScripts.Gv_LevelNum = levelNum;
		GameObject plane = new GameObject("plane");
		plane.tag = "Player";
		plane.AddComponent<AeroplaneUserControl4Axis>();
		plane.AddComponent<ETPlayer>();
		OtherScripts other = new GameObject("OtherScripts").AddComponent<OtherScripts>();
		other.ourPlane = plane.transform;
		other.creatPos = new GameObject("creatPos").transform;
		other.creatPos.position = new Vector3(0f, 300f, -2000f);
		other.speedslider = new GameObject("speedslider").AddComponent<UISlider>();
		other.enemyleft = new GameObject("enemyleft").AddComponent<UISlider>();
		other.otherLabel = new GameObject("otherLabel").AddComponent<UILabel>();
		other.ChangRuckMaterial = new Material();
		parts.Clear();
		foreach (FieldInfo field in typeof(OtherScripts).GetFields())
			if (field.FieldType == typeof(GameObject))
			{
				GameObject part = new GameObject(field.Name);
				part.SetActive(field.Name == "Level_0" || field.Name == "TimeBomb");
				field.SetValue(other, part);
				parts.Add(part);
				shown[part.name] = part.activeInHierarchy ? "shown" : "hidden";
			}
		parts.Add(other.otherLabel.gameObject);
		shown["otherLabel"] = "shown";
		return other;
	}

	static void Main(string[] args)
	{
		level = BuildLevel(args.Length > 0 ? int.Parse(args[0]) : 0);
		Play(1f);
		Console.WriteLine("Level " + GlovalScripts.Gv_LevelNum + ": " + level.LevelTargetCount + " targets");
		AeroplaneUserControl4Axis plane = level.ourPlane.GetComponent<AeroplaneUserControl4Axis>();
		Vector3 at = level.ourPlane.position;
		Console.WriteLine("plane at (" + at.x + ", " + at.y + ", " + at.z + "), throttle " + plane.throttle + ", air brakes " + plane.airBrakes + ", RilukFlag " + plane.RilukFlag + ", RilukOk " + plane.RilukOk);
		Console.WriteLine("speed up");
		level.speedslider.value = 0.8f;
		Play(10f);
		if (GlovalScripts.Gv_LevelNum == 0)
			for (int ring = 1; ring <= 2; ring++)
			{
				Console.WriteLine("ring " + ring + " passed");
				level.ringTonguaFlag = true;
				Play(5f);
			}
		while (level.LevelTargetCount > 0)
		{
			Console.WriteLine("target destroyed");
			GlovalScripts.Denstorny_flag++;
			Play(3f);
		}
		Play(2f);
		Console.WriteLine("landed");
		GlovalScripts.Levelsuccesflag = true;
		Play(frame);
		Console.WriteLine(Time.timeScale == 0f ? "game paused" : "game running");
	}

	// Steps frames, printing each change of message, gauge, colour and shown parts.
	static void Play(float seconds)
	{
		for (float t = 0f; t < seconds; t += frame)
		{
			Engine.Step(frame);
			Report("HUD", level.otherLabel.text);
			Report("enemy left", level.enemyleft.value.ToString("0.00"));
			Report("ChangRukPlane colour", level.ChangRuckMaterial.color.r == 0f ? "black" : "white");
			foreach (GameObject part in parts)
				Report(part.name, part.activeInHierarchy ? "shown" : "hidden");
		}
	}

	static void Report(string what, string now)
	{
		string before;
		if (shown.TryGetValue(what, out before) && before == now) return;
		shown[what] = now;
		Console.WriteLine(string.Format("[{0,5:0.0}s] {1}: {2}", Time.time, what, now));
	}
}
