using System.Collections.Generic;

namespace PermanentData
{
	/// <summary>
	/// Character tokens wrapper. This class handles all of the character token data and how it's saved or loaded
	/// from the device's permanent store
	/// </summary>
	public class UnlockTokenData
	{
		/// <summary>
		/// Tokens are stored under the bare enum name with no prefix, so names must not clash with
		/// other keys in the same store.
		/// </summary>
		private Dictionary<string, int> characterTokens = new Dictionary<string, int>();

		public IStoreDataService storeDataService { private get; set; }

		public void SetUnlockTokens(UnlockToken token, int amount)
		{
			string key = token.ToString();
			characterTokens[key] = amount;
			storeDataService.SetInt(key, characterTokens[key]);
		}

		public int GetUnlockTokens(UnlockToken token)
		{
			string key = token.ToString();
			if(characterTokens.ContainsKey(key))
			{
				return characterTokens[key];
			}
			// Missing keys are cached at the store's default and not re-read.
			int characterTokenCount = storeDataService.GetInt(key);
			characterTokens[key] = characterTokenCount;
			return characterTokenCount;
		}
	}
}
