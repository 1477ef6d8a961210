/*
 * Persists the chosen LanguageType as its integer value, rereading and casting the stored int
 * while the cached language is undefined.
 */
namespace PermanentData {
	
	public class LanguageData {
		const string LANGUAGE = "languageValue";
		
		LanguageType _language;
		
		public LanguageData() {}
		
		public IStoreDataService storeDataService { private get; set; }
		
		public LanguageType language {
			get {
				if(_language == LanguageType.undefined) {
					_language = (LanguageType)storeDataService.GetInt(LANGUAGE);
				} 
				return _language; 
			}
			set { 
				_language = value;
				storeDataService.SetInt(LANGUAGE, (int)value); 
			}
		}
	}
}
