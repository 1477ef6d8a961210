/*
 * Shows the goals screen on GOALS_SCREEN, logging analytics and making it current. The get coins
 * and menu events hide it.
 */
using IoC;

public class GoalsScreenPresentation : IInitialize
{
    [Inject] public ScreenModel model { private get; set; }
    [Inject] public IAnalytics analytics { private get; set; }
    
    public void OnInject()
    {
        Messenger.AddListener("GOALS_SCREEN", new Callback(DisplayGoalsScreen));
        // Unlike the select screens, this screen has no encyclopedia listener.
        Messenger.AddListener("GET_COINS_SCREEN", new Callback(HideGoalsScreen));
        Messenger.AddListener("MENU_SCREEN", new Callback(HideGoalsScreen));
    }
    
    void DisplayGoalsScreen()
    {
        analytics.LogEvent("GOALS_SCREEN");
        model.SetCurrentScreenActive(model.goalsScreen);
    }
    
    void HideGoalsScreen()
    {
        model.goalsScreen.SetActive(false);
    }
}
