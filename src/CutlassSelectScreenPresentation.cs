/*
 * Shows the cutlass select screen when CUTLASS_SELECT_SCREEN arrives, logging analytics and making
 * it current through the ScreenModel. The encyclopedia, menu and get coins events hide it. A
 * purchase request for a cutlass becomes a MAKE_PAYMENT broadcast rather than an immediate unlock.
 */
using IoC;

public class CutlassSelectScreenPresentation : IInitialize
{
    [Inject] public ScreenModel model { private get; set; }
    [Inject] public IAnalytics analytics { private get; set; }
    
    public void OnInject()
    {
        Messenger.AddListener("CUTLASS_SELECT_SCREEN", new Callback(DisplayCutlassSelectScreen));
        Messenger.AddListener("ENCYCLOPEDIA_SCREEN", new Callback(HideCutlassSelectScreen));
        Messenger.AddListener("MENU_SCREEN", new Callback(HideCutlassSelectScreen));
        Messenger.AddListener("GET_COINS_SCREEN", new Callback(HideCutlassSelectScreen));
        
        Messenger.AddListener<PlayerCutlass>("PURCHASE_CUTLASS", new Callback<PlayerCutlass>(PurchaseCutlass));
    }
    
    void DisplayCutlassSelectScreen()
    {
        analytics.LogEvent("CUTLASS_SELECT_SCREEN");
        model.SetCurrentScreenActive(model.cutlassSelectScreen);
    }
    
    void HideCutlassSelectScreen()
    {
        model.cutlassSelectScreen.SetActive(false);
    }
    
    void PurchaseCutlass(PlayerCutlass playerCutlass)
    {
        // This is the same payment shape as a character purchase. The cutlass's cost, payment type
        // and unlock token go into the details, with CUTLASS_UNLOCKED as the callbackMessage.
        InternalPaymentDetails paymentDetails = new InternalPaymentDetails();
        paymentDetails.paymentAmount = playerCutlass.cost;
        paymentDetails.paymentType = playerCutlass.paymentType;
        paymentDetails.data = playerCutlass.unlockToken;
        paymentDetails.callbackMessage = "CUTLASS_UNLOCKED";

        Messenger.Broadcast("MAKE_PAYMENT", paymentDetails);
    }
}
