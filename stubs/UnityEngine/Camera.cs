// Stand-in for UnityEngine.Camera: a perspective camera's projection between screen and world.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public bool orthographic;
		public float orthographicSize = 5f;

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
		float HalfHeight { get { return orthographic ? orthographicSize : (float)System.Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); } }

		public Ray ScreenPointToRay(Vector3 position)
		{
			float x = (position.x / Screen.width * 2f - 1f) * HalfHeight * Aspect, y = (position.y / Screen.height * 2f - 1f) * HalfHeight;
			if (orthographic) return new Ray(transform.TransformPoint(new Vector3(x, y, 0f)), transform.forward);
			return new Ray(transform.position, transform.rotation * new Vector3(x, y, 1f));
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float depth = orthographic ? 1f : p.z;
			float x = p.x / depth / (HalfHeight * Aspect), y = p.y / depth / HalfHeight;
			return new Vector3((x + 1f) * 0.5f * Screen.width, (y + 1f) * 0.5f * Screen.height, p.z);
		}
	}
}
