// Stand-in for UnityEngine.Camera: a perspective camera's projection (60 degrees high) between screen
// and world.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		/// <summary>The first live camera tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in EngineLoop.objects.ToArray())
					if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() != null) return go.GetComponent<Camera>();
				return null;
			}
		}

		float Aspect { get { return (float)Screen.width / Screen.height; } }
		static float HalfHeight { get { return (float)System.Math.Tan(30f * Mathf.Deg2Rad); } }

		public Ray ScreenPointToRay(Vector3 position)
		{
			float x = (position.x / Screen.width * 2f - 1f) * HalfHeight * Aspect, y = (position.y / Screen.height * 2f - 1f) * HalfHeight;
			// Starts the ray at the camera, not on Unity's near plane.
			return new Ray(transform.position, transform.rotation * new Vector3(x, y, 1f));
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float x = p.x / p.z / (HalfHeight * Aspect), y = p.y / p.z / HalfHeight;
			return new Vector3((x + 1f) * 0.5f * Screen.width, (y + 1f) * 0.5f * Screen.height, p.z);
		}
	}
}
