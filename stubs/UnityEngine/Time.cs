// Stand-in for UnityEngine.Time: game time scaled by timeScale; real time runs on while it is 0.
namespace UnityEngine
{
	public static class Time
	{
		static float scale = 1f;

		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float realtimeSinceStartup { get; private set; }
		public static int frameCount { get; private set; }
		public static float timeScale { get { return scale; } set { scale = value < 0f ? 0f : value; } }

		internal static void Advance(float dt)
		{
			frameCount++;
			deltaTime = dt * scale;
			time += deltaTime;
			realtimeSinceStartup += dt;
		}
	}
}
