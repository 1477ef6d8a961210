/*
 * Tracks the running score and its session, lifetime and mission totals, persisting the best score
 * and both totals through the permanent data service. Each added amount is scaled by a multiplier
 * made of the mission boost, the session score booster and the character boost added together.
 * That sum is doubled while PowerUpModel's multiplier power-up is in use. AddScore adds the same
 * scaled amount to all four counters and broadcasts SCORE_UPDATE, plus BEST_SCORE_UPDATE when the
 * best score is beaten.
 */
using IoC;

public class ScoreModel{

    private const int DEFAULT_SCORE = 10;

    [Inject]
    public IPermanentDataService permanentDataService{ private get; set; }

    [Inject]
    public PowerUpModel powerUpModel{ private get; set; }

    private int _score;
    public int score{
        get{ return _score; }
        private set{_score = value; }
    }

    public int bestScore{
        get{ return permanentDataService.bestScore; }
        private set{ permanentDataService.bestScore = value; }
    }

    private int _scoreInSession;
    public int scoreInSession{
        get{ return _scoreInSession; }
        private set{ _scoreInSession = value; }
    }

    private int scoreBooster;
    public void SetScoreBoosterForSession(){
        scoreBooster = 6;
    }

    private int _characterBoost;
    public int characterBoost{
        set{ _characterBoost = value; }
    }

    public int GetScoreBoosterForSession(){
        return scoreBooster;
    }

    public int totalEverScored{
        get{ return permanentDataService.totalEverScored; }
        private set{ permanentDataService.totalEverScored = value; }
    }

    public int totalEverScoredInMission{
        get{ return permanentDataService.totalEverScoredInMission; }
        private set{ permanentDataService.totalEverScoredInMission = value; }
    }

    public int GetScoreMultiplier(){
        int scoreMissionBoost = permanentDataService.GetScoreMisisonMultiplier();
        // Example: a mission boost of 1, a booster of 6 and a character boost of 2 give 9, or 18
        // with the multiplier in use. When all three are 0 the result is 0, so every scaled score
        // is 0.
        int scoreMultiplier = scoreMissionBoost + scoreBooster + _characterBoost;
        scoreMultiplier = powerUpModel.multiplier == PowerUpInUse.InUse ? scoreMultiplier * 2 : scoreMultiplier;
        return scoreMultiplier;
    }

    public int GetScoreEnumeratorValue(int amount, bool multiplier = true){
        if(multiplier){
            return amount * GetScoreMultiplier();
        }else{
            return amount;
        }
    }

    public void AddScore(int amount = DEFAULT_SCORE, bool multiplier = true){
        
        score += GetScoreEnumeratorValue(amount, multiplier);
        scoreInSession += GetScoreEnumeratorValue(amount, multiplier);
        totalEverScored += GetScoreEnumeratorValue(amount, multiplier);
        totalEverScoredInMission += GetScoreEnumeratorValue(amount, multiplier);
        
        if(score > bestScore){
            bestScore = score;
            Messenger.Broadcast<int>("BEST_SCORE_UPDATE", bestScore);
        }
        Messenger.Broadcast<int>("SCORE_UPDATE", score);
    }

    public void ResetScore(){
        // Takes the current score back out of the lifetime and mission totals before zeroing it,
        // so a run that is reset adds nothing to them.
        totalEverScored -= score;
        totalEverScoredInMission -= score;
        score = 0;
        scoreInSession = 0;
        Messenger.Broadcast<int>("SCORE_UPDATE", score);
    }

    public void ClearSessionData(){
        scoreInSession = 0;
    }
}
