// Lays out each level's objects in code, in place of the scene files that are not written:
// the scripts with the tags and components their code uses, the Inspector values their code
// leaves unset, and a blank placeholder, named after its field, for each asset field.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Kept static, top-level and non-generic because C# allows extension methods such as At only in
/// such classes.
/// </summary>
public static class Levels
{
	/// <summary>
	/// Fills Engine.levels with one builder per level name; each builder is a lambda, so no object
	/// exists until that level's builder is run.
	/// </summary>
	public static void Add()
	{
		Engine.levels["title"] = () => Make("title", null, typeof(AudioSource), typeof(title_gamen));
		Engine.levels["op01"] = () =>
		{
			Make("telop", null, typeof(op01_telop));
			Make("hero", null, typeof(Animation), typeof(AudioSource), typeof(op_twelanime));
		};
		Engine.levels["op02"] = () => Make("camera", "MainCamera", typeof(Camera), typeof(op02_telop));
		Engine.levels["op03"] = () => Make("hero", null, typeof(Animation), typeof(AudioSource), typeof(op03_telop));
		Engine.levels["stage01"] = () =>
		{
			// Hero makes the Player, its char object and the following camera; the splash
			// placeholder passes through Engine.Prefab before PlayerWaterIn stores it.
			Hero(typeof(PlayerWaterIn), typeof(attack)).GetComponent<PlayerWaterIn>().waterEF01Prefab = Prefab("splash", null);
			Make("bridge", null, typeof(bridge_move)).At(0, 0, 20);
			Make("river", "water", typeof(AudioSource), typeof(PlayerSoundEffector), typeof(PlayerFallDown01));
			Make("goal", null, typeof(AudioSource), typeof(Goal01));
			Stage(typeof(sekihi_Torigger01), typeof(gamestarter01));
		};
		Engine.levels["stage02"] = () =>
		{
			Hero(typeof(bloodstain), typeof(attack)).GetComponent<bloodstain>().bloodPrefab = Prefab("blood", null);
			Make("dmse", "dmse", typeof(AudioSource), typeof(damage_se));
			Make("spikeball01", null, typeof(spikeball01)).At(0, 0, 200);
			Make("spikeball02", null, typeof(spikeball02)).At(12, 0, 0);
			Make("spikeball03", null, typeof(spikeball03)).At(89, 0, 0);
			Make("spikeball04", null, typeof(spikeball04)).At(0, 0, 155);
			Make("spikeball05", null, typeof(spikeball05)).At(0, 0, 82);
			Make("pit", null, typeof(AudioSource), typeof(PlayerFallDown02));
			Make("light0", null, typeof(Renderer), typeof(Ex16_0_BlinkScript));
			Make("light1", null, typeof(Renderer), typeof(Ex16_1_BlinkScript));
			Make("light2", null, typeof(Renderer), typeof(Ex16_2_BlinkScript));
			Make("goal", null, typeof(AudioSource), typeof(Goal02));
			Stage(typeof(sekihi_Torigger02), typeof(gamestarter02));
		};
		Engine.levels["stage03"] = () =>
		{
			// Stage03 builds no Hero: this camera carries Gun at a fixed (0, 2, -10), and At
			// returns the same object so GetComponent can follow.
			var gun = Make("camera", "MainCamera", typeof(Camera), typeof(Gun), typeof(camera_yure)).At(0, 2, -10).GetComponent<Gun>();
			gun.bulletPrefab = Prefab("knife", "knife", typeof(Rigidbody), typeof(knife));
			gun.initialVelocity = 20;
			// One owl object is shared: each of the three generators below gets a reference to it
			// as its Prefab.
			var owl = Prefab("fukuro", "fukuro", typeof(Rigidbody), typeof(ShortMoveController), typeof(fukuro_damage), typeof(fukuro_kougeki));
			owl.GetComponent<fukuro_damage>().fetherPrefab = Prefab("feather", null);
			// Each generator is named and tagged with its own name, all at (0, 2, 20).
			foreach (var generator in new[] { "Generator01", "Generator02", "Generator03" })
				Make(generator, generator, typeof(Generator)).At(0, 2, 20).GetComponent<Generator>().Prefab = owl;
			// Made without Hero, so this Player has no CharacterController, PlayerController5,
			// char object or SmoothFollow camera.
			Make("hero", "Player", typeof(AudioSource), typeof(Renderer), typeof(PlayerSoundEffector), typeof(PlayerLife),
				typeof(PlayerStatus_03), typeof(ResultScreen), typeof(DamageEffector), typeof(impluse));
			Make("timekeeper", null, typeof(Timekeeper)).GetComponent<Timekeeper>().gameLengh = 90;
			Stage(typeof(sekihi_Torigger03), typeof(gamestarter03));
		};
		Engine.levels["stage04"] = () =>
		{
			Hero(typeof(bloodstain), typeof(Player_falldown), typeof(attack)).GetComponent<bloodstain>().bloodPrefab = Prefab("blood", null);
			Make("dmse", "dmse", typeof(AudioSource), typeof(PlayerSoundEffector));
			Make("maruba", null, typeof(maruba01));
			Make("maruba_tate", null, typeof(maruba_tate)).At(0, 120, 0);
			Make("maruba_yoko", null, typeof(maruba_yoko)).At(24, 0, 0);
			Make("pit", null, typeof(AudioSource), typeof(PlayerFallDown04));
			Make("goal", null, typeof(AudioSource), typeof(Goal04));
			Stage(typeof(sekihi_Trigger04), typeof(gamestarter04));
		};
		Engine.levels["stage05"] = () =>
		{
			Hero(typeof(PlayerStatus), typeof(Player_timeup_05), typeof(PlayerWaterIn)).GetComponent<PlayerWaterIn>().waterEF01Prefab = Prefab("splash", null);
			Make("sound", "sound", typeof(AudioSource), typeof(otkara_sound));
			Make("water", "water", typeof(AudioSource), typeof(PlayerSoundEffector), typeof(PlayerFallDown05));
			// Dropping the first eight characters, the otakara_ prefix, gives the names:
			// otakara_box with count 3 makes box1, box2 and box3, and the five pairs make twelve
			// objects.
			foreach (var (treasure, count) in new[] { (typeof(otakara_box), 3), (typeof(otakara_dm), 2), (typeof(otakara_tama), 2), (typeof(otakara_junkin), 2), (typeof(otakara_coin), 3) })
				for (var i = 1; i <= count; i++) Make(treasure.Name.Substring(8) + i, null, treasure);
			Make("goal", "Goal", typeof(AudioSource), typeof(Goal05));
			Make("timer", null, typeof(Timer05)).GetComponent<Timer05>().gameLength = 120;
			Make("door", "Doa", typeof(stage05_doa));
			// Kept in a variable so the next line can give it to ReverTrigger, which sends ReverOn
			// to it when the Player enters.
			var lever = Make("lever", null, typeof(Animation), typeof(LeverSwitch));
			// ReverTrigger also sends revermove to the object tagged char, which Hero made for
			// this level.
			Make("lever_trigger", "ReverTrigger", typeof(ReverTrigger)).GetComponent<ReverTrigger>().lever = lever;
			Make("jewel", null, typeof(diamond_rotate));
			Stage(typeof(sekihi_Trigger05), typeof(gamestarter05));
		};
		// The foreach variable is fresh in each pass, so each lambda keeps its own type; the level
		// key is the type's name, such as stage01b.
		foreach (var clear in new[] { typeof(stage01b), typeof(stage02b), typeof(stage03b), typeof(stage04b), typeof(ed00) })
			Engine.levels[clear.Name] = () => Make("screen", null, typeof(AudioSource), clear);
		Engine.levels["ed01"] = () =>
		{
			Make("camera", "MainCamera", typeof(Camera), typeof(AudioSource), typeof(ed01_cam));
			Make("twel", null, typeof(ed01_twel));
		};
		Engine.levels["ed02"] = () =>
		{
			Make("camera", "MainCamera", typeof(Camera), typeof(ed02_camera));
			Make("hero", null, typeof(Animation), typeof(ed02_telop));
		};
		Engine.levels["ed03"] = () => Make("hero", null, typeof(Animation), typeof(ed03_telop));
		Engine.levels["ed04"] = () => Make("telop", null, typeof(ed04_telop));
		Engine.levels["ed04b"] = () => Make("telop", null, typeof(ed04b_telop));
		Engine.levels["gems"] = () =>
		{
			var spawner = Make("spawner", null, typeof(GemSpawner)).GetComponent<GemSpawner>();
			spawner.gem1 = Prefab("gem1", null).transform;
			spawner.gem2 = Prefab("gem2", null).transform;
			spawner.gem3 = Prefab("gem3", null).transform;
			spawner.gem4 = Prefab("gem4", null).transform;
		};
	}

