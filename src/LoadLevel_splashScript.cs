/*
 * Drives a loading-screen slider in three ways. In splash mode, Start loads the MainMenu scene
 * asynchronously, copies its progress to the slider and then destroys this object.
 * pass_loading_level fills the slider on a timer, then sets MainMenu.CurrentLevel and deactivates
 * the object. loading_menu_corotine fills the slider, then loads MainMenu.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LoadLevel_splashScript : MonoBehaviour {
	public Slider slider;
	private float load_started_value=0.01f;
	private float load_val;
	  public AsyncOperation asyncOpr;
	static public LoadLevel_splashScript instance;
     public bool is_splash;

	 static bool is_showad=true;
void OnEnable(){
	// Resetting on enable lets the same object be shown again and restart the timed fill from
	// zero.
	load_val =0;
	if(slider){
	slider.value = load_val;
	}
}
	// Use this for initialization
	void Start () {
	instance=this;
	
		 if(is_splash==true){
		 start_loading ();
		 print ("come 222");
		 }

	}

	void show_ad(){
 }
	void hide_ads(){
	}

	public void pass_loading_level(int level_number){
		load_started_value =0.01f;
		StartCoroutine (load_level_number(level_number));
	}
	
	IEnumerator load_level_number(int level_num){
	
		while(load_val<1){
			load_val +=load_started_value;
			if(slider){
				slider.value = load_val;
				}
			// The realtime wait keeps the fill moving while timeScale is 0. At 0.01 per 0.03s, the
			// fill takes about 100 steps, or roughly 3 seconds.
			yield return new WaitForSecondsRealtime(0.03f);
		}
			// Only numbers 1 to 10 change CurrentLevel; 0 and any other value leave it as it is.
			switch(level_num){
     case 0:
			
             break;
     case 1:
				MainMenu.CurrentLevel = 1;
             break;
     case 2:
				MainMenu.CurrentLevel = 2;
             break;
	case 3:
		MainMenu.CurrentLevel = 3;
		break;
	case 4:
		MainMenu.CurrentLevel = 4;
		break;
	case 5:
		MainMenu.CurrentLevel =5;
		break;
	case 6:
		MainMenu.CurrentLevel = 6;
		break;
	case 7:
		MainMenu.CurrentLevel = 7;
		break;
	case 8:
		MainMenu.CurrentLevel = 8;
		break;
	case 9:
		MainMenu.CurrentLevel = 9;
		break;
	case 10:
		MainMenu.CurrentLevel = 10;
		break;
             default:
             break;
     }
		Time.timeScale =1;
		 hide_ads();
		gameObject.SetActive(false);
			}

	 public void loading_menu_corotine(){
		StartCoroutine ("load_menu_level");
	}
	 IEnumerator load_menu_level()
	{
		
		
		float i=0;
		while( i <=1){
			// This fill adds one 0.01 step per frame and loads the menu once the value passes 1.
			i+=0.01f;
			slider.value =i;
			yield return new WaitForSeconds(0f);
		}
		
		Application.LoadLevel ("MainMenu");
		gameObject.SetActive (false);
	}
	

		void start_loading(){
		StartCoroutine ("load_level");
	}
	 IEnumerator load_level()
	{
		 asyncOpr = Application.LoadLevelAsync ("MainMenu");
		while(!asyncOpr.isDone)
		{
			if(slider){
				slider.value = asyncOpr.progress;
			}
			yield return new WaitForSeconds(0f);
		}
		Time.timeScale = 1;
		
		// The object is destroyed only after the scene finished loading, so the slider stays
		// visible for the whole load.
		DestroyImmediate(gameObject);
		
	}


}
