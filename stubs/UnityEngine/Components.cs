/*
 * Stand-in for the Unity engine's built-in components that the game's scripts use, not the engine
 * itself: GUI textures and texts placed in screen pixels and hit by touches, sounds and animations
 * that only say they played, and colliders that only hold whether they are on. Nothing is drawn.
 */
using System;

namespace UnityEngine
{
	public class GUIElement : Behaviour
	{
		/// <summary>
		/// True while the element is on and the screen position lies in its rectangle.
		/// </summary>
		public bool HitTest(Vector2 screenPosition)
		{
			return gameObject.active && GetScreenRect().Contains(screenPosition);
		}

		public virtual Rect GetScreenRect()
		{
			return new Rect(transform.position.x * Screen.width, transform.position.y * Screen.height, 0, 0);
		}
	}

	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Rect pixelInset;

		/// <summary>
		/// The scale gives a size in screen fractions centred on the position, and the pixel
		/// inset adds to both in pixels.
		/// </summary>
		public override Rect GetScreenRect()
		{
			Vector3 position = transform.position;
			Vector3 scale = transform.localScale;
			return new Rect((position.x - scale.x / 2) * Screen.width + pixelInset.x, (position.y - scale.y / 2) * Screen.height + pixelInset.y, scale.x * Screen.width + pixelInset.width, scale.y * Screen.height + pixelInset.height);
		}
	}

	public class GUIText : GUIElement
	{
		public const int charWidth = 10;
		public const int lineHeight = 20;
		public string text = "";

		/// <summary>
		/// The text hangs down and to the right of its position, a fixed size for each character.
		/// </summary>
		public override Rect GetScreenRect()
		{
			string[] lines = text.Split('\n');
			int longest = 0;
			foreach (string line in lines)
			{
				longest = Math.Max(longest, line.Length);
			}
			Rect anchor = base.GetScreenRect();
			return new Rect(anchor.x, anchor.y - lines.Length * lineHeight, longest * charWidth, lines.Length * lineHeight);
		}
	}

	public class Texture : Object
	{
		public int width;
		public int height;

		public Texture(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class Font : Object
	{
	}

	public class Animation : Behaviour
	{
		public void Play(string animation)
		{
			Console.WriteLine("animation played: " + animation);
		}
	}

	public class AudioSource : Behaviour
	{
		public void Play()
		{
			Console.WriteLine("sound played: " + gameObject.name);
		}
	}

	public class Rigidbody : Component
	{
		public bool freezeRotation;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class Collision
	{
		public GameObject gameObject;
	}
}
