// Stand-in for UnityEngine.SystemLanguage: the device languages the game tells apart.
namespace UnityEngine
{
	public enum SystemLanguage { Chinese, English, French, German, Italian, Japanese, Korean, Portuguese, Russian, Spanish, Unknown }
}
