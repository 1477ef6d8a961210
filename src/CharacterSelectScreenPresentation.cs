/*
 * Shows and hides the character select screen in response to Messenger screen events, and turns
 * character purchase and Facebook-like requests into further broadcasts. Showing it logs an
 * analytics event and makes the screen current through the ScreenModel. The encyclopedia, menu and
 * get coins events hide it. A purchase is packed into an InternalPaymentDetails and handed off via
 * MAKE_PAYMENT, so nothing unlocks here. A like raises the unlock event directly.
 */
using IoC;

public class CharacterSelectScreenPresentation : IInitialize
{
    [Inject] public ScreenModel model { private get; set; }
    [Inject] public IAnalytics analytics { private get; set; }

    public void OnInject()
    {
        Messenger.AddListener("CHARACTER_SELECT_SCREEN", new Callback(DisplayCharacterSelectScreen));
        Messenger.AddListener("ENCYCLOPEDIA_SCREEN", new Callback(HideCharacterSelectScreen));
        Messenger.AddListener("MENU_SCREEN", new Callback(HideCharacterSelectScreen));
        Messenger.AddListener("GET_COINS_SCREEN", new Callback(HideCharacterSelectScreen));

        Messenger.AddListener<PlayerCharacter>("PURCHASE_CHARACTER", new Callback<PlayerCharacter>(PurchaseCharacter));
        Messenger.AddListener<PlayerCharacter>("FACEBOOK_LIKE_CHARACTER", new Callback<PlayerCharacter>(FacebookLike));
    }

    void DisplayCharacterSelectScreen()
    {
        analytics.LogEvent("CHARACTER_SELECT_SCREEN");
        model.SetCurrentScreenActive(model.characterSelectScreen);
    }

    void HideCharacterSelectScreen()
    {
        model.characterSelectScreen.SetActive(false);
    }

    void PurchaseCharacter(PlayerCharacter playerCharacter)
    {
        // Cost, payment type and unlock token are copied from the character. callbackMessage
        // carries CHARACTER_UNLOCKED, the same event FacebookLike raises without any payment step.
        InternalPaymentDetails paymentDetails = new InternalPaymentDetails();
        paymentDetails.paymentAmount = playerCharacter.cost;
        paymentDetails.paymentType = playerCharacter.paymentType;
        paymentDetails.data = playerCharacter.unlockToken;
        paymentDetails.callbackMessage = "CHARACTER_UNLOCKED";

        Messenger.Broadcast("MAKE_PAYMENT", paymentDetails);
    }

    void FacebookLike(PlayerCharacter playerCharacter)
    {
        analytics.LogEventWihParams("PLAYER_CHARACTER_FACEBOOK_LIKE", new string[]{ playerCharacter.playerCharacterType.ToString() });

        Messenger.Broadcast("FACEBOOK_LIKE_GAME");
        // The unlock is raised with a default payment-details value, so none of the character's
        // cost, type or token travels with it.
        Messenger.Broadcast<InternalPaymentDetails>("CHARACTER_UNLOCKED", default(InternalPaymentDetails));
    }
}
