// The start: does the engine's part for the game's scripts and no more. It builds the menu (build
// index 0) and the levels (1 to 4) as their scenes would, runs frames, and turns a player's input
// lines into touches, clicks and slides, printing what the player then sees.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Game
{
	const float Tick = 0.02f;

	// Each settings control, and the gamesettings method that its change calls in the scene.
	static readonly Dictionary<string, string> Wiring = new Dictionary<string, string>
	{
		{ "gfxslider", "grafixlevelmethod" }, { "sfxslider", "sfxvol" }, { "bgsfxslider", "bgvol" },
		{ "touchsenseslider", "touchsensemethod" }, { "camtoggle", "camcontroller" },
	};

	public static void Main(string[] args)
	{
		Start(args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "save"));
		Console.WriteLine(Describe());
		string line;
		while (!EngineHost.Quit && (line = Console.ReadLine()) != null)
			Console.WriteLine(Step(line));
	}

	public static void Start(string dataPath)
	{
		Directory.CreateDirectory(dataPath);
		Application.persistentDataPath = dataPath;
		EngineHost.Quit = false;
		Time.timeScale = 1f;
		EngineHost.Scenes[0] = Menu;
		for (int index = 1; index <= 4; index++)
		{
			int level = index;
			EngineHost.Scenes[level] = () => Level(level);
		}
		Application.LoadLevel(0);
		EngineHost.Frame(0f);
		EngineHost.Frame(0f);
	}

	// One input line, then a still frame so that a scene just loaded has started and drawn.
	public static string Step(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (words[0])
			{
				case "tap": Touch(words[1], new Vector2(0f, 0f)); break;
				case "drag": Touch(words[1], new Vector2(float.Parse(words[2]), float.Parse(words[3]))); break;
				case "touch": EngineHost.Frame(Tick, new Touch { position = new Vector2(float.Parse(words[1]), float.Parse(words[2])), phase = TouchPhase.Stationary }); break;
				case "click": Click(words[1], words.Skip(2).ToArray<object>()); break;
				case "slide": Slide(words[1], float.Parse(words[2])); break;
				case "wait": EngineHost.Frame(float.Parse(words[1])); break;
				case "won": Find<FPSInputController>().won = true; EngineHost.Frame(Tick); break;
				case "loss": Find<FPSInputController>().loss = true; EngineHost.Frame(Tick); break;
				default: return "cannot read: " + line;
			}
		}
		catch (Exception)
		{
			return "cannot read: " + line;
		}
		EngineHost.Frame(0f);
		return Describe();
	}

	// The level, time scale, active objects, what is drawn and the sounds played; the settings and
	// quality on the menu; the aim, field of view and the deer in a level.
	public static string Describe()
	{
		string seen = "level " + Application.loadedLevel + " | time " + Time.timeScale
			+ " | active: " + string.Join(" ", EngineHost.Objects.Where(o => o.activeSelf).Select(o => o.name))
			+ " | drawn: " + string.Join(" ", EngineHost.Drawn)
			+ " | sounds: " + string.Join(" ", EngineHost.Objects.Select(o => o.GetComponent<AudioSource>()).Where(a => a && a.isPlaying).Select(a => a.gameObject.name + " " + a.volume));
		gamesettings settings = Find<gamesettings>();
		if (settings)
			seen += $" | gfx {settings.gfxslider.value} sfx {settings.sfxslider.value} bg {settings.bgsfxslider.value} touch {settings.touchsenseslider.value} cam {settings.camtoggle.isOn} | quality {QualitySettings.GetQualityLevel()}";
		FPSInputController player = Find<FPSInputController>();
		if (player)
		{
			Vector3 aim = player.transform.eulerAngles;
			Status status = Find<Status>();
			Hit_Body deer = Find<Hit_Body>();
			seen += $" | aim {aim.x:0.##} {aim.y:0.##} | fov {player.GetComponent<Camera>().fieldOfView} | deer: " + (deer
				? $"health {(status ? status.hp.ToString() : "-")} speed {deer.agent.speed}" + (deer.anim.IsPlaying("Getting_Hypershot") ? " Getting_Hypershot" : "")
				: "gone");
		}
		return seen;
	}

	public static T Find<T>() where T : Component
	{
		return EngineHost.Objects.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
	}

	// A finger goes down on the control's centre, moves by `delta`, and lifts.
	static void Touch(string control, Vector2 delta)
	{
		Rect area = ((TouchScreenVal)typeof(FPSInputController).GetField(control).GetValue(Find<FPSInputController>())).area;
		Vector2 at = new Vector2(area.center.x, Screen.height - area.center.y);
		EngineHost.Frame(Tick, new Touch { position = at, phase = TouchPhase.Began });
		EngineHost.Frame(Tick, new Touch { position = at + delta, deltaPosition = delta, phase = TouchPhase.Moved });
		EngineHost.Frame(Tick, new Touch { position = at + delta, phase = TouchPhase.Ended });
	}

	// A menu button: the public method of the menu's behaviours that its OnClick names.
	static void Click(string method, object[] args)
	{
		MonoBehaviour target = new MonoBehaviour[] { Find<MenuManager>(), Find<gamesettings>() }
			.First(b => b && b.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) != null);
		target.GetType().GetMethod(method).Invoke(target, args);
		EngineHost.Frame(Tick);
	}

	// A settings control takes the value (a toggle is on when it is not 0) and its handler runs.
	static void Slide(string control, float value)
	{
		gamesettings settings = Find<gamesettings>();
		object target = typeof(gamesettings).GetField(control).GetValue(settings);
		if (target is Toggle toggle)
			toggle.isOn = value != 0f;
		else
			((Slider)target).value = value;
		typeof(gamesettings).GetMethod(Wiring[control]).Invoke(settings, null);
		EngineHost.Frame(Tick);
	}

	// The menu: its panels (the main menu shown), the settings with their controls, the music
	// that follows the background volume slider, and guitest.
	static void Menu()
	{
		MenuManager menu = new GameObject("menu").AddComponent<MenuManager>();
		foreach (FieldInfo field in typeof(MenuManager).GetFields().Where(f => f.FieldType == typeof(GameObject)))
		{
			GameObject panel = new GameObject(field.Name);
			panel.SetActive(field.Name == "mainmenu" || field.Name == "mainmenuback");
			field.SetValue(menu, panel);
		}
		GameObject controls = new GameObject("settings");
		gamesettings settings = controls.AddComponent<gamesettings>();
		foreach (string control in Wiring.Keys)
			typeof(gamesettings).GetField(control).SetValue(settings, control == "camtoggle" ? controls.AddComponent<Toggle>() : controls.AddComponent<Slider>());
		GameObject music = new GameObject("music");
		monosoundcontroller player = music.AddComponent<monosoundcontroller>();
		player.soundtrack = music.AddComponent<AudioSource>();
		player.soundtrack.Play();
		player.slider = settings.bgsfxslider;
		new GameObject("guitest").AddComponent<guitest>();
	}

	// A level: the player with two guns, a camera and the touch controls in a 4 by 4 grid of the
	// screen; the action camera; the effects; and a deer 20 m ahead.
	static void Level(int index)
	{
		GameObject body = new GameObject("player");
		GunHanddle guns = body.AddComponent<GunHanddle>();
		guns.MainCamera = body.AddComponent<Camera>();
		guns.Guns = new[] { new GameObject("rifle"), new GameObject("shotgun") };
		guns.Guns[1].SetActive(false);
		FPSInputController input = body.AddComponent<FPSInputController>();
		input.level = index;
		input.click = body.AddComponent<AudioSource>();
		input.canvastrigger = new GameObject("canvas");
		input.OverlayPause = new GameObject("pauseoverlay");
		input.ImgButton = new Texture2D { name = "ImgButton" };
		int cell = 0;
		foreach (FieldInfo field in typeof(FPSInputController).GetFields().Where(f => f.FieldType == typeof(TouchScreenVal)))
		{
			field.SetValue(input, new TouchScreenVal { area = new Rect(cell % 4 * 200, cell / 4 * 150, 200, 150), texture = new Texture2D { name = field.Name } });
			cell++;
		}
		body.AddComponent<ActionCamOnOff>().ActionCam = new GameObject("actioncam");
		GameObject effects = new GameObject("effects");
		effects.AddComponent<sfxsoundcontroller>().audio = effects.AddComponent<AudioSource>();
		GameObject deer = new GameObject("deer");
		deer.transform.position = new Vector3(0f, 0f, 20f);
		deer.AddComponent<Status>();
		deer.AddComponent<SphereCollider>().radius = 1f;
		Hit_Body hit = deer.AddComponent<Hit_Body>();
		hit.RootObject = deer;
		hit.agent = deer.AddComponent<NavMeshAgent>();
		hit.anim = deer.AddComponent<Animation>();
		hit.HitSound = new GameObject("hitsound").AddComponent<AudioSource>();
	}
}
