/*
 * Drives the game's scripts from text. Main builds the first scene with Host.Load, then passes
 * each line of standard input to Run. Run turns the words into input state (Input.held,
 * Input.mousePosition, Input.touches) or direct messages, and advances play with Host.Step. A
 * press and its release go on separate frames because Host.Step copies Input.held into
 * Input.heldBefore at the end of each frame. Show reads Host.objects and prints one line for each
 * active object.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: builds a scene (default ManSelection), then runs frames and turns the
/// lines read from standard input into a player's input, until the input ends or the game quits.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Scenes.Use();
		// The first argument names the starting scene and must be one that Scenes.Build knows.
		Host.Load(args.Length > 0 ? args[0] : "ManSelection");
		string line;
		// Host.quit is checked before each read, so a command that quits the game stops the loop
		// without reading more input.
		while (!Host.quit && (line = Console.ReadLine()) != null)
		{
			// A failing command, such as a missing word, a number that does not parse or an object
			// that is not found, is reported, and the next line is still read.
			try
			{
				Console.Write(Run(line));
			}
			catch (Exception e)
			{
				Console.WriteLine("cannot follow '" + line + "': " + e.Message);
			}
		}
	}

	/// <summary>Follows one command and returns what it prints.</summary>
	public static string Run(string line)
	{
		// Repeated spaces collapse, and a blank line gives no words, so it reaches case null and
		// does nothing.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.FirstOrDefault())
		{
			case null:
				break;
			case "tap":
				GameObject button = Find(words[1]);
				button.SendMessage("OnMouseDown");
				// The frame between press and release lets Update see the button held down.
				Host.Step();
				button.SendMessage("OnMouseUp");
				Host.Step();
				break;
			case "key":
				// On the first frame the key is in held but not in heldBefore, which reads as a
				// press; on the second frame it is the other way round, which reads as a release.
				Input.held.Add(words[1]);
				Host.Step();
				Input.held.Remove(words[1]);
				Host.Step();
				break;
			case "mouse":
				// Every mouse command needs x and y as words 2 and 3. A first word other than down
				// or up only moves the pointer.
				Input.mousePosition = Point(words);
				if (words[1] == "down")
					Input.held.Add("mouse0");
				if (words[1] == "up")
					Input.held.Remove("mouse0");
				Host.Step();
				break;
			case "touch":
				// Any phase word other than down or move ends the touch. For example, "touch up
				// 100 200 1" ends finger 1.
				TouchPhase phase = words[1] == "down" ? TouchPhase.Began : words[1] == "move" ? TouchPhase.Moved : TouchPhase.Ended;
				int finger = words.Length > 4 ? int.Parse(words[4]) : 0;
				Vector3 at = Point(words);
				Touch touch = new Touch { position = new Vector2(at.x, at.y), fingerId = finger, phase = phase };
				// Each finger has one entry, so a later command for the same finger replaces its
				// touch.
				int slot = Input.touches.FindIndex(t => t.fingerId == finger);
				if (slot < 0)
					Input.touches.Add(touch);
				else
					Input.touches[slot] = touch;
				Host.Step();
				// The ended touch stays for one frame so scripts can see the Ended phase, and only
				// then is it removed.
				if (phase == TouchPhase.Ended)
				{
					Input.touches.Remove(touch);
					Host.Step();
				}
				break;
			case "platform":
				Application.platform = Enum.Parse<RuntimePlatform>(words[1]);
				break;
			case "trigger":
				if (!Host.Trigger(Find(words[1]), Find(words[2])))
					return "no trigger: a collider is off\n";
				break;
			case "collide":
				Host.Collide(Find(words[1]), Find(words[2]));
				break;
			case "call":
				// No value is passed, so Host.Call skips a method that takes parameters.
				Find(words[1]).SendMessage(words[2]);
				break;
			case "wait":
				// The frame count is the seconds divided by 0.02, rounded: "wait 1" runs 50
				// frames. At time scale 0 the frames still run, but no game time passes.
				for (int i = 0; i < Math.Round(Number(words[1]) / Host.FrameTime) && !Host.quit; i++)
					Host.Step();
				break;
			case "show":
				return Show();
			default:
				return "unknown command: " + line + "\n";
		}
		return "";
	}

	static GameObject Find(string name)
	{
		// Only active objects are found, so naming an inactive object throws, and Main reports it.
		GameObject found = GameObject.Find(name);
		if (found == null)
			throw new ArgumentException("no active object " + name);
		return found;
	}

	/// <summary>
	/// Invariant culture reads the decimal point the same way in any locale.
	/// </summary>
	static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

	static Vector3 Point(string[] words) { return new Vector3(Number(words[2]), Number(words[3]), 0); }

	/// <summary>The scene, the time scale, the saved settings and each active object, where it is and how it is turned, with its components' state.</summary>
	static string Show()
	{
		StringBuilder text = new StringBuilder();
		text.AppendLine("scene " + Host.scene + ", timeScale " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
		text.AppendLine("prefs " + string.Join(" ", PlayerPrefs.saved.Select(p => p.Key + "=" + p.Value)));
		foreach (GameObject o in Host.objects.Where(o => o.activeInHierarchy))
			text.AppendLine(o.name + " [" + o.tag + "] " + o.transform.position + (o.transform.rotation.w < 1 ? " turned " + o.transform.rotation.eulerAngles : "")
				+ string.Concat(o.components.Select(State)));
		return text.ToString();
	}

	static string State(Component component)
	{
		// Order matters: SpriteRenderer derives from Renderer and must be matched first, or a
		// sprite would print as an alpha.
		switch (component)
		{
			case TextMesh mesh: return " text \"" + mesh.text + "\"";
			case SpriteRenderer sprite: return " sprite " + sprite.sprite?.name;
			case Renderer renderer: return " alpha " + renderer.materials[0].color.a.ToString("0.00", CultureInfo.InvariantCulture);
			case Animation animation: return " animation " + (animation.playing ?? "none");
			case Image image: return " fill " + image.fillAmount.ToString("0.00", CultureInfo.InvariantCulture);
			case AudioSource audio: return (audio.enabled ? " sound on" : " sound off") + (audio.isPlaying ? " playing " + audio.clip.name : "");
			case Rigidbody body: return body.isKinematic ? " kinematic" : "";
			case Collider collider: return collider.enabled ? "" : " collider off";
			case NavMeshAgent agent: return " agent " + (agent.enabled ? "on" : "off") + " speed " + agent.speed + " acceleration " + agent.acceleration;
			default: return "";
		}
	}
}
