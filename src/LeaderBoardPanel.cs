/*
 * Renders one leaderboard row. Assigning leaderBoardData fetches the three labels, writes name,
 * score and a 1-based rank, toggles the first-place marker and adds an avatar texture widget. The
 * row owns the material it creates for that avatar.
 */
using UnityEngine;

public class LeaderBoardPanel : MonoBehaviour
{
	public GameObject nameObj;

	public GameObject scoreObj;

	public GameObject positionObj;

	public GameObject firstPlaceObj;

	public GameScenes scene;

	private UILabel nameLabel;

	private UILabel scoreLabel;

	private UILabel positionLabel;

	private LeaderBoardData _leaderBoardData;

	private Material avatarMaterial;

	private Vector3 gameScenePosition = new Vector3(-323f, 0f, 0f);

	private Vector3 titleScenePosition = new Vector3(-257f, 0f, 0f);

	public LeaderBoardData leaderBoardData
	{
		set
		{
			_leaderBoardData = value;
			SetUpLabels();
			SetUpPanel();
		}
	}

	private void SetUpLabels()
	{
		nameLabel = nameObj.GetComponent<UILabel>();
		scoreLabel = scoreObj.GetComponent<UILabel>();
		positionLabel = positionObj.GetComponent<UILabel>();
	}

	private void SetUpPanel()
	{
		nameLabel.text = _leaderBoardData.name;
		scoreLabel.text = _leaderBoardData.score.ToString();
		// posiiton is 0-based, so the entry at index 0 shows rank 1 and is the only one that gets
		// the first-place marker.
		positionLabel.text = (_leaderBoardData.posiiton + 1).ToString();
		if (_leaderBoardData.posiiton == 0)
		{
			firstPlaceObj.SetActive(true);
		}
		else
		{
			firstPlaceObj.SetActive(false);
		}
		CreateAvatar();
	}

	private void CreateAvatar()
	{
		UITexture avatarTexture = NGUITools.AddWidget<UITexture>(base.gameObject);
		// A fresh material per row lets each avatar carry its own texture without touching a
		// shared material.
		avatarTexture.material = new Material(Shader.Find("Unlit/Transparent Colored"));
		avatarMaterial = avatarTexture.material;
		avatarTexture.material.mainTexture = _leaderBoardData.avatar;
		avatarTexture.depth = 47;
		// The avatar's x offset depends on the scene: -257 on the title scene, -323 anywhere else.
		avatarTexture.transform.localPosition = ((scene == GameScenes.Title) ? titleScenePosition : gameScenePosition);
		avatarTexture.transform.localScale = new Vector3(76.5f, 76.5f, 1f);
	}

	public void OnDestroy()
	{
		// The avatar's material was made for this row and goes with it.
		if (avatarMaterial != null)
		{
			Destroy(avatarMaterial);
		}
	}
}