	/// <summary>
	/// Adds the types in the order given; after each is added, its public fields typed exactly
	/// AudioClip, GUISkin or Texture get placeholders, while a field typed as a subclass stays
	/// unset.
	/// </summary>
	private static GameObject Make(string name, string tag, params Type[] types)
	{
		// Callers pass null when the object needs no tag; it becomes Untagged.
		var g = new GameObject(name) { tag = tag ?? "Untagged" };
		foreach (var type in types)
		{
			var c = g.AddComponent(type);
			foreach (var field in type.GetFields())
				if (field.FieldType == typeof(AudioClip) || field.FieldType == typeof(GUISkin) || field.FieldType == typeof(Texture))
				{
					// Each field gets its own instance; since GUI.DrawTexture prints image.name, a
					// Texture field called bg shows as bg and the drawn size.
					var asset = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
					asset.name = field.Name;
					field.SetValue(c, asset);
				}
		}
		return g;
	}

	/// <summary>
	/// Builds the object with Make and returns whatever Engine.Prefab gives back for it, which is
	/// what callers store in their prefab fields.
	/// </summary>
	private static GameObject Prefab(string name, string tag, params Type[] types) => Engine.Prefab(Make(name, tag, types));

	/// <summary>
	/// Sets the world position and returns the same object, so calls such as
	/// Make(...).At(...).GetComponent&lt;Gun&gt;() chain.
	/// </summary>
	private static GameObject At(this GameObject g, float x, float y, float z)
	{
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	// The stone tablet with its AudioSource, and the stage's banner.
	private static void Stage(Type tablet, Type banner)
	{
		Make("sekihi", null, typeof(AudioSource), tablet);
		Make("banner", null, banner);
	}

	// The hero tagged Player, with its sound object tagged char and the camera that follows it.
	private static GameObject Hero(params Type[] types)
	{
		// The three base components come first, then the caller's types in the order given, since
		// Concat keeps order.
		var hero = Make("hero", "Player", new[] { typeof(CharacterController), typeof(Animation), typeof(PlayerController5) }.Concat(types).ToArray());
		Make("char", "char", typeof(AudioSource), typeof(PlayerSoundEffector));
		// The target is the hero's transform, so the camera must be made after the hero.
		Make("camera", "MainCamera", typeof(Camera), typeof(SmoothFollow)).GetComponent<SmoothFollow>().target = hero.transform;
		return hero;
	}
}
