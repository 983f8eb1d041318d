// The engine player's part: loads the host's scenes, runs frames on the stand-in's loop and
// feeds them the typed commands.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Each Run parses one command line. Commands that take time play fixed 1/60 s frames on the
/// engine's loop; the rest read or set state between frames.
/// </summary>
public class Runner
{
	const float Frame = 1f / 60;
	readonly AnimationTransition transition = new AnimationTransition();

	/// <summary>
	/// Starts from an empty engine and empty saved values. Click uses the 1280x720 screen to turn
	/// viewport positions into pixels.
	/// </summary>
	public Runner()
	{
		Engine.Clear();
		PlayerPrefs.DeleteAll();
		Time.deltaTime = Frame;
		Screen.width = 1280;
		Screen.height = 720;
		// Ten frames let Transition aim at frames 0 to 9: t = 0.5 gives (int)(0.5 * 9) = 4.
		transition.g_commonWallAniSeq.SetNumAnimationFrames(10);
	}

	public void Run(string line)
	{
		// Runs of spaces give no empty words. A command missing its arguments throws, and Program
		// prints that as an error line.
		string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		switch (words[0])
		{
			case "load": Load(words[1]); break;
			case "press": Hold(words[1], 1); break;
			case "hold": Hold(words[1], FrameCount(words[2])); break;
			case "mouse":
				// The axes last one frame only, because Frames clears them after the step.
				Frames(1, i => { Input.axes["Mouse X"] = Number(words[1]); Input.axes["Mouse Y"] = Number(words[2]); });
				break;
			case "click": Click(words[1]); break;
			case "wait": Frames(FrameCount(words[1]), null); break;
			case "set":
				// The text is converted to the field's type, e.g. set AutoCam.revtime 0 writes the
				// int 0.
				FieldInfo field = Field(words[1]);
				field.SetValue(null, Convert.ChangeType(words[2], field.FieldType, CultureInfo.InvariantCulture));
				break;
			case "pref":
				// Whole-number text is stored as an int, other text as a string.
				if (int.TryParse(words[2], out int value))
					PlayerPrefs.SetInt(words[1], value);
				else
					PlayerPrefs.SetString(words[1], words[2]);
				break;
			case "show": Show(words); break;
			case "transition": Transition(Number(words[1]), Number(words[2])); break;
			default: Console.WriteLine("unknown command: " + words[0]); break;
		}
	}

	void Load(string scene)
	{
		// Digits are a build index and other text a scene name, so a LoadLevel index passed on by
		// Frames takes the first branch.
		int index = int.TryParse(scene, out int number) ? number : Array.IndexOf(Scenes.names, scene);
		if (index < 0 || index >= Scenes.names.Length)
		{
			Console.WriteLine("scene " + scene + " is not part of this project");
			return;
		}
		// Clearing drops the old scene's objects, invokes and coroutines; PlayerPrefs carry over.
		Engine.Clear();
		Scenes.Build(Scenes.names[index]);
		Console.WriteLine("loaded " + Scenes.names[index]);
	}

	/// <summary>
	/// Runs frames; before each one, input sets that frame's input. A scene that a script asked
	/// for is loaded at the end of the frame.
	/// </summary>
	void Frames(int count, Action<int> input)
	{
		for (int i = 0; i < count; i++)
		{
			if (input != null)
				input(i);
			Engine.Step(Frame);
			// Input is wiped after each step, so a key or click counts only in the frames whose
			// callback set it.
			Input.held.Clear();
			Input.pressed.Clear();
			Input.axes.Clear();
			Input.mouseDown = false;
			object level = Application.requestedLevel;
			// Reset before loading, so the next frame does not load the same request again.
			Application.requestedLevel = null;
			if (level != null)
			{
				Console.WriteLine("LoadLevel " + level);
				Load(level.ToString());
			}
		}
	}

