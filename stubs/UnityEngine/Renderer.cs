// Stand-in for UnityEngine's rendering types: nothing is drawn; the values the game sets are kept.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		/// <summary>
		/// A plain field, null until set, where Unity's getter hands back a per-renderer copy of
		/// the material.
		/// </summary>
		public Material material;
	}

	public class Material : Object
	{
		public Shader shader;
		public Texture mainTexture;
		public Color color = Color.white;

		public Material() { }
		public Material(Shader shader) { this.shader = shader; }
	}

	public class Shader : Object
	{
		/// <summary>
		/// Always makes a new Shader with that name, where Unity returns null for a name it cannot
		/// find.
		/// </summary>
		public static Shader Find(string name) { Shader shader = new Shader(); shader.name = name; return shader; }
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D() { }
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class LineRenderer : Renderer
	{
		public Vector3[] positions = new Vector3[0];
		public float startWidth, endWidth;
		public Color startColor, endColor;

		public void SetVertexCount(int count) { System.Array.Resize(ref positions, count); }
		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
		public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
		public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
	}

	public enum ParticleSystemSimulationSpace { Local, World }

	public class ParticleSystem : Component
	{
		public float startLifetime = 5f;
		public ParticleSystemSimulationSpace simulationSpace;
		public bool isPlaying { get; private set; }

		public void Play() { Play(true); }
		public void Play(bool withChildren) { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void Clear() { }
	}
}
