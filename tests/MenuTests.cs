/*
 * Builds each menu, patient and score scene by hand and drives it with Engine presses, runs and
 * steps. Scores and flags live in statics of load_diem, load_GM, click_levelup and other scripts,
 * so tests set them before adding a script and read them afterwards. Application.loadedLevelName
 * shows which scene a timed load reached. Digits and Shown build and read the three-digit
 * load_diem displays.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The menu, the round and the score.</summary>
public class MenuTests : Game
{
	[Fact]
	public void Logo()
	{
		GameObject logo = Add(Make("logo"), new load_logo()).gameObject;
		// At 2.04 s the logo must be at y 8 with its Animator still off; 0.1 s later the Animator
		// is on.
		Engine.Run(2.04f);
		Assert.Equal(8, logo.transform.position.y);
		Assert.False(Animates(logo));
		Engine.Run(0.1f);
		Assert.True(Animates(logo));
	}

	[Fact]
	public void Play()
	{
		Make("nhacnen");
		Make("music");
		Add(Spot("play", null, 0), new load_level());
		load_icon_level.kt_level = false;
		Engine.Press(0, 0);
		Assert.True(load_icon_level.kt_level);
		// The load is timed: nothing is loaded at 0.44 s, select_nv is loaded by 0.54 s, and both
		// music objects survive it.
		Engine.Run(0.44f);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Run(0.1f);
		Assert.Equal("select_nv", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("nhacnen"));
		Assert.NotNull(GameObject.Find("music"));
	}

	[Fact]
	public void Back()
	{
		foreach ((string from, string to) in new[] { ("select_nv", "intro"), ("level2", "select_nv") })
		{
			// Level builds this back button for each origin scene. The press removes both music
			// objects at once, and the load follows within 0.5 s.
			Engine.scenes[from] = () => { Make("nhacnen"); Make("music"); Add(Spot("back", null, 0), new load_level()); };
			Level(from);
			click_levelup.kt = false;
			load_diem.diemcong = 5;
			Engine.Press(0, 0);
			Assert.True(click_levelup.kt);
			Assert.Null(GameObject.Find("nhacnen"));
			Assert.Null(GameObject.Find("music"));
			Engine.Run(0.5f);
			Assert.Equal(to, Application.loadedLevelName);
			// diemcong keeps its 5 when going back to intro and is zeroed when going back to
			// select_nv.
			Assert.Equal(to == "intro" ? 5 : 0, load_diem.diemcong);
		}
	}

	[Fact]
	public void NextPatient()
	{
		load_GM.intScene = 2;
		load_GM.intScene_next = 1;
		random_body_toc_mat.kieu_body = 2;
		AudioSource music = Make("nhacnen").GetComponent<AudioSource>();
		music.volume = 0;
		GameObject levelup = Spot("levelup", null, 9, Make("thanhbangdiem"));
		GameObject patient = Make("nhanvat_2", tag: "body");
		GameObject gm = Spot("GM", null, 5);
		GameObject arrow = Make("muiten", gm, false);
		gm.GetComponent<Collider2D>().enabled = false;
		Add(gm, new load_GM());
		Engine.Step();
		// Starting load_GM moves intScene_next from 1 to 2; after change_Scene loads, a fresh
		// load_GM takes it back to 1.
		Assert.Equal(2, load_GM.intScene_next);
		Engine.Run(2.9f);
		Assert.False(arrow.activeSelf || Col(gm));
		Engine.Run(0.1f);
		Assert.True(arrow.activeSelf && Col(gm));
		Engine.Press(5, 0);
		// The arrow and the GM collider appear between 2.9 and 3 s. Pressing GM then brings the
		// music from 0 to 1 and plays sangtraitiep on the body-tagged patient.
		Assert.Equal(1, music.volume);
		Assert.False(Col(levelup) || Col(gm) || arrow.activeSelf);
		Assert.Equal("sangtraitiep", State(patient));
		Engine.Run(4);
		Assert.Equal("change_Scene", Application.loadedLevelName);
		Add(Make("GM"), new load_GM());
		Engine.Step();
		Assert.Equal(1, load_GM.intScene_next);
	}

	[Fact]
	public void SceneChange()
	{
		load_GM.intScene_next = 2;
		GameObject[] scenes = new[] { "1", "2", "3" }.Select(n => Make(n, tag: "scene")).ToArray();
		Add(Make("change"), new load_change_scene());
		Engine.Step();
		// Only the scene-tagged object named after intScene_next, here 2, stays active.
		Assert.Equal(new[] { false, true, false }, scenes.Select(s => s.activeSelf));
	}

	[Fact]
	public void WalkIn()
	{
		load_GM.intScene_next = 2;
		Spot("collider", null, 0);
		GameObject next = Spot("GM", null, 9);
		GameObject arrow = Make("muiten", next, false);
		next.GetComponent<Collider2D>().enabled = false;
		var patient = Add(Spot("benhnhan", null, -2), new load_dichuyen { speed = 1, next = next });
		GameObject talk = Add(Make("hop-thoai", patient.gameObject, false), new load_hopthoai()).gameObject;
		GameObject two = Make("2", talk, false);
		Sprite img = Sprite();
		var nurse = Add(Spot("nhanvat_chamsoc", null, -2), new load_dichuyen { speed = 1, speed_ = -40, img = img });
		var doctor = Add(Spot("nhanvat_bacsy", null, -2), new load_dichuyen { speed_ = 1, speed = 5, img = img });
		GameObject pet = Make("than_0");
		Engine.Run(1.1f);
		// With speed 1 from x -2, the patient has stopped by 1.1 s, enabled GM with its arrow,
		// played its sound and shown dialog child 2. Both staff movers have taken img.
		Assert.Equal(0, patient.speed);
		Assert.True(Col(next) && arrow.activeSelf && Playing(patient) && talk.activeSelf && two.activeSelf);
		Assert.Same(img, Sr(nurse.gameObject).sprite);
		Assert.Same(img, Sr(doctor.gameObject).sprite);
		Engine.Run(0.6f);
		Assert.False(nurse.gameObject.activeSelf);
		// By 1.7 s the nurse is hidden and than_0 has sortingOrder -6 and x past 2. The dialog
		// closes by 3.2 s, and level2 loads by 4.7 s.
		Assert.Equal(-6, Sr(pet).sortingOrder);
		Assert.True(pet.transform.position.x > 2);
		Engine.Run(1.5f);
		Assert.False(talk.activeSelf);
		Engine.Run(1.5f);
		Assert.Equal("level2", Application.loadedLevelName);
	}

	[Fact]
	public void PatientLook()
	{
		var seen = new HashSet<int>();
		// Forty rounds with three kinds must produce every kind from 1 to 3, and each round the
		// head shows the sprite named after kieu_body.
		for (int i = 0; i < 40; i++)
		{
			GameObject head = Add(Make("dau"), new load_dau { dau = new[] { Sprite("1"), Sprite("2"), Sprite("3") } }).gameObject;
			Add(Make("random"), new random_body_toc_mat { sokieu = 3 });
			Engine.Step();
			seen.Add(random_body_toc_mat.kieu_body);
			Assert.Equal(random_body_toc_mat.kieu_body.ToString(), Sr(head).sprite?.name);
		}
		Assert.Equal(new[] { 1, 2, 3 }, seen.OrderBy(k => k));
	}

	[Fact]
	public void Scoreboard()
	{
		load_diem.andiem1 = 2;
		load_diem.andiem14 = 3;
		load_GM.intScene = 2;
		load_icon_level.kt_level = false;
		AudioSource music = Make("nhacnen").GetComponent<AudioSource>();
		GameObject board = Make("bangdiem");
		GameObject sound = Add(Make("nhac"), new chaynhac_load()).gameObject;
		GameObject icon = Make("icon");
		GameObject[] icons = new[] { 1, 2, 3 }.Select(n => Make("icon_" + n, icon)).ToArray();
		iTween.FadeTo(icon, .5f, 0);
		Add(Make("levels"), new load_icon_level());
		Add(Spot("next_level1", null, 0), new load_level());
		Engine.Press(0, 0);
		Engine.Run(0.6f);
		// With andiem1 at 2 and andiem14 at 3, the next_level1 press leaves diemcong at 5 and
		// mutes nhacnen until about 5.6 s. Of the icons, only icon_3 is left at the 0.5 fade.
		Assert.Equal(5, load_diem.diemcong);
		Assert.Equal(0, music.volume);
		Assert.Equal("bangdiem", State(board));
		Assert.True(Playing(sound));
		Assert.Equal(new[] { 1, 1, .5f }, icons.Select(Alpha));
		Engine.Run(5);
		Assert.Equal(1, music.volume);
	}

	[Fact]
	public void Done()
	{
		load_diem.tongdiem = 10;
		load_diem.diemcong = 5;
		load_diem.andiem3 = 4;
		load_diem.andiem14 = 1;
		AudioSource music = Make("nhacnen").GetComponent<AudioSource>();
		music.volume = 0;
		Add(Spot("done", null, 0), new load_level());
		Engine.Press(0, 0);
		Engine.Run(0.5f);
		Assert.Equal("select_nv", Application.loadedLevelName);
		// tongdiem goes from 10 to 10 + 5 = 15, the music returns to 1, and diemcong, andiem3 and
		// andiem14 are zeroed.
		Assert.Equal(15, load_diem.tongdiem);
		Assert.Equal(1, music.volume);
		Assert.Equal(0, load_diem.diemcong + load_diem.andiem3 + load_diem.andiem14);
	}

	/// <summary>A load_diem display: three digits and the sprites 0 to 9.</summary>
	static GameObject Digits(string name)
	{
		// Naming the digit sprites 0 to 9 lets Shown read a display as text by joining the sprite
		// names of its active digits.
		GameObject d = Make(name);
		Add(d, new load_diem
		{
			num1 = Make("1", d), num2 = Make("2", d), num3 = Make("3", d),
			newSprite = Enumerable.Range(0, 10).Select(i => Sprite(i.ToString())).ToArray()
		});
		return d;
	}

	static string Shown(GameObject d)
	{
		var digits = d.GetComponent<load_diem>();
		return string.Concat(new[] { digits.num1, digits.num2, digits.num3 }.Where(n => n.activeSelf).Select(n => Sr(n).sprite?.name));
	}

	[Fact]
	public void LevelUp()
	{
		GameObject level = Digits("level");
		GameObject button = Spot("levelup", null, 0);
		GameObject mark = Make("level_up", button);
		GameObject other = Make("sao", button);
		Add(button, new click_levelup { level = level });
		GameObject unlock = Make("unlock_level");
		load_diem.tongdiem = 19;
		// tongdiem 19 leaves the button in dungyen without a collider; 20 switches it to levelup
		// and enables it.
		Engine.Run(0.04f);
		Assert.Equal("dungyen", State(button));
		Assert.False(Col(button));
		load_diem.tongdiem = 20;
		Engine.Step();
		Assert.Equal("levelup", State(button));
		Assert.True(Col(button));
		Engine.Press(0, 0);
		Assert.Equal("bangdiem", State(unlock));
		// The press plays bangdiem on unlock_level and raises both level and intScene from 1 to 2.
		Assert.Equal((2, 2), (load_diem.level, load_GM.intScene));
		load_diem.level = 4;
		Engine.Step();
		Assert.True(mark.activeSelf);
		Assert.False(other.activeSelf || Col(button) || click_levelup.kt);
		// At level 4, level_up shows while sao hides, the button's collider is off,
		// click_levelup.kt reads false and the level display's sortingOrder is 5.
		Assert.Equal(5, Sr(level).sortingOrder);
	}

	[Fact]
	public void ScoreDigits()
	{
		GameObject[] shown = new[] { "andiem1", "andiem13", "level", "levelup", "diemcong", "tongdiem" }.Select(Digits).ToArray();
		load_diem.andiem1 = 7;
		load_diem.andiem13 = 4;
		load_diem.level = 2;
		load_diem.diemcong = 42;
		load_diem.tongdiem = 472;
		Engine.Run(0.04f);
		// Each display shows the static it is named after, except levelup, which shows 30 at level
		// 2.
		Assert.Equal(new[] { "7", "4", "2", "30", "42", "472" }, shown.Select(Shown));
		load_diem.level = 4;
		load_diem.diemcong = 5;
		load_diem.tongdiem = 1000;
		Engine.Step();
		// At level 4 the levelup display shows nothing, and tongdiem 1000 is capped on screen at
		// 999.
		Assert.Equal(new[] { "", "5", "999" }, shown.Skip(3).Select(Shown));
	}

	[Fact]
	public void LevelDialogs()
	{
		load_GM.intScene = 2;
		GameObject[] Dialog(string name)
		{
			GameObject box = Add(Make(name), new load_hopthoai_levelup()).gameObject;
			return new[] { "1", "2", "3" }.Select(n => Make(n, box)).ToArray();
		}
		GameObject[] levelup = Dialog("hop-thoai_levelup"), current = Dialog("hop-thoai");
		Engine.Step();
		// With intScene 2, the levelup dialog shows child 3 and the plain dialog shows child 2.
		Assert.Equal(new[] { false, false, true }, levelup.Select(c => c.activeSelf));
		Assert.Equal(new[] { false, true, false }, current.Select(c => c.activeSelf));
	}

	[Fact]
	public void FadesOnStart()
	{
		GameObject hidden = Add(Make("a"), new load_lammo()).gameObject;
		GameObject locked = Add(Make("b"), new load_lammo_icon()).gameObject;
		Engine.Step();
		Assert.Equal(0, Alpha(hidden));
		Assert.Equal(.5f, Alpha(locked));
	}

	[Fact]
	public void ButtonSoundAndFeedback()
	{
		GameObject sound = Make("nhacnut");
		GameObject button = Spot("nut", null, 0);
		Add(button, new chaynhac_button());
		Add(button, new hieuung_button());
		Engine.Press(0, 0);
		Assert.True(Playing(sound));
		// A press plays nhacnut and halves the button's scale, which is back to 1 within 0.2 s.
		Assert.Equal(.5f, button.transform.localScale.x);
		Engine.Run(0.2f);
		Assert.Equal(1, button.transform.localScale.x, 4);
	}
}
