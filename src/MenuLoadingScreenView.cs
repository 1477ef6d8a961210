/*
 * Shows one random tip, waits two seconds, then waits for the chosen scene to finish streaming and
 * loads it. The scene name comes from the sceneToLoad setting.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class MenuLoadingScreenView : MonoBehaviour
{
    public MenuSceneToLoad sceneToLoad;
    public List<GameObject> tips;
    private UILabel tip;

    public void Start()
    {
        SetTipBar();
        Coroutiner.StartCoroutine(StartLoading());
    }
    
    private IEnumerator StartLoading()
    {
        // This fixed delay keeps the tip on screen for at least two seconds, even when the scene
        // is already streamed.
        yield return new WaitForSeconds(2.0f);
        string scene = Scene();
        float loadingPercentage = Application.GetStreamProgressForLevel(scene);
        // Waits frame by frame until the level is fully streamed, then loads it.
        while (loadingPercentage < 1.0f)
        {
            yield return null;
            loadingPercentage = Application.GetStreamProgressForLevel(scene);
        }
        Application.LoadLevel(scene);
    }
    
    private void SetTipBar()
    {
        if (tips != null && tips.Count > 0)
        {
            // The integer Random.Range excludes its upper bound, so the index runs from 0 to Count
            // - 1.
            int tipIndex = Random.Range(0, tips.Count);
            GameObject currentTip = tips[tipIndex];
            // Only the chosen tip is activated here. The others keep whatever active state they
            // already had.
            currentTip.SetActive(true);
        }
    }
    
    private string Scene()
    {
        switch (sceneToLoad)
        {
            case MenuSceneToLoad.GameScene: return "GameScene";
            case MenuSceneToLoad.MenuScene: return "MenuScene";
        }
        return string.Empty;
    }
}
