/*
 * Runs the leaderboard screen. It asks the presentation for data and shows a loading icon
 * meanwhile. On leaderBoardDataChanged it rebuilds the grid of LeaderBoardPanel rows, and on
 * dataNotLoaded it shows a connect prompt. Rows live in the presentation's panelObjects list, so
 * each rebuild destroys the previous rows first. Back, invite and connect taps go to the
 * presentation, and connect also brings the loading state back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LeaderBoardScreenView : MonoBehaviour
{
	public GameObject leaderBoardPanel;

	public GameObject backButton;

	public GameObject grid;

	public GameObject connectHolder;

	public GameObject connectButton;

	public GameObject inviteButton;

	public GameObject loadingIcon;

	private UIGrid parentGrid;

	/// <summary>
	/// Set once any non-empty leaderboard arrives; after that, a failed load leaves the rows on
	/// screen instead of switching to the connect prompt.
	/// </summary>
	private bool leaderboardHasData;

	[IoC.Inject]
	public LeaderBoardScreenPresentation presentation { private get; set; }

	public void Start()
	{
		MonoInjection.Inject(this);
		parentGrid = grid.GetComponent<UIGrid>();
		presentation.RegisterPropertyUpdate(presentation.leaderBoardDataChanged, LeaderBoardLoaded);
		presentation.RegisterPropertyUpdate(presentation.dataNotLoaded, DataNotLoaded);
		DisplayLoading();
		// Reuses data the presentation already holds; otherwise it requests the data, and
		// LeaderBoardLoaded runs when the change notice fires.
		if (presentation.leaderBoard != null)
		{
			LeaderBoardLoaded();
		}
		else
		{
			presentation.LoadLeaderBoard();
		}
	}

	public void OnEnable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
		// Null on the first enable, which comes before Start; every later enable refreshes the
		// board.
		if (presentation != null)
		{
			presentation.LoadLeaderBoard();
		}
	}

	private void LeaderBoardLoaded()
	{
		connectHolder.SetActive(false);
		loadingIcon.SetActive(false);
		if (inviteButton != null)
		{
			inviteButton.SetActive(true);
		}
		if (presentation.leaderBoard != null && presentation.leaderBoard.Count > 0)
		{
			leaderboardHasData = true;
		}
		ClearLeaderBoard();
		PopulateLeaderBoard(presentation.leaderBoard);
	}

	private void ClearLeaderBoard()
	{
		foreach (GameObject panelObject in presentation.panelObjects)
		{
			Object.Destroy(panelObject);
		}
		presentation.panelObjects.Clear();
	}

	private void PopulateLeaderBoard(List<LeaderBoardData> leaderBoard)
	{
		for (int i = 0; i < leaderBoard.Count; i++)
		{
			LeaderBoardData leaderBoardData = leaderBoard[i];
			// Writes the list index into the data, and LeaderBoardPanel shows it as rank index +
			// 1.
			leaderBoardData.posiiton = i;
			GameObject panelObject = (GameObject)Object.Instantiate(leaderBoardPanel);
			panelObject.name = i + "LeaderBoardPanel";
			panelObject.layer = leaderBoardPanel.layer;
			panelObject.transform.parent = grid.transform;
			panelObject.transform.localScale = Vector3.one;
			panelObject.transform.position = new Vector3(0f, 0f, -1f);
			panelObject.SetActive(true);
			presentation.panelObjects.Add(panelObject);
			LeaderBoardPanel panel = panelObject.GetComponent<LeaderBoardPanel>();
			panel.leaderBoardData = leaderBoardData;
		}
		Coroutiner.StartCoroutine(Reposition());
	}

	private IEnumerator Reposition()
	{
		// Object.Destroy on the old rows takes effect only after the current update, so
		// repositioning at the end of the frame lays out just the new rows.
		yield return new WaitForEndOfFrame();
		parentGrid.Reposition();
	}

	private void DataNotLoaded()
	{
		if (!leaderboardHasData)
		{
			loadingIcon.SetActive(false);
			connectHolder.SetActive(true);
			if (inviteButton != null)
			{
				inviteButton.SetActive(false);
			}
		}
	}

	private void DisplayLoading()
	{
		connectHolder.SetActive(false);
		loadingIcon.SetActive(true);
		if (inviteButton != null)
		{
			inviteButton.SetActive(false);
		}
	}

	private void OnClickDelegate(GameObject obj)
	{
		if (!(UICamera.currentTouch.current == null) && base.enabled)
		{
			GameObject current = UICamera.currentTouch.current;
			if (current == backButton)
			{
				presentation.BackButton();
			}
			if (current == inviteButton)
			{
				presentation.InviteButton();
			}
			if (current == connectButton)
			{
				presentation.ConnectButton();
				DisplayLoading();
			}
		}
	}

	public void OnDisable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
	}
}