	void Hold(string keyName, int frames)
	{
		KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), keyName);
		// The key is held every frame but pressed only in the first, so GetKeyDown sees one press
		// per hold.
		Frames(frames, i => { Input.held.Add(key); if (i == 0) Input.pressed.Add(key); });
	}

	void Click(string name)
	{
		GameObject target = Engine.objects.FirstOrDefault(o => o.name == name && o.guiTexture != null);
		if (target == null || !target.activeInHierarchy)
		{
			Console.WriteLine("no tap reaches " + name + ": it is not on screen");
			return;
		}
		Rect rect = target.guiTexture.GetScreenRect();
		// The tap lands on the centre of the pixel rect, e.g. position (0.5, 0.5) with an empty
		// inset gives (640, 360).
		Vector3 centre = new Vector3(rect.x + rect.width / 2, rect.y + rect.height / 2, 0);
		if (centre.x < 0 || centre.x >= Screen.width || centre.y < 0 || centre.y >= Screen.height)
		{
			Console.WriteLine("no tap reaches " + name + ": it is off screen at " + centre);
			return;
		}
		Frames(1, i => { Input.mouseDown = true; Input.mousePosition = centre; });
	}

	void Show(string[] words)
	{
		if (words[1] == "pref")
		{
			string text = PlayerPrefs.GetString(words[2]);
			Console.WriteLine("pref " + words[2] + " = " + (text != "" ? text : PlayerPrefs.GetInt(words[2]).ToString()));
			return;
		}
		GameObject shown = Engine.objects.FirstOrDefault(o => o.name == words[1]);
		if (shown == null)
		{
			Console.WriteLine(words[1] + " = " + Field(words[1]).GetValue(null));
			return;
		}
		string state = shown.name + ": " + (shown.activeInHierarchy ? "active" : "inactive")
			+ ", position " + shown.transform.position + ", angles " + shown.transform.localEulerAngles;
		if (shown.guiText != null)
			state += ", text \"" + shown.guiText.text + "\"";
		if (shown.guiTexture != null)
			state += ", alpha " + shown.guiTexture.alpha.ToString("0.##", CultureInfo.InvariantCulture);
		Renderer renderer = shown.GetComponent<Renderer>();
		if (renderer != null)
		{
			// Each material texture and float is appended as name and value, e.g. _Opacity 0.75.
			foreach (var texture in renderer.material.textures)
				state += ", " + texture.Key + " " + texture.Value.name;
			foreach (var value in renderer.material.floats)
				state += ", " + value.Key + " " + value.Value.ToString("0.##", CultureInfo.InvariantCulture);
		}
		Console.WriteLine(state);
	}

	/// <summary>
	/// Calls TransitionForward every frame until the sequence reaches its frame for t.
	/// </summary>
	void Transition(float t, float seconds)
	{
		AnimationSequence sequence = transition.g_commonWallAniSeq;
		int target = (int)(t * (sequence.GetNumAnimationFrames() - 1));
		int frames = 0;
		// The loop ends at the target or after (seconds + 1) s of frames, e.g. 180 frames for
		// seconds = 2.
		while (sequence.GetCurrAnimationIndex() != target && frames < (seconds + 1) / Frame)
		{
			Frames(1, i => transition.TransitionForward(GameObject.Find("Wall"), t, seconds));
			frames++;
		}
		Console.WriteLine("transition at frame " + sequence.GetCurrAnimationIndex() + " of " + sequence.GetNumAnimationFrames()
			+ " after " + (frames * Frame).ToString("0.##", CultureInfo.InvariantCulture) + " s");
	}

	static FieldInfo Field(string classAndField)
	{
		string[] parts = classAndField.Split('.');
		Type type = typeof(MenuPage).Assembly.GetTypes().FirstOrDefault(t => t.Name == parts[0]);
		// The type is matched by simple name, without its namespace; the field must be static,
		// public or not.
		FieldInfo field = type == null || parts.Length < 2 ? null : type.GetField(parts[1], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
		if (field == null)
			throw new ArgumentException("no object or static field " + classAndField);
		return field;
	}

	static int FrameCount(string seconds)
	{
		// Seconds round to whole frames: 0.45 s gives 27 and 0.1 s gives 6.
		return (int)Math.Round(Number(seconds) / Frame);
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}
}
