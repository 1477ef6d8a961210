/*
 * Hides the loading text, then after three seconds shows it and broadcasts GO_TO_TITLE_SCENE. The
 * coroutine runs on this component, so it stops if the object is deactivated first.
 */
using System.Collections;
using UnityEngine;

public class TeldetixLoadingScreenView : MonoBehaviour
{
    public GameObject loadingText;

    public void Start()
    {
        loadingText.SetActive(false);
        StartCoroutine(Complete());
    }

    private IEnumerator Complete()
    {
        yield return new WaitForSeconds(3f);
        loadingText.SetActive(true);
        Messenger.Broadcast("GO_TO_TITLE_SCENE");
    }
}
