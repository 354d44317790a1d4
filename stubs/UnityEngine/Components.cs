// Stand-in for Unity's built-in components, only the members the scripts use. Nothing is drawn,
// heard, simulated or navigated: Animation records the clip it was told to play, AudioSource what
// it plays, NavMeshAgent and Rigidbody hold their settings, and the host delivers trigger and
// collision messages itself.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animation : Behaviour
	{
		public string playing;

		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public void Play(string animation) { playing = animation; }

		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name))
					states[name] = new AnimationState();
				return states[name];
			}
		}
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Material
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Renderer : Component
	{
		public Material[] materials = { new Material() };
	}

	public class Sprite
	{
		public string name;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class AudioClip
	{
		public string name;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public bool isPlaying;

		/// <summary>Every clip started here, in order, one-shots included.</summary>
		public readonly List<AudioClip> played = new List<AudioClip>();

		public void Play()
		{
			isPlaying = true;
			played.Add(clip);
		}

		public void Stop() { isPlaying = false; }

		public void PlayOneShot(AudioClip clip) { played.Add(clip); }
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Collider : Behaviour
	{
	}

	public class BoxCollider : Collider
	{
	}

	public class CharacterController : Collider
	{
		public void Move(Vector3 motion) { transform.position = transform.position + motion; }
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class NavMeshAgent : Behaviour
	{
		public float speed;

		public float acceleration;
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;

		/// <summary>True where the screen point (pixels) lies in transform.position (0..1 of the screen) plus pixelInset.</summary>
		public bool HitTest(Vector3 screenPosition)
		{
			float left = transform.position.x * Screen.width + pixelInset.x;
			float bottom = transform.position.y * Screen.height + pixelInset.y;
			return screenPosition.x >= left && screenPosition.x <= left + pixelInset.width
				&& screenPosition.y >= bottom && screenPosition.y <= bottom + pixelInset.height;
		}
	}

	public class TextMesh : Component
	{
		public string text;
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		float fill;

		/// <summary>Held within 0..1.</summary>
		public float fillAmount
		{
			get { return fill; }
			set { fill = System.Math.Max(0, System.Math.Min(1, value)); }
		}
	}
}
