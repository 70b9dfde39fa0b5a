/*
 * Pauses play when clicked. It hides the HUD pieces, sends the camera behind others, moves the
 * camera's children to layer 0 and disables the tilt sprite. It then places a new pause menu under
 * Panel and sets the time scale to zero. Main fills the camera and four HUD objects from
 * GameObjectCache. The remaining references come from the inspector.
 */
using UnityEngine;

public class PauseButtonScript : MonoBehaviour
{
    // pause the game when clicked    
    public Camera Domo;
    public GameObject Score_HUD;
    public GameObject Food_HUD;
    public GameObject Pause_HUD;
    public GameObject FartMeter_HUD;
    public GameObject FartSaver;
    public GameObject Tilt;
    
    public GameObject PauseMenuObject;
    public GameObject PauseMenu;
    
    public GameObject SettingsMenuObject;
    public GameObject SettingsMenu;
    
    public GameObject BoostGroup;
    public GameObject JumpButton;

    public GameObject Panel; // canvas to copy pause and settings menu

    /// <summary>
    /// Time.deltaTime is zero while timeScale is 0, so Timer stops growing during the pause. It is
    /// never reset here.
    /// </summary>
    public float Timer;

	virtual public void  Update()
	{
		Timer += Time.deltaTime;
	}
    
    virtual public void  OnClick()
    {
		// hide all the hud elements
		if (this.Domo.transform.position.y < 4)
		{
			// The boost group is hidden only once "LevelsLoaded" exceeds 6.
			if (PlayerPrefs.GetInt("LevelsLoaded") > 6 && this.BoostGroup != null)
			{
				BoostGroup.SetActive(false);
			}
			
			if (this.JumpButton != null)
			{
				this.JumpButton.SetActive(false);
			}
		}
        
        // The camera drops to depth -100, so cameras with higher depth draw over it.
        this.Domo.depth = -100;

        // hide characters if necessary
        foreach (Transform trans in this.Domo.transform)
        {
            // This reaches only the camera's direct children. Grandchildren keep their layers.
            trans.gameObject.layer = 0;
        }

        Score_HUD.SetActive(false);
        Food_HUD.SetActive(false);
        Pause_HUD.SetActive(false);
        FartMeter_HUD.SetActive(false);
		// FartSaver is not filled by Main, so it must be assigned in the inspector.
		FartSaver.SetActive(false);
		
		if (this.Tilt != null)
		{
			((UISprite) this.Tilt.GetComponent(typeof(UISprite))).enabled = false;
		}
        
        // swap out the hud for the pause menu           
        PauseMenu = ObjectRecycler.GOInstantiate(PauseMenuObject, Vector3.zero, Quaternion.identity);
        PauseMenu.transform.parent = Panel.transform;
        // The scale and position are set after parenting, so they are relative to Panel.
        PauseMenu.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
        PauseMenu.transform.localPosition = new Vector3(0, 0, 0);
        
        // A scale of zero halts deltaTime-based motion and physics. Update still runs each frame.
        Time.timeScale = 0;
    }

    public virtual void Main()
    {
        Domo = (Camera)GameObjectCache.Get("Domo Camera").GetComponent(typeof(Camera));
        Score_HUD = GameObjectCache.Get("Score_HUD");
        Food_HUD = GameObjectCache.Get("Food_HUD");
        Pause_HUD = GameObjectCache.Get("Pause_HUD");
        FartMeter_HUD = GameObjectCache.Get("FartMeter_HUD");
    }
}
