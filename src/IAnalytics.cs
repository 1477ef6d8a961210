/// <summary>
/// Logs plain, timed and parameterised analytics events, passing parameters as string params
/// arrays; timed events are closed through EndTimedEvent.
/// </summary>
public interface IAnalytics
{
	void LogEvent( string eventName);
	void LogEvent( string eventName, bool isTimed );
	void LogTimedEventWihParams( string eventName, params string[] values );
	void LogEventWihParams( string eventName ,params string[] values);
    void EndTimedEvent(string eventName, params string[] values);
}
