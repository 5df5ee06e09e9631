/// <summary>
/// Draws an immediate-mode HUD from the characterController on the same GameObject, but only while
/// the static flag ifShowAntThing is true. While Hp is above zero it shows HP, Ammo and Score boxes
/// along the top left. Otherwise it shows a centred panel with the score and a Retry button that
/// reloads the currently loaded level.
/// </summary>
[System.Serializable]
public class GuiManager : UnityEngine.MonoBehaviour
{
    private characterController characterControllerComponenet;
    public static bool ifShowAntThing;
    public void Awake()
    {
        this.characterControllerComponenet = this.GetComponent<characterController>();
        // Time.timeScale persists across level loads, so setting it on wake makes a retried level
        // run at normal speed.
        UnityEngine.Time.timeScale = 1;
    }
    public void OnGUI()
    {
        if (GuiManager.ifShowAntThing)
        {
            if (this.characterControllerComponenet.Hp > 0)
            {
                UnityEngine.GUI.Box(new UnityEngine.Rect(20, 0, 150, 40), "HP " + this.characterControllerComponenet.Hp.ToString());
                UnityEngine.GUI.Box(new UnityEngine.Rect(170, 0, 100, 40), "Ammo " + this.characterControllerComponenet.Ammo.ToString());
                UnityEngine.GUI.Box(new UnityEngine.Rect(270, 0, 120, 40), "Score " + this.characterControllerComponenet.Score.ToString());
            }
            else
            {
                // Subtracting 200 centres each 400-wide box; on an 800x600 screen the three rows
                // sit at x 200 and y 240, 280 and 320.
                UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 200, UnityEngine.Screen.height / 2 - 60, 400, 40), "CalbeZa");
                UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 200, UnityEngine.Screen.height / 2 - 20, 400, 40), "Score " + this.characterControllerComponenet.Score.ToString());
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 200, UnityEngine.Screen.height / 2 + 20, 400, 40), "Retry?"))
                {
                    UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevel);
                }
            }
        }
    }
}
