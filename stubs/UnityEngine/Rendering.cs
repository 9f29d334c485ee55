// Stand-in for the Unity engine: renderer and sound. Nothing is drawn or played; the state is kept
// for `show`, and each sound is printed.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();

		internal override string Shown()
		{
			var shown = enabled ? "renderer on" : "renderer off";
			if (material.mainTexture != null)
				shown += " texture " + material.mainTexture.name + " offset " + material.mainTextureOffset;
			return shown;
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = Color.white;

		internal override string Shown()
		{
			return base.Shown() + " colour " + color;
		}
	}

	public class Material
	{
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = new Vector2(1, 1);

		public void SetTextureOffset(string propertyName, Vector2 offset)
		{
			mainTextureOffset = offset;
		}

		public void SetTextureScale(string propertyName, Vector2 scale)
		{
			mainTextureScale = scale;
		}
	}

	public class TextMesh : Component
	{
		public string text;

		internal override string Shown()
		{
			return "text \"" + text + "\"";
		}
	}

	public class Animator : Behaviour
	{
		string state;

		public void Play(string stateName)
		{
			state = stateName;
		}

		internal override string Shown()
		{
			return "animator " + state;
		}
	}

	// Missing art is a blank placeholder made in code with a name and a size.
	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
			Debug.Log("Audio: " + clip.name);
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			Debug.Log("Audio: " + clip.name);
		}
	}
}
