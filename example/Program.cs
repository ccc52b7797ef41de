// The host's part: loads scene 0, then takes a player's touches as typed commands on standard input.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Scenes must be registered before LoadLevel, which only records the pending index; running
	/// the loop once lets the switch to scene 0, Main, take place before any command is read.
	/// </summary>
	public static void Main ()
	{
		Scenes.Register ();
		Application.LoadLevel (0);
		PlayerLoop.Run (PlayerLoop.step);
		string line;
		// Reading stops at end of input or once Application.Quit has set isQuitting; blank lines
		// split to no words, and Command ignores them.
		while (!Application.isQuitting && (line = Console.ReadLine ()) != null)
			Command (line.Split (' ', StringSplitOptions.RemoveEmptyEntries));
	}

	/// <summary>
	/// Takes "send &lt;object or path&gt; &lt;method&gt; [arg]", "load &lt;scene&gt;" or "show"; a
	/// send target must be active, because GameObject.Find skips inactive objects.
	/// </summary>
	static void Command (string[] w)
	{
		GameObject target = w.Length > 2 && w [0] == "send" ? GameObject.Find (w [1]) : null;
		// Filled by the wait branch's TryParse; the invariant culture makes "0.5" half a second
		// whatever the machine's locale.
		float seconds;
		if (target != null)
			target.SendMessage (w [2], w.Length > 3 ? Argument (w [3]) : null);
		else if (w.Length > 2 && w [0] == "send")
			Console.WriteLine ("no active object " + w [1]);
		else if (w.Length == 2 && w [0] == "wait" && float.TryParse (w [1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
			PlayerLoop.Run (seconds);
		else if (w.Length == 2 && w [0] == "load") {
			Application.LoadLevel (w [1]);
			PlayerLoop.Run (PlayerLoop.step);
		} else if (w.Length == 1 && w [0] == "show")
			Show ();
		else if (w.Length > 0)
			Console.WriteLine ("unknown command: " + string.Join (" ", w));
	}

	/// <summary>
	/// Bool is tried before int: "true" gives true, "12" gives 12 and "Stripe2" stays a string.
	/// </summary>
	static object Argument (string word)
	{
		bool b;
		int i;
		return bool.TryParse (word, out b) ? b : int.TryParse (word, out i) ? i : word;
	}

	/// <summary>
	/// Recurses up to the root, so a Purchse under Stripe2 prints as "Stripe2/Purchse", the same
	/// form GameObject.Find accepts.
	/// </summary>
	static string Path (Transform t)
	{
		return t.parent == null ? t.name : Path (t.parent) + "/" + t.name;
	}

	// What the screen shows: each active object's label text, sprite name and texture names.
	static void Show ()
	{
		Console.WriteLine ("scene " + Application.loadedLevelName);
		// Objects under an inactive parent are skipped too, since activeInHierarchy checks every
		// ancestor.
		foreach (GameObject g in PlayerLoop.objects) {
			if (!g.activeInHierarchy)
				continue;
			UILabel label = g.GetComponent<UILabel> ();
			UISprite sprite = g.GetComponent<UISprite> ();
			UITexture texture = g.GetComponent<UITexture> ();
			Renderer paint = g.GetComponent<Renderer> ();
			string name = Path (g.transform);
			if (label != null)
				Console.WriteLine ("  " + name + " label: " + label.text);
			if (sprite != null)
				Console.WriteLine ("  " + name + " sprite: " + sprite.spriteName);
			if (texture != null && texture.mainTexture != null)
				Console.WriteLine ("  " + name + " texture: " + texture.mainTexture.name);
			if (paint != null && paint.material.mainTexture != null)
				Console.WriteLine ("  " + name + " paint: " + paint.material.mainTexture.name);
		}
	}
}
