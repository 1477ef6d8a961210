/*
 * Base for test fixtures: SetUp creates the script instantiator once and initialises HOTween, and
 * TearDown undoes what a test left behind.
 */
using UnityEngine;
using NUnit.Framework;
using Holoville.HOTween;

public class TestBase 
{
	protected ScriptInstantiator ScriptInstantiator { get; private set; }

	[SetUp]
	public virtual void SetUp ()
	{
		if ( ScriptInstantiator == null )
		{
			ScriptInstantiator = new ScriptInstantiator();
		}
		
		HOTween.Init( false, false, false );
	}

	[TearDown]
	public virtual void TearDown ()
	{	
		ScriptInstantiator.CleanUp( );
		// Clears Messenger listeners so one test's handlers do not hear the next test's
		// broadcasts.
		Messenger.CleanAndDestroy();
		HOTween.Complete ();
		HOTween.Kill();
		Coroutiner.Destroy();

		GameObject hoTween = GameObject.Find( "HOTween" );

		Object.DestroyImmediate( hoTween );
	}

}
