using UnityEngine;
using System.Collections.Generic;
using IoC;

public class LeaderboardModel {
    [Inject]
    public IPermanentDataService permanentDataService { private get; set; }
    
    // Player is already logged into FB
    public bool loggedIn;
    // blocks service from reporting when already logged in
    public bool leaderboardPreviousLogin
    {
        get {
            return permanentDataService.leaderboardPreviousLogin;
        }
        set {
            // Broadcasts and stores only on a real change, so setting the same value again does
            // nothing.
            if (value != permanentDataService.leaderboardPreviousLogin)
            {
                Messenger.Broadcast("PLAY_WITH_FRIENDS_SUCCESS");
                permanentDataService.leaderboardPreviousLogin = value;
            }
        }
    }
    // Playfab user ID; starts with TD. used for updating.
    public string userId;
    // Leaderboard data. Ex. Name, score, level, difficulty
    public List<LeaderBoardData> leaderBoardData;
    // player who has next highest score; started initial score for this player in "Play With Friends"
    public LeaderBoardData playerWithNextHighestScore;
    /// <summary>
    /// Set by callers; kept beside playerWithNextHighestScore.
    /// </summary>
    public int playerScoreDifferenceWithNextHighestScore;
    // did player start at top of leaderboard; if so don't send restart notification
    public bool topOfLeaderBoard;


}
