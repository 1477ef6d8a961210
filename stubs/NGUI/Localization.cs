// Stand-in for NGUI's Localization: no language files exist, so a key is its own text; the
// current language is kept as set.
public class Localization
{
	static Localization mInstance;

	public static Localization instance
	{
		get
		{
			if (mInstance == null) mInstance = new Localization();
			return mInstance;
		}
	}

	public string currentLanguage { get; set; }

	public string Get(string key) { return key; }
}
