using System;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty scene, with the game's statics at their first values.</summary>
public abstract class Game
{
	protected controll_nhanvat body;

	protected Game() => Reset();

	protected static void Reset()
	{
		Engine.Clear();
		foreach (Type type in typeof(load_diem).Assembly.GetTypes())
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!field.IsLiteral && !field.IsInitOnly) field.SetValue(null, null);
		load_diem.level = load_GM.intScene = 1;
		click_levelup.kt = load_icon_level.kt_level = lb_drag.kt = load_GM.kt = true;
	}

	/// <summary>An object with a sprite, a sound and an Animator that is off, as the scenes hold them.</summary>
	protected static GameObject Make(string name, GameObject parent = null, bool on = true, string tag = "Untagged", bool animator = true)
	{
		var g = new GameObject(name) { tag = tag };
		if (parent != null) g.transform.parent = parent.transform;
		g.AddComponent<SpriteRenderer>();
		g.AddComponent<AudioSource>();
		if (animator) g.AddComponent<Animator>().enabled = false;
		g.SetActive(on);
		return g;
	}

	/// <summary>An object with a collider at x, where the pointer and the tools find it.</summary>
	protected static GameObject Spot(string name, string tag, float x, GameObject parent = null, bool animator = true)
	{
		GameObject g = Make(name, parent, true, tag ?? "Untagged", animator);
		g.transform.localPosition = new Vector3(x, 0);
		g.AddComponent<Collider2D>();
		return g;
	}

	protected static T Add<T>(GameObject g, T script) where T : Component => Engine.Attach(g, script);

	/// <summary>The body that takes the tools' values, and a draggable tool at x -10.</summary>
	protected T Tool<T>(T script, string name = "tool", GameObject parent = null) where T : Component
	{
		body = Add(Make("body", tag: "body"), new controll_nhanvat());
		GameObject tool = Spot(name, null, -10, parent, false);
		Add(tool, new lb_drag());
		return Add(tool, script);
	}

	/// <summary>Presses the tool and drags it to each x in turn, staying 1.2 s on each.</summary>
	protected static void Drag(params float[] xs)
	{
		Engine.Press(-10, 0);
		Along(xs);
	}

	protected static void Along(params float[] xs)
	{
		foreach (float x in xs)
		{
			Engine.Move(x, 0);
			Engine.Run(1.2f);
		}
	}

	protected static void Level(string name)
	{
		Application.LoadLevel(name);
		Engine.Step();
	}

	protected void Values(int mouse, int button, int muiten) =>
		Assert.Equal((mouse, button, muiten), (body.intMouse, body.intButton, body.intMuiten));

	protected static GameObject Child(GameObject g, string name) => g.transform.FindChild(name).gameObject;
	protected static SpriteRenderer Sr(GameObject g) => g.GetComponent<SpriteRenderer>();
	protected static float Alpha(GameObject g) => Sr(g).color.a;
	protected static string State(GameObject g) => g.GetComponent<Animator>().state;
	protected static bool Animates(GameObject g) => g.GetComponent<Animator>().enabled;
	protected static bool Col(GameObject g) => g.GetComponent<Collider2D>().enabled;
	protected static bool Playing(Component c) => c.GetComponent<AudioSource>().isPlaying;
	protected static bool Playing(GameObject g) => g.GetComponent<AudioSource>().isPlaying;
	protected static Sprite Sprite(string name = "") => new Sprite { name = name };
}
