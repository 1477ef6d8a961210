/*
 * Runs a four-tab encyclopedia of enemies, obstacles, single-use and permanent power-ups in which
 * exactly one tab is open at a time. Each enable reopens the enemies tab, and the back button is
 * delegated to the injected presentation.
 */
using UnityEngine;
using IoC;

public class EncyclopediaScreenView : MonoBehaviour
{
	#region injections

	[Inject]
	public EncyclopediaScreenPresentation presentation { private get; set; }

	#endregion

	#region Unity editor parameters

	public GameObject backButton;
	public GameObject enemiesTab;
	public GameObject enemiesTabOff;
	public GameObject enemiesTabOn;
	public GameObject obstaclesTab;
	public GameObject obstaclesTabOff;
	public GameObject obstaclesTabOn;
	public GameObject singleUsePowerUpsTab;
	public GameObject singleUsePowerUpsTabOff;
	public GameObject singleUsePowerUpsTabOn;
	public GameObject permanentPowerUpsTab;
	public GameObject permanentPowerUpsTabOff;
	public GameObject permanentPowerUpsTabOn;

	public GameObject enemies;
	public GameObject obstacles;
	public GameObject singleUsePowerUps;
	public GameObject permanentPowerUps;
	public GameScenes scene;
	#endregion

	#region Mono methods
	
	public void Start()
	{
		MonoInjection.Inject( this );
	}

	public void OnEnable()
	{
		UIEventListener.Get( UICamera.genericEventHandler ).onClick += this.OnClickDelegate;

		// Every time the screen is shown it starts on the enemies tab, whatever tab was open
		// before.
		Enemies();
	}

	#endregion
	
	#region NGUI click
	
	private void OnClickDelegate( GameObject obj )
	{
		if( UICamera.currentTouch.current != null )
		{
			var hit = UICamera.currentTouch.current;
			
			if( hit == this.backButton)
			{
				presentation.BackButton();
			}
			
			if( hit == this.enemiesTab)
			{
				Enemies();
			}
			
			if( hit == this.obstaclesTab)
			{
				Obstacles();
			}

			if( hit == this.singleUsePowerUpsTab)
			{
				SingleUsePowerUps();
			}
			
			if( hit == this.permanentPowerUpsTab)
			{
				PermanentPowerUps();
			}
		}
	}
	
	/// <summary>
	/// Each tab method switches on its own section and off the other three, so exactly one section
	/// shows.
	/// </summary>
	private void Enemies()
	{
		DisplayEnemies(true);
		DisplayObstacles(false);
		DisplaySingleUsePowerUps(false);
		DisplayPermanentPowerUps(false);
	}

	private void Obstacles()
	{
		DisplayEnemies(false);
		DisplayObstacles(true);
		DisplaySingleUsePowerUps(false);
		DisplayPermanentPowerUps(false);
	}

	private void SingleUsePowerUps()
	{
		DisplayEnemies(false);
		DisplayObstacles(false);
		DisplaySingleUsePowerUps(true);
		DisplayPermanentPowerUps(false);
	}	
	
	private void PermanentPowerUps()
	{
		DisplayEnemies(false);
		DisplayObstacles(false);
		DisplaySingleUsePowerUps(false);
		DisplayPermanentPowerUps(true);
	}

	/// <summary>
	/// Shows or hides the section and swaps the tab's on and off art in opposite directions.
	/// </summary>
	private void DisplayEnemies( bool value )
	{
		enemies.SetActive( value );
		enemiesTabOn.SetActive( value );
		enemiesTabOff.SetActive( !value );
	}
	
	private void DisplayObstacles( bool value )
	{
		obstacles.SetActive( value );
		obstaclesTabOn.SetActive( value );
		obstaclesTabOff.SetActive( !value );
	}
	
	private void DisplaySingleUsePowerUps( bool value )
	{
		singleUsePowerUps.SetActive( value );
		singleUsePowerUpsTabOn.SetActive( value );
		singleUsePowerUpsTabOff.SetActive( !value );
	}
	
	private void DisplayPermanentPowerUps( bool value )
	{
		permanentPowerUps.SetActive( value );
		permanentPowerUpsTabOn.SetActive( value );
		permanentPowerUpsTabOff.SetActive( !value );
	}

	
	#endregion
	
	#region OnDisable
	
	public void OnDisable()
	{
		UIEventListener.Get( UICamera.genericEventHandler ).onClick -= this.OnClickDelegate;
	}
	
	#endregion
}
