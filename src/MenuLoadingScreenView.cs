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
        // Runs through Coroutiner rather than this component, so the coroutine is not tied to this
        // object's lifetime.
        Coroutiner.StartCoroutine(StartLoading());
    }
    
    private IEnumerator StartLoading()
    {
        yield return new WaitForSeconds(2.0f);
        string scene = Scene();
        float loadingPercentage = Application.GetStreamProgressForLevel(scene);
        // Loads only when streaming reports exactly 1.0; otherwise the coroutine ends after this
        // single check and no load happens.
        if (loadingPercentage == 1.0f)
        {
            Application.LoadLevel(scene);
        }
    }
    
    private void SetTipBar()
    {
        if (tips != null && tips.Count > 0)
        {
            // Random.Range with ints excludes the upper bound, so the index stays within
            // 0..Count-1.
            int randomOne = Random.Range(0, tips.Count);
            GameObject currentTip = tips[randomOne];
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
        // An unmatched enum value yields an empty scene name.
        return string.Empty;
    }
}
