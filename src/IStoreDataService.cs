/// <summary>
/// Key-value storage for ints, strings and floats, each of which can be read with or without a
/// default, plus a separate Save call.
/// </summary>
public interface IStoreDataService
{	
	int GetInt( string key );
	int GetInt( string key, int defaultValue );
	void SetInt( string key, int value );

	string GetString( string key );
	string GetString( string key, string defaultValue );
	void SetString( string key, string value );

	float GetFloat( string key );
	float GetFloat( string key, float defaultValue );
	void SetFloat( string key, float value );

	void Save();
}
