/*
 * Shows a small leaderboard banner with the avatar of the player whose score is just above this
 * player's, and the points gap. The presentation drives it through three property updates: a new
 * higher player rebuilds the banner, a score change rewrites the label, and a hide event closes
 * it.
 */
using IoC;
using UnityEngine;
using mars;
using mars.Model;

public class GameLeaderBoardScreenView : MonoBehaviour
{
	#region injections

	[Inject]
	public GameLeaderBoardScreenPresentation presentation { private get; set; }
	
	[Inject]
	public ScoreModel scoreModel { private get; set; }

	#endregion

	#region Unity editor parameters
	
	public GameObject leaderBoardHolder;
	
	public GameObject playerScore;
	
	#endregion
	
	#region Private fields

	private UILabel playerScoreLabel;
	private UITexture playerTexture;
	
	#endregion
	
	#region Mono methods
	
	public void Start()
	{
		MonoInjection.Inject( this );
		
		// The banner stays hidden until the presentation reports a higher-scoring player.
		leaderBoardHolder.SetActive(false);
		
		SetUpLabels();
		
		// The presentation receives the holder before the callbacks are registered.
		presentation.leaderBoardHolder = leaderBoardHolder;
		presentation.RegisterPropertyUpdate( presentation.playerWithHigherScoreChanged , this.CreateLeaderBoardActor );
		presentation.RegisterPropertyUpdate( presentation.playerScoreChanged , this.PlayerScore );
		presentation.RegisterPropertyUpdate( presentation.leaderBoardHide , LeaderBoardHide );
	}
	
	private void SetUpLabels()
	{
		playerScoreLabel = playerScore.GetComponent<UILabel>();
	}
	
	private void CreateLeaderBoardActor()
	{
		leaderBoardHolder.SetActive(true);

		var playerWithHigherScore = presentation.playerWithHigherScore;
		
		if(playerTexture != null)
		{
			// Only one avatar widget exists at a time; the old one and its material are destroyed on
			// each change.
			Destroy(playerTexture.material);
			Destroy(playerTexture.gameObject);
		}

		playerTexture = NGUITools.AddWidget<UITexture>(leaderBoardHolder);
		// Each avatar gets its own material, which is why it is destroyed together with the widget
		// above.
		playerTexture.material = new Material( Shader.Find( "Unlit/Transparent Colored" ) );
		playerTexture.material.mainTexture = playerWithHigherScore.avatar;
		playerTexture.depth = 11;
		playerTexture.gameObject.layer = LayerModel.UI_LAYER;
		playerTexture.transform.localPosition = new Vector3(45.5f , 1.5f , 0);
		// UITexture size comes from the transform scale, so the avatar is drawn 65 by 65 units.
		playerTexture.transform.localScale = new Vector3(65 , 65 , 1);

		// Shows the points still needed. For example, a higher score of 1200 against 900 gives
		// "300".
		playerScoreLabel.text = (playerWithHigherScore.score - scoreModel.score).ToString();
	}
	
	private void PlayerScore()
	{
		// Replaces the gap text with the player's own score from the presentation.
		playerScoreLabel.text = presentation.playerScore.ToString();
	}
	
	private void LeaderBoardHide()
	{
		leaderBoardHolder.SetActive(false);
	}
	
	#endregion
}
