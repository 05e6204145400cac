/*
 * Runs a timed loading sequence that always ends in an error message. Start caches the UI objects
 * under "Canvas"; LoadApp runs a coroutine that fills a slider, then ShowError schedules
 * RestartScene, which reloads scene 0 and starts loading again. Start must run before LoadApp,
 * because the coroutine uses the cached references.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI; //Allows us to use UI.
using UnityEngine.SceneManagement;

public class GameManager : Singleton<GameManager>
{
    public CanvasGroup canvasGroup;
    public GameObject crashPanel;
    public Slider loadSlider;
    public GameObject messagePanel;
    public GameObject toHideOnLoad;

    void Start()
    {
        GoogleAnalytics.instance.LogEvent("OnStartApp", "User start app");
        // Find and FindChild return null for a missing name, so the next member access throws.
        canvasGroup = GameObject.Find("Canvas").GetComponent<CanvasGroup>();
        crashPanel = canvasGroup.transform.FindChild("CrashPanel").gameObject;
        loadSlider = crashPanel.transform.FindChild("Slider").GetComponent<Slider>();
        messagePanel = crashPanel.transform.FindChild("Panel").gameObject;
        toHideOnLoad = canvasGroup.transform.FindChild("ToHideOnLoad").gameObject;
    }

    public void LoadApp() {
        StartLoadSliderRoutine();
    }

    IEnumerator LoadSlider()
    {
        toHideOnLoad.SetActive(false);
        crashPanel.SetActive(true);
        // UI controls under this canvas stop taking input during the load.
        canvasGroup.interactable = false;
        GoogleAnalytics.instance.LogEvent("OnLoadStarted", "Load was started");
        yield return new WaitForSeconds(.7f);
        // If the slider starts at 0, eight steps of 0.125 reach 1, so the error appears after
        // about 0.7 + 8×0.6 + 0.6 = 6.1 seconds.
        while (loadSlider.value < 1)
        {
            loadSlider.value += 0.125f;
            yield return new WaitForSeconds(.6f);
        }
        yield return new WaitForSeconds(.6f);
        loadSlider.gameObject.SetActive(false);
        ShowError();
    }

    public void StartLoadSliderRoutine()
    {
        StartCoroutine(LoadSlider());
    }

    public void ShowError()
    {
        messagePanel.SetActive(true);
        // Invoke finds the method by its name string, so renaming RestartScene breaks this call
        // without a compile error.
        Invoke("RestartScene", 5f);
    }

    public void RestartScene()
    {
        SceneManager.LoadScene(0);
        LoadApp();
        GoogleAnalytics.instance.LogEvent("OnRestartScene", "Scene Restarted");
    }

    public void QuitApp()
    {
        Debug.Log("App quit");
        Application.Quit();
    }
}
