// The start: this program plays the host's part. It builds each scene's objects in code (no Unity
// scenes are here), loads "intro" and plays one round as a player would, through the pointer,
// printing what the game shows at each step. It exits 1 where the game stops short of the total.
using System;
using System.Linq;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Gives every object a SpriteRenderer, AudioSource and Animator, so a script's GetComponent
	/// for one of them finds it, as chaynhac_load's does for its AudioSource. localPosition is set
	/// after the parent, so x and y are an offset from the parent, not a world point.
	/// </summary>
	static GameObject Make(string name, float x = 0, float y = 0, string tag = "Untagged", GameObject parent = null)
	{
		var g = new GameObject(name) { tag = tag };
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y);
		g.AddComponent<SpriteRenderer>();
		g.AddComponent<AudioSource>();
		g.AddComponent<Animator>();
		return g;
	}

	/// <summary>
	/// The Collider2D lets Engine send a press here. Its 1 by 1 box around (x, y) means a click
	/// must fall within 0.5 of that point on each axis, so Click(0, -3) reaches play at (0, -3).
	/// </summary>
	static GameObject Button(string name, float x, float y, string tag = "Untagged")
	{
		GameObject g = Make(name, x, y, tag);
		g.AddComponent<Collider2D>();
		return g;
	}

	/// <summary>
	/// Each sprite carries only its name, which the checks in Main read back as a value, such as
	/// the head's "1" to "3" or the digits "0" to "9".
	/// </summary>
	static Sprite[] Sprites(params string[] names) => names.Select(n => new Sprite { name = n }).ToArray();

	/// <summary>
	/// Environment.Exit ends the process with code 1 at the first failed check, so no later step
	/// runs.
	/// </summary>
	static void Show(string what, bool shown)
	{
		Console.WriteLine(what);
		if (shown) return;
		Console.WriteLine("the game stopped short here");
		Environment.Exit(1);
	}

	/// <summary>
	/// Press and Release each run one frame, so a click costs two frames, 0.04 s of game time;
	/// OnMouseDown goes out in the first.
	/// </summary>
	static void Click(float x, float y)
	{
		Engine.Press(x, y);
		Engine.Release();
	}

	static void Intro()
	{
		Make("nhacnen");
		Make("music");
		GameObject logo = Make("logo", 0, -5);
		// The Animator starts disabled, so the check in Main passes only once a script of the
		// scene enables it.
		logo.GetComponent<Animator>().enabled = false;
		logo.AddComponent<load_logo>();
		Button("play", 0, -3).AddComponent<load_level>();
	}

	static void SelectPatient()
	{
		// sokieu is set after AddComponent but before random_body_toc_mat's Awake, since Engine
		// wakes scripts only at the next Step. With 3, Random.Range(1, 4) gives kind 1, 2 or 3.
		Make("random").AddComponent<random_body_toc_mat>().sokieu = 3;
		Make("dau").AddComponent<load_dau>().dau = Sprites("1", "2", "3");
		for (int kind = 1; kind <= 3; kind++) Make("nhanvat_" + kind, tag: "body");
		// Setting the parent after Button keeps levelup at world (20, 0).
		Button("levelup", 20, 0).transform.parent = Make("thanhbangdiem").transform;
		GameObject gm = Button("GM", 5, 0);
		// The collider starts off, so a press at (5, 0) reaches GM only after it is enabled again.
		// The arrow under it starts inactive, and Find, which sees only active objects, returns it
		// only once it is shown.
		gm.GetComponent<Collider2D>().enabled = false;
		Make("muiten", parent: gm).SetActive(false);
		gm.AddComponent<load_GM>();
		GameObject total = Make("tongdiem", 0, 6);
		load_diem digits = total.AddComponent<load_diem>();
		(digits.num1, digits.num2, digits.num3) = (Make("so1", parent: total), Make("so2", parent: total), Make("so3", parent: total));
		// The ten sprites are named by their index, so digit d shows the sprite named d.
		digits.newSprite = Sprites("0", "1", "2", "3", "4", "5", "6", "7", "8", "9");
	}

	static void ChangeScene()
	{
		Make("scenes").AddComponent<load_change_scene>();
		Make("1", tag: "scene");
		Make("2", tag: "scene");
		Button("collider", 0, 0);
		// The name uses load_GM.intvatnuoi as it stands when this builder runs at the load, after
		// the scene before has set it.
		Make("than_" + load_GM.intvatnuoi);
		load_dichuyen doctor = Button("nhanvat_bacsy", -8, 0).AddComponent<load_dichuyen>();
		(doctor.speed_, doctor.speed, doctor.img) = (6, 12, Sprites("bacsy_bemeo")[0]);
	}

	static void Level1()
	{
		controll_nhanvat guide = Make("body", tag: "body").AddComponent<controll_nhanvat>();
		(guide.intButton, guide.intMuiten) = (1, 1);
		Make("sao").AddComponent<sao>();
		Button("button1", -6, -4, "button").AddComponent<button_enabled>().intMouse = 1;
		Make("muiten1", tag: "muiten");
		// vet1 and vet2 lie at (0, 0) and (3, 0), the two points Main drags the ointment to.
		Make("vet1", 0, 0, "vet").AddComponent<Collider2D>();
		Make("vet2", 3, 0, "vet").AddComponent<Collider2D>();
		GameObject done = Make("icon_boi");
		// icon_boi starts inactive, so Find in Main returns it only once something activates it.
		done.SetActive(false);
		GameObject tool = Button("mouse1", -10, 0, "mouse");
		tool.AddComponent<lb_drag>();
		collider_boithuoc ointment = tool.AddComponent<collider_boithuoc>();
		(ointment.tag_name, ointment.icon) = ("vet", done);
		GameObject mouse = Make("chuot");
		// This sua_1 is inactive and has no collider, so the press at (8, -4) goes to the button
		// of the same name.
		Make("sua_1", parent: mouse).SetActive(false);
		icon_sua milk = Button("sua_1", 8, -4).AddComponent<icon_sua>();
		milk.transform.parent = Make("icon_sua").transform;
		(milk.close, milk.mouse, milk.nhanvat) = (Button("close", 10, -8), mouse, Make("than"));
		Make("bangdiem");
		Make("nhacbangdiem").AddComponent<chaynhac_load>();
		Button("next_level1", 12, -4).AddComponent<load_level>();
		Button("done", 14, -4).AddComponent<load_level>();
	}

	static void Main()
	{
		Engine.scenes["intro"] = Intro;
		Engine.scenes["select_nv"] = SelectPatient;
		Engine.scenes["change_Scene"] = ChangeScene;
		Engine.scenes["level1"] = Level1;
		// LoadLevel only records the name. The Step after it runs intro's builder at the end of
		// that frame, and the new objects wake in the next frame.
		Application.LoadLevel("intro");
		Engine.Step();
		// Run stops just short of now + seconds, so 2.2 s is 110 frames of 0.02 s.
		Engine.Run(2.2f);
		GameObject logo = GameObject.Find("logo");
		Show($"intro: the logo slid up to {logo.transform.position} and starts its animation", logo.GetComponent<Animator>().enabled);

		Click(0, -3);
		Engine.Run(0.6f);
		// nhacnen outlives the load only if it was marked with DontDestroyOnLoad, because Load
		// removes every other root object.
		Show($"a press on play loads {Application.loadedLevelName}, the music kept", Application.loadedLevelName == "select_nv" && GameObject.Find("nhacnen") != null);
		Engine.Step();
		string head = GameObject.Find("dau").GetComponent<SpriteRenderer>().sprite.name;
		// The head's sprite name equals the kind because Sprites("1", "2", "3") are named after
		// kinds 1 to 3.
		Show($"the patient is kind {random_body_toc_mat.kieu_body}, its head shows sprite {head}", head == random_body_toc_mat.kieu_body.ToString());
		Engine.Run(3);
		Show("after 3 s GM shows its arrow", GameObject.Find("muiten") != null);

		Click(5, 0);
		Engine.Run(4);
		Show($"a press on GM, and 4 s later {Application.loadedLevelName} shows scene {load_GM.intScene_next}", Application.loadedLevelName == "change_Scene");
		// The loop runs at most 1000 frames, 20 s. It ends at the frame whose load brings level1,
		// and at its 101st frame, 2.02 s in, it checks the sortingOrder of than_0.
		for (int frame = 0; frame < 1000 && Application.loadedLevelName != "level1"; frame++)
		{
			Engine.Step();
			if (frame == 100) Show($"the doctor reached the patient and carries than_{load_GM.intvatnuoi} off", GameObject.Find("than_0").GetComponent<SpriteRenderer>().sortingOrder == -6);
		}
		Show($"{Application.loadedLevelName} loads when the doctor walks out", Application.loadedLevelName == "level1");

		Engine.Run(0.1f);
		// First throws if no button-tagged object has an enabled collider, so the guide must light
		// one within these 5 frames.
		GameObject lit = GameObject.FindGameObjectsWithTag("button").First(b => b.GetComponent<Collider2D>().enabled);
		Show($"the guide lights {lit.name}, the star is at {GameObject.Find("sao").transform.position}", lit.name == "button1");
		Click(-6, -4);
		Engine.Step();
		Show("a press on button1 brings the ointment, mouse1", GameObject.Find("mouse1") != null);
		// The press at (-10, 0) goes to mouse1. While the pointer is held, each frame sends it
		// OnMouseDrag, with the pointer at (0, 0) for 25 frames and then at (3, 0) for 25 more.
		Engine.Press(-10, 0);
		Engine.Move(0, 0);
		Engine.Run(0.5f);
		Engine.Move(3, 0);
		Engine.Run(0.5f);
		Engine.Release();
		Show("the ointment went over vet1 and vet2: its step is done", GameObject.Find("icon_boi") != null);
		Click(8, -4);
		// This is checked right after the two frames of the click, with no wait.
		Show($"a milk bottle: andiem1 is {load_diem.andiem1}", load_diem.andiem1 == 2);
		Engine.Run(4);

		Click(12, -4);
		Engine.Run(0.6f);
		Show($"a press on next_level1: the scoreboard shows diemcong {load_diem.diemcong}", load_diem.diemcong == 2);
		Click(14, -4);
		Engine.Run(0.6f);
		Engine.Step();
		load_diem total = GameObject.Find("tongdiem").GetComponent<load_diem>();
		// Only the active digit objects are joined, num1 to num3 in order, so a total of 2 shown
		// by one active digit reads "2".
		string digits = string.Concat(new[] { total.num1, total.num2, total.num3 }.Where(n => n.activeSelf).Select(n => n.GetComponent<SpriteRenderer>().sprite.name));
		Show($"a press on done: back to {Application.loadedLevelName}, tongdiem {load_diem.tongdiem} shows {digits}", load_diem.tongdiem == 2 && digits == "2");
	}
}
