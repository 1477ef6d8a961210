/*
 * Wraps the Prime31 Facebook Android plugin for login, permission checks, posting and reading
 * scores, reading the leaderboard and opening share dialogs, and reports results through C#
 * events. SaveScore, PostScoreToWall and GetLeaderBoard(true) defer work that needs a session:
 * they record it in nextAction, keep the score in tempScore and start a login. LoginSuccess or
 * ReauthSuccess then replays that work through OnNextAction once publish permission is confirmed.
 * Best score, current id and leaderboard rows are static, so they outlive each instance. Init must
 * run before use, and CleanUp must run before the instance is dropped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Prime31;

public class GameFacebook
{
	const string FB_APP_ID = "YOUR_FACEBOOK_APP_ID";
	public const string ICON_URL = "http://studio.example/tikimonkeys/fbShare.jpg";
	const string NEXT_ACTION_NONE = "NextActionNone";
	const string NEXT_ACTION_POST_SCORE = "NextActionPostScore";
	const string NEXT_ACTION_POST_TO_WALL = "NextActionPostToWall";
	const string NEXT_ACTION_POST_REQUEST_PERMISSION = "NextActionRequestPermission";
	const string NEXT_ACTION_GET_LEADERBOARD = "NextActionGetLeaderBoard";
	
	/// <summary>
	/// Static, so plugin initialisation and creation of userData happen once per process, while the
	/// event hookup in Init repeats for every new instance.
	/// </summary>
	static bool init = false;
	/// <summary>
	/// Pending work to replay after login or reauthorisation; OnNextAction resets it to
	/// NEXT_ACTION_NONE after running it.
	/// </summary>
	string nextAction = NEXT_ACTION_NONE ;
	int tempScore;
	
	public static List<LeaderBoardData> userData;
	
	/// <summary>
	/// False while a leaderboard request is in flight, so repeated GetLeaderBoard calls do not
	/// stack requests; it is set back on completion or error.
	/// </summary>
	private bool loadLeaderBoard = true;
	/// <summary>
	/// -1 means no best score is known; Login resets it, and score reads or saves raise it but
	/// never lower it.
	/// </summary>
	private static int _bestScore = -1;
	private static string _currentId;
	
	public event Action<List<LeaderBoardData>> leadBoardLoaded;
	public event Action dataNotLoaded;
	public event Action loginSuccess;
	public event Action playerScoreLoaded;
	
	public int bestScore { get { return _bestScore; } }
	public string currentId { get { return _currentId; } }
	public bool loggedIn { get{
			return FacebookAndroid.isSessionValid();
		}}
	private bool permissionIsValid;
	private List<object> currentPermissions;
	
	public void Init()
	{
		Debug.Log("GameFacebook >>> Awake!");
		if(!init)
		{
			init = true;
			Facebook.instance.debugRequests = true;
			
			FacebookAndroid.init(true);		
			
			userData = new List<LeaderBoardData>();
		}

		// Subscribed on every Init, so each instance must call CleanUp or the static plugin events
		// keep reaching the old instance.
		FacebookManager.sessionOpenedEvent += LoginSuccess;        
     	FacebookManager.loginFailedEvent += LoginFail;
     	FacebookManager.reauthorizationSucceededEvent += ReauthSuccess;     
		if(loggedIn)
		{
			GetMyScore();
		}
	}

	public void CleanUp()
	{
		FacebookManager.sessionOpenedEvent -= LoginSuccess;        
     	FacebookManager.loginFailedEvent -= LoginFail;
     	FacebookManager.reauthorizationSucceededEvent -= ReauthSuccess;     		
	}	
	
	private void LoginFail (P31Error error)
	{
		dataNotLoaded.fire();
	}
	
	private bool loginSuccessHandled;
	
	private void LoginSuccess()
	{
		// Guards against repeated session-opened events; only Logout clears it, so a later login
		// on the same instance is ignored unless Logout ran first.
		if(!loginSuccessHandled)
		{
			loginSuccessHandled = true;
			Debug.Log (" *** GameFacebook >> LoginSuccess *** ");
			loginSuccess.fire();		
			// When publish permission is missing, this call also starts the reauthorisation
			// request, and ReauthSuccess then runs the pending action instead.
			bool valid = CheckPermissions();
			if (valid) {
				GetMyScore();
				Debug.Log (" nextAction: " + nextAction);
				if(nextAction != NEXT_ACTION_NONE)
				{
					OnNextAction();
				}
			}
		}
	}
	
	private void ReauthSuccess()
	{
		Debug.Log (" *** Facebook >> ReauthSuccess ***  permissionIsValid: " + permissionIsValid);
		// Rechecks without requesting again, so a still-missing permission does not start another
		// reauthorisation prompt.
		CheckPermissions (false);
		if (permissionIsValid) 
		{
			GetMyScore();
			OnNextAction ();			
		}	
	}
	
	/// <summary>
	/// NEXT_ACTION_POST_TO_WALL both saves and shares the stored tempScore; the action is cleared
	/// afterwards whatever it was.
	/// </summary>
	private void OnNextAction()
	{
		Debug.Log("GameFacebook >> OnNextAction: " + nextAction);
		if(nextAction == NEXT_ACTION_POST_SCORE)
		{
			SaveScore(tempScore);
		}
		else if(nextAction == NEXT_ACTION_POST_TO_WALL)
		{
			SaveScore(tempScore);
			PostScoreToWall(tempScore);
		}
		else if(nextAction == NEXT_ACTION_GET_LEADERBOARD)
		{
			GetLeaderBoard();
		}
		else if(nextAction == NEXT_ACTION_POST_REQUEST_PERMISSION)
		{
		}					
		
		nextAction = NEXT_ACTION_NONE;
	}

    public void Login()
    {
		Debug.Log ("Facebook >> Login");
		// Cleared so the score fetched after login replaces whatever a previous account had
		// cached.
		_bestScore = -1;
		string[] permissions = new string[]{"email"};
		FacebookAndroid.loginWithReadPermissions (permissions);
    }
    public void Logout()
    {
        Debug.Log("Facebook >> Logout");
        FacebookAndroid.logout();
		currentPermissions = null;
		loginSuccessHandled = false;
    }
	
	/// <summary>
	/// Valid when publish_actions is granted, or when entries matching email or publish_actions
	/// number at least two. With ["email"] the count is 1 and publish_actions is absent, so the
	/// check fails and, with requestIfNeeded true, asks for publish permission. With ["email",
	/// "publish_actions"] it passes.
	/// </summary>
	public bool CheckPermissions (bool requestIfNeeded = true)
	{
		if (!loggedIn) 
		{
			return false;
		}
		bool valid = false;
		int current_permissions = 0;
		bool current_publish_actions = false;

		List<object> permissions = FacebookAndroid.getSessionPermissions();
		// A cached copy takes precedence over the live session list; RequestPermissions and Logout
		// clear it so the next check reads the plugin again.
		if(currentPermissions != null)
		{
			permissions = currentPermissions;
		}
		
		if(permissions != null && permissions.Count > 0)
		{
			currentPermissions = new List<object>(permissions);
			foreach(string p in permissions)
			{
				if(p == "email" || p == "publish_actions")
				{
					current_permissions++;
					if(p == "publish_actions")
					{
						current_publish_actions = true;
					}
				}				
			}
		}
		
		if(current_permissions >= 2 || current_publish_actions) 
		{
			valid = true;
		}
		if(requestIfNeeded)
		{
			if(!valid)
			{
				RequestPermissions ();
			}
		}
		permissionIsValid = valid;
		return valid;
	}
	
	public void RequestPermissions ()
	{
		Debug.Log("Facebook >> RequestPermissions");
		currentPermissions = null;
		string[] reauthPermissions = new string[] { "publish_actions" };
		FacebookAndroid.reauthorizeWithPublishPermissions (reauthPermissions, FacebookSessionDefaultAudience.EVERYONE);
	}
	
    #region Save Score

    public void SaveScore(int score)
    {
        Debug.Log("Facebook >> SaveScore >>> score: " + score + " , _bestScore: " + _bestScore);
		// Without a session the score is parked as NEXT_ACTION_POST_SCORE and posted after login.
		if(!FacebookAndroid.isSessionValid()) 
		{
			Debug.Log ("not logged in, time to login");
			tempScore = score;
			nextAction = NEXT_ACTION_POST_SCORE;
			Login();
			return;
		}
		else
		{
			// CheckPermissions has already asked for publish permission here, so the score waits
			// for ReauthSuccess.
			bool valid = CheckPermissions();
			if(!valid)
			{
				Debug.Log("not valid permissions in, request them!");
				tempScore = score;
				nextAction = NEXT_ACTION_POST_SCORE;
				return;
			}
		}

		// Posts only a new best: with a cached best of 120, a score of 100 returns here, and 150
		// updates the cache and is sent.
		if(score > bestScore)
		{
			_bestScore = score;
		}
		else
		{
			return;
		}
			
		
		Debug.Log("Save score");
		string path = "me/scores";	
		var parameters = new Dictionary<string,object>()
		{
			{"score",score.ToString()}
		};
		Facebook.instance.graphRequest(path, Prime31.HTTPVerb.POST, parameters, OnPostGraphComplete);
    }
	
	void OnPostGraphComplete(string error, object result)
	{
	}
	
    #endregion
	
	
	#region Get Score
	
	public void GetMyScore()
	{
		string path = "me/scores";	
		Facebook.instance.graphRequest(path, Prime31.HTTPVerb.GET, OnGetScoreComplete);
	}
	
	/// <summary>
	/// Reads only the first entry of the data list as the current player's score and id. A reply
	/// without a data dictionary, a null result included, fires dataNotLoaded and logs out.
	/// </summary>
	void OnGetScoreComplete(string error, object result)
	{
		Dictionary<string,object> dict = result as Dictionary<string,object>;
		if(dict != null && dict.ContainsKey("data"))
		{
			List<object> listData = dict["data"] as List<object>;
			if(listData != null)
			{
				if(listData.Count > 0)
				{
					Dictionary<string,object> data = listData[0] as  Dictionary<string,object>;
					if(data != null)
					{
						if(data.ContainsKey("user"))
						{
							    Dictionary<string,object> user = data["user"] as  Dictionary<string,object>;
		
								int score = Convert.ToInt32(data["score"]);

								string id = user["id"] as string;
								
								string name = user["name"] as string;
								name = name.Split (' ') [0];

								if(score > bestScore)
								{
									_bestScore = score;
								}			
								_currentId = id;
						}
					}
				}
			}
			// Fired even when the list is empty or has no user, so listeners continue with
			// whatever best score is cached.
			playerScoreLoaded.fire();		
		}
		else
		{
			Debug.Log("log the user out!");
			dataNotLoaded.fire();
			this.Logout();
		}
	}
	
    #endregion	
	
	
	#region Get LeaderBoard
	
	public void GetLeaderBoard(bool forceLogin = false)
	{
		Debug.Log ("GetLeaderBoard " + forceLogin);
		if(forceLogin)
		{
			Debug.Log ("forceLogin");
			nextAction = NEXT_ACTION_GET_LEADERBOARD;
			Login();
			return;
		}
	
		Debug.Log("loadLeaderBoard " + loadLeaderBoard) ;
		// With a non-empty cache the previous rows are shown at once, and the fresh request fires
		// the event again when it finishes.
		if(loadLeaderBoard)
		{
			loadLeaderBoard	= false;
			if(userData.Count > 0)
			{
				leadBoardLoaded.fire(userData);
			}

			Debug.Log("Facebook >> GetFriendScores");
			string path = "/" + FB_APP_ID + "/scores";	
			Facebook.instance.graphRequest(path, OnLeaderboardComplete);
		}
	}
	
	
	void OnLeaderboardComplete(string error, object result)
	{
		Debug.Log ("Facebook >> OnLeaderboardComplete");
		if(!string.IsNullOrEmpty(error))
		{
			loadLeaderBoard = true;
			dataNotLoaded.fire();
			return;
		}

		Dictionary<string,object> dict = result as Dictionary<string,object>;
		if(dict != null && dict.ContainsKey("data"))
		{
			
			List<object> listData = dict["data"] as List<object>;	
	
			// Completion is counted by avatar downloads: each LoadAvatar raises leaderboardCount,
			// and the rows are published when it reaches leaderboardTotal.
			leaderboardTotal = listData != null ? listData.Count : 0;
			leaderboardCount = 0;
			userData.Clear();
			
			if(listData != null)
			{
				for(int c = 0; c < listData.Count; c++)		
				{
					Dictionary<string,object> data = listData[c] as  Dictionary<string,object>;
					if(data != null)
					{
						if(data.ContainsKey("user"))
						{
								Dictionary<string,object> user = data["user"] as  Dictionary<string,object>;
	
								int score = Convert.ToInt32(data["score"]);
			
								string id = user["id"] as string;
								
								string name = user["name"] as string;
								// Keeps the first word of the name, so "First Last" shows as
								// "First".
								name = name.Split (' ') [0];
								Debug.Log ("id: " + id + " , name: " + name + " , score: " + score);
								
								string avatarURL = "http://graph.facebook.com/"+ id +"/picture?type=normal";
								
								LeaderBoardData leaderBoardUser;
								leaderBoardUser = new LeaderBoardData();
								leaderBoardUser.id = id;
								leaderBoardUser.name = name;
								// For the signed-in player a positive cached best replaces the
								// server score: cached 150 over server 120 shows 150, while a
								// cached -1 keeps 120.
								if(id == currentId)
								{
									if(bestScore > 0)
									{
										leaderBoardUser.score = bestScore;
										Debug.Log ("update user id " + id + " bestScore " + bestScore);
									}
									else
									{
										leaderBoardUser.score = score;
									}
								}
								else
								{
									leaderBoardUser.score = score;
								}
								userData.Add(leaderBoardUser);
								
								// Avatars download concurrently and may finish in any order; the
								// fresh rows are published when the last download reports back.
								Coroutiner.StartCoroutine( LoadAvatar(c, avatarURL) ); 
						}
					}
				}	
				
				// No rows means no downloads, so completion must be signalled here or
				// loadLeaderBoard would stay false.
				if(listData.Count == 0)
				{				
						SetLeaderBoardLoaded();
				}
			}
			else
			{
				SetLeaderBoardLoaded();
			}
			
		}
		else
		{
			loadLeaderBoard = true;
			dataNotLoaded.fire();
			Logout();
		}
	}
	
	
	
	private IEnumerator LoadAvatar(int userIndex, string url)
	{
		Debug.Log ("GameFacebook >> LoadAvatar >>  count: " + userIndex + " , url: " + url);
		WWW www = new WWW(url);
		yield return www;
		
		LeaderBoardData leaderBoardUser = userData[userIndex];
		leaderBoardUser.avatar = www.texture;
		userData[userIndex] = leaderBoardUser;
		
		leaderboardCount++;
		if(leaderboardCount >= leaderboardTotal)
		{
			SetLeaderBoardLoaded();
		}
	}
	
	private int leaderboardTotal;
	private int leaderboardCount;
	
	private void SetLeaderBoardLoaded()
	{
		loadLeaderBoard	= true;
		leadBoardLoaded.fire(userData);
	}

    #endregion
	
	
	// Posting Score to Wall
	
	public void PostScoreToWall(int score)
	{
		if(!loggedIn)
		{
			tempScore = score;
			nextAction = NEXT_ACTION_POST_TO_WALL;
			Login();
		}
		else
		{
			string link = "https://www.facebook.com/appcenter/tikimonkeys";
			// The score gets group separators before going into the localised title template, e.g.
			// 1234567 becomes 1,234,567 under an English culture.
			string title =  string.Format (Localization.instance.Get("postScoreToFacebookTitle"), string.Format("{0:n0}", score));
			string description = Localization.instance.Get("postScoreToFacebookDescription");
			string caption = Localization.instance.Get("gameName");
			var parameters = new Dictionary<string, string>()
			{
				{ "link", link},
				{ "name", title },
				{"picture", ICON_URL},
				{"description", description},
				{"caption",caption},
			};
			FacebookAndroid.showDialog("stream.publish", parameters);       
		}
	}
	
	// Inviting Player To Play
	
	public void InvitePlayer()
	{
		// Opens the request dialog with fixed English text; no login check happens here.
		Debug.Log ("Facebook >> InvitePlayer");
		string title = "Invite a Friend to Play!";
        string message = "Join me in playing a new game!";
		var parameters = new Dictionary<string, string>();
		parameters["message"] = message;
		parameters["title"] = title;
		FacebookAndroid.showDialog("apprequests", parameters);

	}
	
    	
 }
