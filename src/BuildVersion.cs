/// <summary>
/// Chooses among three per-store strings: on Android, the Google or Amazon value according to
/// ANDROID_BUILD; everywhere else, and for any other ANDROID_BUILD value, the iOS value.
/// </summary>
public class BuildVersion
{
	public static readonly AndroidBuildVersion ANDROID_BUILD = AndroidBuildVersion.Google;

	public static string GetPlatformString(string ios, string google, string amazon)
	{
		if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer) 
		{
			return ios;
		}
		else if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android)
		{
			if (ANDROID_BUILD == AndroidBuildVersion.Google)
			{
				return google;
			}
			else if (ANDROID_BUILD == AndroidBuildVersion.Amazon)
			{
				return amazon;
			}
		}

		return ios;
	}
}
