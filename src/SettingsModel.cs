/*
 * Exposes the chosen language, read and written straight through the permanent data service
 * without caching.
 */
using IoC;

public class SettingsModel{
    
    [Inject]
    public IPermanentDataService permanentDataService{ private get; set; }

    public LanguageType language{
        get{ return permanentDataService.language; }
        set{ permanentDataService.language = value; }
    }
}
