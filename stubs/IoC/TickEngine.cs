// Stand-in for the IoC library's TickEngine: ticks its ITickables each frame with Time.deltaTime, in
// the order added, on a hidden object of the current scene (so it stops when the scene unloads).
using System.Collections.Generic;
using UnityEngine;

namespace IoC
{
	public class TickEngine
	{
		class Ticker : MonoBehaviour
		{
			public readonly List<ITickable> tickables = new List<ITickable>();

			void Update()
			{
				foreach (ITickable tickable in tickables.ToArray()) tickable.Tick(Time.deltaTime);
			}
		}

		readonly Ticker ticker = new GameObject("TickEngine").AddComponent<Ticker>();

		public void Add(ITickable tickable) { ticker.tickables.Add(tickable); }
	}
}
