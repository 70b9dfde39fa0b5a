/*
 * Each click switches the store manager to this button's category. In the tutorial, choosing
 * category 3 while LevelsLoaded is 6 and the tutorial is in phase 4 advances it.
 */
using UnityEngine;

[System.Serializable]
public class CategoryScript : MonoBehaviour {
	public StoreManagerScript StoreManager;
	public int Category;
	public virtual void  OnClick (){
		StoreManager.Category = Category;
		StoreManager.ChangeCategory();
		if(Category==3 && PlayerPrefs.GetInt("LevelsLoaded")==6){
			GameObject TutWin  = GameObject.Find("TutorialWindow");
			if(TutWin!=null){
				TutorialWindowScript TutWinScript = (TutorialWindowScript)TutWin.GetComponent (typeof(TutorialWindowScript));
				if(TutWinScript.Phase==4)
					TutWinScript.UpdateTutorial();
				
			}
			
		}
	}
	
	public virtual void  Main (){}
}
