/*
 * Presses the pet's care icons and drags a spoon, then checks load_diem scores, the pet's Animator
 * state, colliders and which objects are shown. The pet, the close spot at x 20 and the mouse
 * parent are built for each test after Game's constructor has run Reset. Engine.Run advances time
 * so that each timed effect can finish.
 */
using UnityEngine;
using Xunit;

/// <summary>Milk, toys, food, the spoon and the menus.</summary>
public class CareTests : Game
{
	readonly GameObject pet, close, mouse;

	public CareTests()
	{
		(pet, close, mouse) = (Make("pet"), Spot("close", null, 20), Make("mouse"));
	}

	[Fact]
	public void MilkAndToys()
	{
		GameObject group = Make("icon_2");
		// Adds a hidden child of mouse named like the item, which Child fetches later as the copy
		// shown while the item is in use. It also puts the item's icon on a spot at x under group.
		GameObject Item(string name, float x)
		{
			Make(name, mouse, false);
			return Add(Spot(name, null, x, group), new icon_sua { close = close, mouse = mouse, nhanvat = pet }).gameObject;
		}
		GameObject milk = Item("sua_1", 0), toy = Item("bong", 3), copy = Child(mouse, "sua_1");
		Engine.Press(0, 0);
		Assert.Equal((2, "0_uongsua"), (load_diem.andiem1, State(pet)));
		Assert.False(Col(close) || Col(toy) || milk.activeSelf);
		Assert.True(copy.activeSelf);
		Engine.Run(4);
		Assert.Equal("0_cmat", State(pet));
		Assert.True(milk.activeSelf && Col(toy) && !copy.activeSelf);
		Engine.Press(3, 0);
		Assert.Equal(2, load_diem.andiem2);
		Engine.Run(4);
		Engine.Press(0, 0);
		// A second press on milk after the 4 s reset leaves andiem1 at 2.
		Assert.Equal(2, load_diem.andiem1);
	}

	[Fact]
	public void Food()
	{
		GameObject group = Make("icon_1");
		GameObject Dish(string name, float x)
		{
			Make(name, mouse, false);
			return Add(Spot(name, null, x, group), new icon_thucan { close = close, mouse = mouse, nhanvat = pet }).gameObject;
		}
		GameObject chao = Dish("chao", 0), cake = Dish("banhkem", 3), copy = Child(mouse, "banhkem");
		Engine.Press(3, 0);
		Assert.Equal((1, "0_an"), (load_diem.andiem3, State(pet)));
		Assert.False(cake.activeSelf || Col(chao) || Col(close));
		Engine.Run(1);
		Assert.Equal(0, copy.transform.localScale.x);
		Assert.True(cake.activeSelf && !Col(chao));
		Engine.Run(3);
		Assert.Equal((1f, "0_cmat"), (copy.transform.localScale.x, State(pet)));
		Assert.True(Col(chao) && !copy.activeSelf);
		Engine.Press(0, 0);
		// Eating chao after banhkem takes andiem3 from 1 to 4.
		Assert.Equal(4, load_diem.andiem3);
		Engine.Run(4);
		Assert.False(Col(cake) || chao.activeSelf);
	}

	[Fact]
	public void Spoon()
	{
		GameObject dish = Spot("humberger", null, 30, Make("icon_1"));
		dish.SetActive(false);
		GameObject bowl = Spot("batchao", null, 0), mouth = Spot("mieng", null, 3);
		mouth.GetComponent<Collider2D>().enabled = false;
		GameObject spoon = Spot("thia", null, -10, Make("chao"));
		GameObject food = Make("miengchao", spoon, false);
		Add(spoon, new lb_drag());
		Add(spoon, new collider_thia { nhanvat = pet, mieng = mouth, batchao = bowl });
		Engine.Press(-10, 0);
		// Each bite goes to the bowl at x 0, which shows food and enables the mouth, then to the
		// mouth at x 3, which swaps the colliders back. After three bites the dish is revealed and
		// the spoon is no longer active in the hierarchy.
		for (int bite = 0; bite < 3; bite++)
		{
			Assert.True(spoon.activeInHierarchy);
			Engine.Move(0, 0);
			Engine.Step();
			Assert.True(food.activeSelf && Col(mouth));
			Engine.Move(3, 0);
			Engine.Step();
			Assert.Equal("0_an", State(pet));
			Assert.True(Playing(spoon) && Col(bowl) && !Col(mouth) && !food.activeSelf);
		}
		Assert.True(dish.activeSelf && Col(dish) && !spoon.activeInHierarchy);
		Engine.Run(1);
		Assert.Equal("0_cmat", State(pet));
	}

	[Fact]
	public void Menus()
	{
		GameObject icon = Make("icon"), menu = Make("icon_menu", icon), check = Make("check", null, false);
		Add(Spot("an", null, 0, menu), new click_icon_menu { check = check });
		GameObject food = Make("an", icon, false);
		Add(Spot("close", null, 3, Make("icon_1", food)), new click_icon_menu());
		Engine.Press(0, 0);
		// The an button at x 0 opens the food panel and hides menu; close at x 3 inside that panel
		// reverses both.
		Assert.True(check.activeSelf && food.activeSelf && !menu.activeSelf);
		Engine.Press(3, 0);
		Assert.True(menu.activeSelf && !food.activeSelf);
	}
}
