/*
 * Reads and changes unlock token counts that are kept by the permanent data service.
 */
using UnityEngine;
using IoC;

public class UnlockTokenModel {

    [Inject]
    public IPermanentDataService permanentDataService { private get; set; }

    public int GetUnlockTokens(UnlockToken token)
    {
        return permanentDataService.GetUnlockTokens(token);
    }

    public void IncreaseCharacterTokens(UnlockToken token, int value)
    {
        int characterTokens = GetUnlockTokens(token) + value;
        permanentDataService.SetUnlockTokens(token, characterTokens);
    }

    public void DecreaseCharacterTokens(UnlockToken token, int value)
    {
        // Nothing stops the count from going below zero; the difference is stored as it is.
        int characterTokens = GetUnlockTokens(token) - value;
        permanentDataService.SetUnlockTokens(token, characterTokens);
    }

}
