// Stand-in for UnityEngine.Resources: there is no art, so Load gives a blank placeholder asset named
// after the path's last part (a GameObject, or a component or object of the asked type), the same
// one for the same path and type. The host says which components (not art) the prefabs of a folder
// hold, and each placeholder loaded from there gets them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		/// <summary>Host side: by path or folder prefix, the components that prefabs there hold.</summary>
		public static readonly Dictionary<string, Type[]> contents = new Dictionary<string, Type[]>();

		public static Object Load(string path) { return Load(path, typeof(GameObject)); }

		public static Object Load(string path, Type type)
		{
			string key = type.FullName + ":" + path;
			Object asset;
			if (assets.TryGetValue(key, out asset) && asset != null) return asset;
			string name = path.Substring(path.LastIndexOf('/') + 1);
			if (type == typeof(GameObject) || type == typeof(Object)) {
				GameObject go = new GameObject(name, true);
				foreach (KeyValuePair<string, Type[]> entry in contents)
					if (path.StartsWith(entry.Key)) foreach (Type component in entry.Value) go.AddComponent(component);
				asset = go;
			} else if (typeof(Component).IsAssignableFrom(type)) {
				asset = new GameObject(name, true).AddComponent(type);
			} else {
				asset = (Object)Activator.CreateInstance(type);
				asset.name = name;
			}
			assets[key] = asset;
			return asset;
		}

		public static void UnloadUnusedAssets() { }

		/// <summary>A new start of the application loads its assets anew.</summary>
		internal static void Clear() { assets.Clear(); }
	}
}
