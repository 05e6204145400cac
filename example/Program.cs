// The start: does the Unity engine's part, making the scene and moving the clock.
using UnityEngine;
using UnityEngine.UI;

new GameObject("Canvas").AddComponent<CanvasGroup>();
new GameObject("CrashPanel");
new GameObject("Panel");
new GameObject("Slider").AddComponent<Slider>();
new GameObject("ToHideOnLoad");
var game = GameManager.instance;
game.Invoke("Start", 0);
MonoBehaviour.Advance(1);
game.LoadApp();
MonoBehaviour.Advance(12);
game.QuitApp();
