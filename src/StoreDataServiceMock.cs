/*
 * Stands in for persistent storage in tests: every getter returns 0 or an empty string whatever
 * the key or default, and every setter and Save does nothing.
 */
using UnityEngine;

public class StoreDataServiceMock : IStoreDataService {

	public StoreDataServiceMock() {

	}

	public int GetInt(string key) {
		return 0;
	}

	/// <summary>
	/// The default value is ignored too.
	/// </summary>
	public int GetInt(string key, int defaultValue) {
		return 0;
	}

	public void SetInt(string key, int value) {

	}

	public string GetString(string key) {
		return string.Empty;
	}

	public string GetString(string key, string defaultValue) {
		return string.Empty;
	}

	public void SetString(string key, string value) {

	}

	public float GetFloat(string key) {
		return 0;
	}
	
	public float GetFloat(string key, float defaultValue) {
		return 0;
	}
	
	public void SetFloat(string key, float value) {

	}

	public void Save() {

	}
	
}
