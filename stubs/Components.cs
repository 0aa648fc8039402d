// Stand-in for the Unity engine's components (not rebuilt): GUI textures and texts, renderers,
// rigid bodies, trigger boxes and audio. There is no screen and no sound device.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }
	public class AudioClip : Object { }

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
		public bool HitTest(Vector3 screenPosition) => GetScreenRect().Contains(screenPosition);
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}

	public class Material
	{
		public Vector2 mainTextureOffset;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Renderer : Component
	{
		public Material[] materials = { new Material() };
		public Material material => materials[0];
	}

	// Each frame a body that is not kinematic falls and spins, its spin capped.
	public class Rigidbody : Component
	{
		public float mass = 1;
		public bool isKinematic;
		public float maxAngularVelocity = 7;
		public Vector3 angularVelocity;
		Vector3 velocity;
		public void AddRelativeTorque(float x, float y, float z) => angularVelocity += new Vector3(x, y, z) * (Time.deltaTime / mass);
		internal void Step()
		{
			if (isKinematic) return;
			if (angularVelocity.magnitude > maxAngularVelocity) angularVelocity = angularVelocity * (maxAngularVelocity / angularVelocity.magnitude);
			velocity += new Vector3(0, -9.81f, 0) * Time.deltaTime;
			transform.position += velocity * Time.deltaTime;
			transform.eulerAngles += angularVelocity * (Time.deltaTime * 57.29578f);
		}
	}

	// A box of the given size round its object.
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
		internal bool Overlaps(Collider other)
		{
			Vector3 d = transform.position - other.transform.position, s = (size + other.size) * 0.5f;
			return System.Math.Abs(d.x) < s.x && System.Math.Abs(d.y) < s.y && System.Math.Abs(d.z) < s.z;
		}
	}

	public class AudioSource : Behaviour
	{
		public void Play() { }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
	}

	public static class AudioListener { public static float volume = 1; }

	public static class Resources
	{
		// A blank placeholder of that name.
		public static Object Load(string path) => new AudioClip { name = path };
	}

	public static class Physics
	{
		static HashSet<(int, int)> ignored = new HashSet<(int, int)>();
		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore)
		{
			if (ignore) ignored.Add((layer1, layer2)); else ignored.Remove((layer1, layer2));
		}
	}
}
