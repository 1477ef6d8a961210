// Stands in for Prime31's shared plugin code: P31Error, Prime31.Json (handed on to Newtonsoft.Json)
// and the fire() extensions that raise an event only when it has listeners.
using System;
using Newtonsoft.Json;

namespace Prime31
{
	public class P31Error
	{
		public string message { get; private set; }

		public P31Error(string message)
		{
			this.message = message;
		}

		public override string ToString()
		{
			return message;
		}
	}

	public static class Json
	{
		public static T decode<T>(string json)
		{
			return JsonConvert.DeserializeObject<T>(json);
		}
	}

	public static class ActionExtensions
	{
		public static void fire(this Action handler)
		{
			if(handler != null)
				handler();
		}

		public static void fire<T>(this Action<T> handler, T param)
		{
			if(handler != null)
				handler(param);
		}
	}
}
