/*
 * Sends the player back to the upgrades screen when the back button is clicked, with the click
 * listener attached only while the component is enabled.
 */
using UnityEngine;

public class MysteryBoxPrizesScreenView : MonoBehaviour
{
    public GameObject backButton;

    public void OnEnable()
    {
        UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
    }
    
    private void OnClickDelegate(GameObject obj)
    {
        // Unity's object bool test is false for a missing or destroyed object.
        if (UICamera.currentTouch.current && this.enabled)
        {
            GameObject selected = UICamera.currentTouch.current;
            if (selected == backButton)
            { 
                Messenger.Broadcast("UPGRADES_SCREEN");
            }
        }  
    }
    
    public void OnDisable()
    {
        UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
    }
}
