/*
 * Drags or presses each treatment tool over targets built with Spot, then checks what the tool
 * shows, hides, plays and fades. It also checks the mouse, button and arrow values the tool leaves
 * on the body-tagged controll_nhanvat. Tool builds that body and puts the tool at x -10 with
 * lb_drag, so Drag or an explicit Press(-10, 0) picks the tool up, and Along moves it to each x
 * and waits 1.2 s there. Spots lays targets 3 apart from x 0, which is why drags visit 0, 3, 6 and
 * so on. Most tests expect the shared hidden icon to show once every target is done.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The guide and the treatment tools, dragged over their targets.</summary>
public class ToolTests : Game
{
	readonly GameObject icon;

	public ToolTests()
	{
		icon = Make("icon", null, false);
	}

	/// <summary>Targets named names, tagged tag, 3 apart from x 0.</summary>
	static GameObject[] Spots(string tag, params string[] names) =>
		names.Select((name, i) => Spot(name, tag, 3 * i)).ToArray();

	[Fact]
	public void Guide()
	{
		GameObject mask = Make("mask", tag: "mask"), star = Add(Make("sao"), new sao()).gameObject;
		GameObject b1 = Spot("button1", "button", 4), b2 = Spot("button2", "button", 8);
		Add(b1, new button_enabled { intMouse = 1, intButton = 2, intMuiten = 2 });
		GameObject[] shown = new[] { "mouse1", "mouse2", "muiten1", "muiten2" }.Select(n => Make(n, tag: n.TrimEnd('1', '2'))).ToArray();
		body = Add(Make("body", tag: "body"), new controll_nhanvat { intButton = 1, intMuiten = 1 });
		// After one short step button1, which carries button_enabled, has its collider and
		// Animator on. The sao star sits at its x 4, the mask alpha is 0, and of the four
		// tag-named guides only muiten1 is active.
		Engine.Run(0.04f);
		Assert.True(Col(b1) && Animates(b1) && !Col(b2) && !Animates(b2));
		Assert.Equal((4f, 0f), (star.transform.position.x, Alpha(mask)));
		Assert.Equal(new[] { false, false, true, false }, shown.Select(s => s.activeSelf));
		// Pressing button1 passes the guide to button2 at x 8 and sets kt_nhactangdo; mouse1 and
		// muiten2 are now the guides shown.
		Engine.Press(4, 0);
		Engine.Step();
		Assert.True(Col(b2) && !Col(b1) && button_enabled.kt_nhactangdo);
		Assert.Equal(8, star.transform.position.x);
		Assert.Equal(new[] { true, false, false, true }, shown.Select(s => s.activeSelf));
	}

	[Fact]
	public void DragFollowsPointer()
	{
		GameObject tool = Add(Spot("tool", null, 2), new lb_drag()).gameObject;
		Engine.Press(2.3f, 0.2f);
		Engine.Move(5.3f, 1.2f);
		// The press landed 0.3 right of and 0.2 above the tool's origin, and the drag keeps that
		// offset: a move to (5.3, 1.2) puts the tool at (5, 1).
		Assert.Equal(5, tool.transform.position.x, 4);
		Assert.Equal(1, tool.transform.position.y, 4);
		lb_drag.kt = false;
		Engine.Move(9, 9);
		Assert.Equal(5, tool.transform.position.x, 4);
	}

	[Fact]
	public void HairDryer()
	{
		Add(Make("maysay", Make("mouse4")), new itemCheck_2());
		toc near = Add(Make("toc", tag: "toc"), new toc()), far = Add(Make("toc", tag: "toc"), new toc());
		far.transform.position = new Vector3(-5, 0);
		Engine.Press(0, 5);
		// Pressing at (0, 5) sets both toc strands waving and turns the strand at the origin to
		// between 81 and 99 degrees.
		Assert.True(near.waving && far.waving);
		Assert.InRange(near.transform.eulerAngles.z, 81, 99);
		Engine.Move(0, -5);
		// Moving to (0, -5) gives sortingOrder -5 to the strand at x 0 and -7 to the one at x -5.
		// Release stops the waving and leaves angles of -90 and -45.
		Assert.Equal((-5, -7), (Sr(near.gameObject).sortingOrder, Sr(far.gameObject).sortingOrder));
		Engine.Release();
		Assert.False(near.waving || far.waving);
		Assert.Equal((-90f, -45f), (near.transform.eulerAngles.z, far.transform.eulerAngles.z));
	}

	[Fact]
	public void ClampClick()
	{
		body = Add(Make("body", tag: "body"), new controll_nhanvat());
		GameObject clamp = Spot("kep", null, 0, Make("tay"));
		Add(clamp, new click_kep { icon = icon, intMouse = 1, intButton = 2, intMuiten = 3 });
		Engine.Press(0, 0);
		Assert.True(Playing(clamp));
		Engine.Run(0.8f);
		// At 0.8 s the tay parent is at the expected -15.58 degrees and the clamp is still shown.
		// At 1 s the clamp hides, icon shows and the clamp's 1, 2, 3 reach the body.
		Assert.Equal(-15.58f, clamp.transform.parent.eulerAngles.z, 4);
		Assert.True(clamp.activeSelf);
		Engine.Run(0.2f);
		Assert.True(icon.activeSelf && !clamp.activeSelf);
		Values(1, 2, 3);
	}

	[Fact]
	public void Bandage()
	{
		Level("level6");
		GameObject next = Make("next_level3_3"), head = Make("dau_");
		GameObject[] wounds = Spots("vetthuong", "vet1", "vet2");
		foreach (GameObject w in wounds) Make("bang", w, false);
		Sprite img = Sprite();
		// The wounds are tagged vetthuong to match collisionName. The first stop shows bang on
		// vet1 and turns its collider off while icon stays hidden.
		Tool(new collider_bang { icon = icon, next_level3_3 = next, img_next = img, collisionName = "vetthuong", intMouse = 1, intButton = 2 });
		body.intMuiten = 5;
		Drag(0);
		Assert.True(Child(wounds[0], "bang").activeSelf && !Col(wounds[0]) && !icon.activeSelf);
		Along(3);
		Assert.True(Child(wounds[1], "bang").activeSelf && icon.activeSelf && Animates(head) && Animates(next));
		Assert.Same(img, Sr(next).sprite);
		// intMuiten is left out of the initializer, and the body's 5 ends as 0 after the second
		// wound.
		Values(1, 2, 0);
	}

	[Fact]
	public void BandageStrip()
	{
		iTween.FadeTo(icon, 0, 0);
		GameObject strip = Spot("bang", null, 3), fly = Spot("bang_bay", null, 30);
		Sr(strip).enabled = fly.GetComponent<Collider2D>().enabled = false;
		var tool = Tool(new collider_bangdan { icon = icon, maskObj = strip, bang_bay = fly, intMouse = 1, intButton = 2, intMuiten = 3 }, parent: Make("mouse7"));
		Engine.Press(-10, 0);
		Engine.Move(3, 0);
		Engine.Step();
		Assert.True(Playing(tool) && !Sr(strip).enabled);
		Engine.Run(0.3f);
		Values(1, 2, 3);
		// At the strip the tool plays and the strip's sprite turns off. By 0.3 s the sprite is
		// back with its collider off, bang_bay is clickable and icon, which started at alpha 0, is
		// shown at full alpha.
		Assert.True(Sr(strip).enabled && !Col(strip) && icon.activeSelf && Col(fly));
		Assert.Equal(1, Alpha(icon));
	}

	[Fact]
	public void BandageEnd()
	{
		GameObject show = Make("show", null, false), next = Make("next_level1"), close = Make("button_close");
		GameObject bandage = Spot("bang", null, 3);
		Sprite img = Sprite();
		Tool(new collider_bangtan { show = show, button_close = close, img_next = img });
		body.intMouse = 5;
		Drag(3);
		// One second after reaching the bang at x 3, show is active, button_close is hidden,
		// intMouse has been cleared from 5 and next_level1 has img_next.
		Engine.Run(1);
		Assert.True(Playing(bandage) && show.activeSelf && !close.activeSelf);
		Assert.Equal(0, body.intMouse);
		Assert.Same(img, Sr(next).sprite);
		show.SetActive(false);
		// show, hidden by hand, is still hidden 1.1 s later, so the tool does not show it again.
		Engine.Run(1.1f);
		Assert.False(show.activeSelf);
	}

	[Fact]
	public void Ointment()
	{
		GameObject show = Make("show", null, false), next = Make("next"), close = Make("button_close");
		GameObject[] spots = Spots("boi", "boi1", "boi2");
		foreach (GameObject s in spots) iTween.FadeTo(s, 0, 0);
		Sprite img = Sprite();
		var tool = Tool(new collider_boithuoc { tag_name = "boi", icon = icon, show = show, button_close = close, button_next = next, img_next = img, intMouse = 1, intButton = 2, intMuiten = 3 }, "mouse9");
		Engine.Press(-10, 0);
		Engine.Move(0, 0);
		Engine.Run(0.25f);
		// At 0.25 s on boi1 the tool plays, the spot's collider is off, its alpha has gone from 0
		// to 1 and icon is still hidden.
		Assert.True(Playing(tool) && !Col(spots[0]) && !icon.activeSelf);
		Assert.Equal(1, Alpha(spots[0]));
		Engine.Move(3, 0);
		Engine.Step();
		Values(1, 2, 3);
		Assert.True(icon.activeSelf && !close.activeSelf && !show.activeSelf);
		Engine.Run(1);
		// After boi2 the values and icon arrive at once, while show waits about a second.
		Assert.True(show.activeSelf);
		Assert.Same(img, Sr(next).sprite);
	}

	[Fact]
	public void SiliconPump()
	{
		GameObject nepnhan = Make("nepnhan"), pump = Make("kim_bom", null, false);
		GameObject[] spots = { Spot("x_t1", "diemchich2", 0, nepnhan), Spot("x_t2", "diemchich2", 3, nepnhan) };
		Make("t1").transform.localPosition = new Vector3(1, 7);
		Make("t2");
		GameObject show = Make("show", null, false), next = Make("next_level4"), close = Make("button_close");
		Sprite img = Sprite();
		var tool = Tool(new collider_bomsilicon { kim_bom = pump, icon = icon, show = show, button_close = close, img_next = img, intMouse = 1, intButton = 2, intMuiten = 3 });
		body.intMouse = 5;
		Engine.Press(-10, 0);
		Engine.Move(0, 0);
		Engine.Release();
		// Dropping the tool on x_t1 clears intMouse from 5 and shows kim_bom in kimbom_silicon at
		// y 7, the y given to the t1 object above.
		Assert.True(Playing(tool) && !Col(spots[0]) && pump.activeSelf);
		Assert.Equal((0, "kimbom_silicon", 7f), (body.intMouse, State(pump), pump.transform.localPosition.y));
		Engine.Run(1.1f);
		Assert.Equal(0, Alpha(spots[0]));
		Engine.Run(0.9f);
		// By 2 s the spot has faded to 0, the pump is back in dungyen and hidden, the tool has
		// returned to x -10 and intButton reads 6.
		Assert.Equal((-10f, 6, "dungyen"), (tool.transform.position.x, body.intButton, State(pump)));
		Assert.False(pump.activeSelf);
		Drag(3, 3);
		Values(1, 2, 3);
		Assert.True(show.activeSelf && !pump.activeSelf && !close.activeSelf);
		Assert.Same(img, Sr(next).sprite);
	}

	[Fact]
	public void Scissors()
	{
		GameObject cut = Make("vetcat", null, false), cream = Make("thuocxoa", Make("mat", Make("eye_2")));
		GameObject[] threads = Spots("duongchi", "chi1", "chi2");
		Tool(new collider_dao { icon = icon, vetcat = cut, intMouse = 1, intButton = 2, intMuiten = 3 });
		Drag(0);
		// Cutting chi1 hides that thread; vetcat and icon show only after chi2, while thuocxoa
		// under eye_2/mat hides.
		Assert.False(threads[0].activeSelf || cut.activeSelf);
		Along(3);
		Assert.True(cut.activeSelf && icon.activeSelf && !cream.activeSelf);
		Values(1, 2, 3);
	}

	[Fact]
	public void Clamp()
	{
		GameObject other = Spot("da", null, 0), spot = Spot("vet", null, 3), clamp = Make("kep", spot, false);
		Tool(new collider_kep { maskObj = spot, intMouse = 1, intButton = 2, intMuiten = 3 });
		Drag(0);
		// The da spot at x 0 is not the maskObj, so stopping there changes no value and leaves
		// da's collider on. Only vet at x 3 shows the kep child and sets the values.
		Values(0, 0, 0);
		Assert.True(Col(other));
		Along(3);
		Values(1, 2, 3);
		Assert.True(clamp.activeSelf && !Col(spot));
	}

	[Fact]
	public void Towel()
	{
		GameObject eye = Make("mat", Make("body", Make("eye_1"))), star = Make("sao_mat", null, false);
		GameObject dirt = Spot("ban", null, 3);
		var towel = Tool(new collider_khanlau { maskObj = dirt, countCollision = 2, sao_mat = star, icon = icon, intMouse = 1, intButton = 2, intMuiten = 3 });
		Drag(3, 0);
		// With countCollision 2, the first pass over ban keeps the towel's collider on and sao_mat
		// hidden. The second pass at x 3 sets the eye to mat and shows sao_mat and icon.
		Assert.True(Col(towel.gameObject) && !star.activeSelf);
		Along(3);
		Assert.Equal("mat", State(eye));
		Assert.True(star.activeSelf && icon.activeSelf && !Col(towel.gameObject));
		Values(1, 2, 3);
	}

	[Fact]
	public void NeedleClamp()
	{
		GameObject head = Make("dau_"), hand = Make("mouse2");
		GameObject[] spots = Spots("dinh", "dinh1", "dinh2");
		foreach (GameObject s in spots) s.AddComponent<Rigidbody2D>();
		var tool = Tool(new collider_kim_kep { collisionName = "dinh", icon = icon, intMouse = 1, intButton = 2 }, parent: hand);
		body.intMuiten = 5;
		Engine.Press(-10, 0);
		Engine.Move(0, 0);
		Engine.Step();
		// Touching dinh1 turns off its collider, plays the tool, puts mouse2 in kim and clears
		// intMuiten from 5, while lb_drag.kt reads false until 0.5 s.
		Assert.True(!lb_drag.kt && Playing(tool) && !Col(spots[0]));
		Assert.Equal(("kim", 0), (State(hand), body.intMuiten));
		Engine.Run(0.5f);
		Assert.True(lb_drag.kt);
		Assert.Equal("dungyen", State(hand));
		Engine.Run(0.2f);
		// Being a Rigidbody2D, dinh1 is below y 0 by 0.7 s. After dinh2 both pins are destroyed,
		// head animates and the body reads 1, 2, 0.
		Assert.True(spots[0].transform.position.y < 0);
		Along(3);
		Values(1, 2, 0);
		Assert.True(Animates(head) && icon.activeSelf && spots[0] == null && spots[1] == null);
	}

	[Fact]
	public void Stitching()
	{
		GameObject cut = Make("vetcat");
		GameObject[] stitches = Spots("duongchimay", "1", "2", "3");
		foreach (GameObject s in stitches)
		{
			iTween.FadeTo(s, 0, 0);
			Make("kim", s);
		}
		Sprite img = Sprite();
		Tool(new collider_kimmay { vetcat = cut, vetcat_img = img, icon = icon, m = 7, intMouse = 1, intButton = 2, intMuiten = 3 });
		body.intMuiten = 5;
		GameObject needle = Child(stitches[0], "kim");
		Engine.Press(-10, 0);
		Engine.Move(0, 0);
		Engine.Step();
		Assert.True(Playing(stitches[0]) && Animates(needle) && !Col(stitches[0]));
		// Reaching stitch 1 plays it, starts its kim child, turns its collider off, sets alpha 1
		// and clears intMouse. After 1 s intMouse reads 7 and the needle is hidden.
		Assert.Equal((0, 1f), (body.intMouse, Alpha(stitches[0])));
		Engine.Run(1);
		Assert.Equal((7, false), (body.intMouse, needle.activeSelf));
		Engine.Move(3, 0);
		Engine.Step();
		// Stitch 2 clears intMuiten at once. After stitch 3 the cut has vetcat_img and stitch 2's
		// needle is hidden.
		Assert.Equal(0, body.intMuiten);
		Engine.Move(6, 0);
		Engine.Run(1.2f);
		Values(1, 2, 3);
		Assert.Same(img, Sr(cut).sprite);
		Assert.False(Child(stitches[1], "kim").activeSelf);
	}

	[Fact]
	public void Injection()
	{
		// The same run is checked for two tool names, and Reset clears the scene and statics
		// before each pass. With mouse11, eye2 shows by 0.4 s and the mask hides; with mouse88,
		// the mask stays, intMouse is 0 and kep_mo replaces kep_dong near 1.4 s. Both passes end
		// with eye2 shown and 1, 2, 3 on the body.
		foreach (string name in new[] { "mouse11", "mouse88" })
		{
			Reset();
			GameObject eye1 = Make("eye1"), eye2 = Make("eye2", null, false), shown = Make("icon", null, false);
			GameObject clamp = Make("kep"), open = Make("kep_mo", clamp, false), shut = Make("kep_dong", clamp);
			GameObject mask = Spot("tiem", null, 3);
			iTween.FadeTo(mask, 0, 0);
			Tool(new collider_kimtiem { maskObj = mask, eye1 = eye1, eye2 = eye2, icon = shown, intMouse = 1, intButton = 2, intMuiten = 3 }, name);
			Drag(3);
			Engine.Run(0.4f);
			Assert.True(Playing(mask) && Animates(mask) && shown.activeSelf);
			Assert.Equal(1, Alpha(mask));
			bool later = name == "mouse88";
			Assert.Equal((later ? 0 : 1, !later, later), (body.intMouse, eye2.activeSelf, mask.activeSelf));
			Engine.Run(1);
			Assert.Equal(later, open.activeSelf && !shut.activeSelf);
			Engine.Run(2);
			Values(1, 2, 3);
			Assert.True(eye2.activeSelf && !eye1.activeSelf);
		}
	}

	[Fact]
	public void MedicineBottle()
	{
		GameObject drop = Add(Make("nho"), new load_nhothuoc()).gameObject, head = Make("dau_");
		GameObject[] spots = Spots("mun", "mun1", "mun2", "mun3");
		foreach (GameObject s in spots) iTween.FadeTo(Make("thuoc", s), 0, 0);
		Tool(new collider_lothuuoc { collisionName = "mun", icon = icon, intMouse = 1, intButton = 2 });
		body.intMuiten = 5;
		Engine.Press(-10, 0);
		Engine.Move(0, 0);
		Engine.Step();
		Assert.True(Playing(drop) && !Col(spots[0]));
		// On mun1 the drop plays, the thuoc child fades in from 0 to 1 and intMouse is cleared. A
		// second later intMouse is 2 and mun1 is hidden.
		Assert.Equal((0, 1f), (body.intMouse, Alpha(Child(spots[0], "thuoc"))));
		Engine.Run(1);
		Assert.Equal((2, false), (body.intMouse, spots[0].activeSelf));
		Engine.Move(3, 0);
		Engine.Step();
		Engine.Move(6, 0);
		Engine.Run(1.1f);
		Values(1, 2, 0);
		Assert.True(icon.activeSelf && Animates(head) && !spots[1].activeSelf && !spots[2].activeSelf);
		// Once all three spots are done, the static collider_lothuuoc.count reads 0 again.
		Assert.Equal(0, collider_lothuuoc.count);
	}

	[Fact]
	public void MaskWipe()
	{
		Level("level2");
		GameObject mask = Spot("ban", null, 3), show = Make("show", null, false);
		var cloth = Tool(new collider_mask { maskObj = mask, countCollision = 2, fromToFade = new Vector2(1, 0), show = show, icon = icon, intMouse = 1, intButton = 2, intMuiten = 3 }, "mouse9");
		Drag(3, 0);
		// With fromToFade (1, 0) and countCollision 2, the mask fades in two steps: to 0.5 after
		// the first pass and to 0 after the second.
		Assert.Equal(.5f, Alpha(mask), 4);
		Along(3);
		Assert.Equal(0, Alpha(mask), 4);
		Values(1, 2, 3);
		Assert.True(show.activeSelf && icon.activeSelf && !Col(cloth.gameObject));
	}

	[Fact]
	public void BugCatcher()
	{
		GameObject next = Make("next_level3_2"), head = Make("dau_"), dirt = Make("ban");
		GameObject[] bugs = Enumerable.Range(0, 10).Select(i => Spot("bo", i % 2 == 0 ? "bo_xanh" : "bo_do", 3 * i)).ToArray();
		// Ten bugs 3 apart alternate the bo_xanh and bo_do tags. The first bug's Animator is
		// switched on so the touch can be seen turning it off.
		bugs[0].GetComponent<Animator>().enabled = true;
		Sprite dead = Sprite(), img = Sprite();
		var tool = Tool(new collider_maybatbo { img_chet_xanh = dead, img_chet_do = dead, img_next = img, next_level3_2 = next, icon = icon });
		body.intMouse = body.intButton = body.intMuiten = 4;
		Engine.Press(-10, 0);
		Engine.Move(0, 0);
		Engine.Step();
		Assert.True(Playing(tool) && !Animates(bugs[0]) && !Col(bugs[0]));
		Assert.Same(dead, Sr(bugs[0]).sprite);
		Engine.Run(0.5f);
		Assert.True(bugs[0] == null);
		Engine.Move(3, 0);
		Engine.Step();
		Along(Enumerable.Range(2, 8).Select(i => 3f * i).ToArray());
		Values(0, 0, 0);
		// After the tenth bug the tool hides, ban and the bugs are destroyed, and the body's 4, 4,
		// 4 become 0, 0, 0.
		Assert.True(!tool.gameObject.activeSelf && icon.activeSelf && Animates(next) && Animates(head) && dirt == null && bugs[1] == null);
		Assert.Same(img, Sr(next).sprite);
		GameObject bug = Add(Make("bo"), new destroy_bo()).gameObject;
		// destroy_bo removes its object between 1.9 and 2.1 s.
		Engine.Run(1.9f);
		Assert.False(bug == null);
		Engine.Run(0.2f);
		Assert.True(bug == null);
	}

	[Fact]
	public void Syringe()
	{
		foreach (string name in new[] { "mouse1", "mouse3" })
		{
			Reset();
			GameObject fat = Make("dau_beo"), normal = Make("dau_chuan", null, false), shown = Make("icon", null, false);
			GameObject spot = Spot("diem_1", null, 3), pump = Make("onghut", spot, false);
			Tool(new collider_muitiem { tag_name = "diem_1", dau_beo = fat, dau_chuan = normal, icon = shown, intMouse = 1, intButton = 2, intMuiten = 3 }, name);
			body.intMuiten = 5;
			Engine.Press(-10, 0);
			Engine.Move(3, 0);
			Engine.Step();
			// Reaching diem_1 clears intMouse and intMuiten and shows onghut; 2 s later the spot
			// is hidden.
			Assert.Equal(0, body.intMouse + body.intMuiten);
			Assert.True(pump.activeSelf && !Col(spot));
			Engine.Run(2);
			Assert.False(spot.activeSelf);
			bool first = name == "mouse1";
			// With mouse1 the body ends at 11, 0, 11 and dau_beo stays. With mouse3 it gets 1, 2,
			// 3, icon shows and dau_chuan replaces dau_beo.
			Assert.Equal((first ? 11 : 1, first ? 0 : 2, first ? 11 : 3), (body.intMouse, body.intButton, body.intMuiten));
			Assert.Equal((!first, first, !first), (shown.activeSelf, fat.activeSelf, normal.activeSelf));
		}
	}

	[Fact]
	public void Tweezers()
	{
		Level("level3");
		GameObject head = Make("dau_"), next = Make("next_level3"), hands = Make("tay"), feet = Make("chan"), hand = Make("mouse3");
		iTween.FadeTo(next, 0, 0);
		GameObject[] nails = Enumerable.Range(1, 12).Select(i => Spot((i <= 6 ? "mongtay_" : "mongchan_") + i, "mong", 3 * i, i <= 6 ? hands : feet)).ToArray();
		foreach (GameObject n in nails) n.AddComponent<Rigidbody2D>();
		foreach (GameObject n in nails.Skip(6)) n.GetComponent<Collider2D>().enabled = false;
		iTween.FadeTo(feet, 0, 0);
		Sprite img = Sprite();
		Tool(new collider_nhip { collisionName = "mong", tay = hands, chan = feet, icon = icon, next_level3 = next, img_next = img, intMouse = 1, intButton = 2, intMuiten = 3 }, parent: hand);
		body.intMuiten = 5;
		Drag(3, 6, 9);
		// After the first three fingernails mouse3 is in dungyen with intMuiten cleared. After all
		// six, tay has faded to 0, chan to 1, and the first toenail's collider is on.
		Assert.Equal(("dungyen", 0), (State(hand), body.intMuiten));
		Along(12, 15, 18);
		Assert.Equal((0f, 1f), (Alpha(hands), Alpha(feet)));
		Assert.True(Col(nails[6]) && !icon.activeSelf);
		Along(21, 24, 27, 30, 33, 36);
		Values(1, 2, 3);
		// The six toenails finish the job: chan hides, next_level3 is at full alpha with img_next,
		// and head and next animate.
		Assert.True(!feet.activeSelf && icon.activeSelf && Animates(next) && Animates(head));
		Assert.Equal(1, Alpha(next));
		Assert.Same(img, Sr(next).sprite);
	}

	[Fact]
	public void LipPump()
	{
		Level("level3");
		GameObject eye = Make("eye_2"), dirty = Make("ban1", eye), clean = Make("ban2", eye);
		iTween.FadeTo(clean, 0, 0);
		GameObject needle = Make("kimtiem", Spot("vetcat", null, 3), false);
		Tool(new collider_ongbom_lip { icon = icon, intMouse = 1, intButton = 2, intMuiten = 3 });
		body.intMouse = 5;
		Engine.Press(-10, 0);
		Engine.Move(3, 0);
		Engine.Step();
		// Touching vetcat shows kimtiem and clears intMouse. After 1 s the needle hides, ban1 has
		// faded out and ban2 in.
		Assert.True(needle.activeSelf);
		Assert.Equal(0, body.intMouse);
		Engine.Run(1);
		Values(1, 2, 3);
		Assert.True(icon.activeSelf && !needle.activeSelf);
		Assert.Equal((0f, 1f), (Alpha(dirty), Alpha(clean)));
	}

	[Fact]
	public void PimpleSwab()
	{
		GameObject[] spots = Spots("mundo", "mundo1", "mundo2");
		Sprite scar = Sprite();
		var tool = Tool(new collider_quetrimun { collisionName = "mundo", vetmun = scar, icon = icon, intMouse = 1, intButton = 2, intMuiten = 3 });
		Animator swab = tool.gameObject.AddComponent<Animator>();
		body.intMuiten = 5;
		Engine.Press(-10, 0);
		Engine.Move(0, 0);
		Engine.Step();
		// The swab's own Animator, added after Tool, goes to quetrimundo on mundo1 and is back in
		// dungyen after 1 s, when the spot has the vetmun sprite.
		Assert.Equal(("quetrimundo", 0), (swab.state, body.intMuiten));
		Assert.True(Playing(tool) && !Col(spots[0]));
		Engine.Run(1);
		Assert.Equal("dungyen", swab.state);
		Assert.Same(scar, Sr(spots[0]).sprite);
		Along(3);
		Values(1, 2, 3);
		Assert.True(icon.activeSelf);
	}

	[Fact]
	public void Clipper()
	{
		GameObject head = Make("dau_");
		GameObject[] hair = Spots("long", "long_7", "long_8");
		foreach (GameObject h in hair) h.AddComponent<Rigidbody2D>();
		var clipper = Tool(new collider_tangdochai { collisionName = "long", icon = icon, intMouse = 1, intButton = 2 });
		Add(Spot("button1", "button", 50), new button_enabled());
		body.intButton = 1;
		Engine.Step();
		Engine.Press(50, 0);
		// Pressing button1 at x 50 while intButton is 1 plays the clipper and leaves kt_nhactangdo
		// false.
		Assert.True(Playing(clipper) && !button_enabled.kt_nhactangdo);
		body.intMuiten = 5;
		Engine.Press(-10, 0);
		Engine.Move(0, 0);
		Engine.Step();
		Assert.Equal(0, body.intMuiten);
		Assert.False(Col(hair[0]));
		Engine.Run(0.2f);
		// Touched hair falls below y 0 within 0.2 s. After long_8 the second piece is destroyed,
		// head animates and intMuiten stays 0.
		Assert.True(hair[0].transform.position.y < 0);
		Along(3);
		Values(1, 2, 0);
		Assert.True(Animates(head) && icon.activeSelf && hair[1] == null);
	}

	[Fact]
	public void PimpleMedicine()
	{
		GameObject icon1 = Make("icon1"), icon2 = Make("icon2");
		iTween.FadeTo(icon2, 0, 0);
		GameObject[] spots = Spots("mun", "thuoc1", "thuoc2");
		foreach (GameObject s in spots)
		{
			Make("thuoctri_munden", s, false);
			Make("vetthuoc", s, false);
		}
		Tool(new collider_thuoctrimun { collisionName = "mun", icon = icon, icon1 = icon1, icon2 = icon2, intMouse = 1, intButton = 2, intMuiten = 3 });
		body.intMouse = body.intMuiten = 5;
		Engine.Press(-10, 0);
		Engine.Move(0, 0);
		Engine.Step();
		// Touching thuoc1 clears both intMouse and intMuiten. After 1.1 s the spot shows vetthuoc,
		// is partly faded and intMouse reads 3.
		Assert.Equal(0, body.intMouse + body.intMuiten);
		Assert.True(Child(spots[0], "thuoctri_munden").activeSelf && !Col(spots[0]));
		Engine.Run(1.1f);
		Assert.True(Child(spots[0], "vetthuoc").activeSelf && Alpha(spots[0]) < 1);
		Assert.Equal(3, body.intMouse);
		Along(3);
		Values(1, 2, 3);
		Assert.True(icon.activeSelf && !icon1.activeSelf);
		Assert.Equal(1, Alpha(icon2));
	}

	[Fact]
	public void PimpleRemoval()
	{
		GameObject[] spots = Spots("munden", "munden1", "munden2");
		Sprite scar = Sprite();
		var tool = Tool(new collider_trimun { collisionName = "munden", vetmun = scar, icon = icon, intMouse = 1, intButton = 2, intMuiten = 3 });
		Drag(0);
		Assert.True(Playing(tool) && !Col(spots[0]));
		Assert.Same(scar, Sr(spots[0]).sprite);
		body.intMuiten = 5;
		Engine.Move(3, 0);
		Engine.Run(1.05f);
		// At 1.05 s after reaching munden2 the body still reads 0, 0, 0, so the 5 set above has
		// already been cleared; the tool's values land by 1.35 s.
		Values(0, 0, 0);
		Engine.Run(0.3f);
		Values(1, 2, 3);
		Assert.True(icon.activeSelf);
	}

	[Fact]
	public void Microscope()
	{
		GameObject lens = Make("kinhnup"), slide = Make("ban_vikhuan", null, false), glass = Make("kinh_vikhuan");
		GameObject mask = Spot("vikhuan", null, 3);
		iTween.FadeTo(mask, 0, 0);
		var tool = Tool(new collider_vikhuan { ban_vikhuan = slide, kinh_vikhuan = glass, maskObj = mask });
		tool.GetComponent<AudioSource>().Play();
		body.intMouse = 5;
		Engine.Press(-10, 0);
		Engine.Move(3, 0);
		Engine.Step();
		Assert.True(Playing(lens));
		// The tool's sound is started by hand and is expected stopped after 2 s. Touching vikhuan
		// plays kinhnup, brings the mask to alpha 1 and clears intMouse, which later reads 6.
		Assert.Equal((1f, 0), (Alpha(mask), body.intMouse));
		Engine.Run(2);
		Assert.True(slide.activeSelf && !glass.activeSelf && !Playing(tool));
		Assert.Equal(6, body.intMouse);
	}
}
