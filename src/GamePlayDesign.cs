/*
 * Runs one level. Awake chooses the floor, weather, level object and bike from MainMenu's level
 * and bike numbers. Start places the player at the saved checkpoint or at the default start, and
 * fills in the lives text. Update runs the pause key, the start countdown and the race clock.
 * Button handlers reload scenes, and the static star, checkpoint and lives state carries over
 * through those reloads. Pause, fail and complete open their panels and show ads through delayed
 * Invoke calls.
 */
using UnityEngine;
using UnityEngine.UI;
// This script is used for Game Play Design

public class GamePlayDesign : MonoBehaviour {
	static public bool isAdmobinMenu =false;
	static public bool LevelPanel =false;
	[HideInInspector]
	static public bool[] isStar=new bool[3];
	public float speed;
	private float rot;
	public Transform  wheels1;
	public Transform wheel2;
	public Transform wheel3;
	static public bool isRewardShown;
	static public bool isCheckPointCollected=false;
	static public bool isLevelComplete;
	static public bool isReward2;
	public GameObject plane;
	private Texture _texture;
	private float StartTimer;
	private float GameStartTimer;
	/// <summary>
	/// Static x coordinate of the respawn point, so it survives Application.LoadLevel reloads.
	/// </summary>
	public static float CheckPoints;
	private int minutes;
	private int seconds;	
	private string niceTime;	
	public Text TimerText;
	public Text GameTimerText;
	public Text[] lives;
	public Material SignalLightGreen;
	public GameObject FSignal;
	public GameObject HUD;
	public GameObject LevelsToEnable;
	public GameObject BikesToEnable;
	private GameObject Player;
	public GameObject LevelFailPanel;
	public GameObject LevelCompletePanel;
	public GameObject LevelPausePanel;
	public Text LevelCompleteScore;
	public Text BFScore;
	public Text FFScore;
	public Text coinsScore;
	public Text timeScore;
	public Text totalScore;
	public GameObject Snow;
	public GameObject Fog;
	public static float timeS;
	public GameObject[] floors;
	public GameObject[] ContAndrewardVideoButton;
	private static bool HUD_Active=false;
	public static int livesTemp;
	
	static public GamePlayDesign instance;
	static public GamePlayDesign Instance{
		get{
			if(instance==null){
				instance=FindObjectOfType<GamePlayDesign>();
			}
			return instance;
		}
	}
	
	
	void Awake(){
		instance=this;
		isLevelComplete=false;
		// Even levels and levels 9 and 10 use floors[0] with fog and snow turned off; for example,
		// level 3 uses floors[1] and leaves fog and snow as the scene has them.
		if(MainMenu.CurrentLevel%2==0||MainMenu.CurrentLevel==9||MainMenu.CurrentLevel==10)
		{
			floors[0].SetActive(true);
			Fog.SetActive(false);
			Snow.SetActive(false);
		}
		else{
			floors[1].SetActive(true);
		}
		// Levels are 1-based but children are 0-based, so level 1 enables child 0.
		LevelsToEnable.transform.GetChild(MainMenu.CurrentLevel-1).gameObject.SetActive(true);
		BikesToEnable.transform.GetChild(MainMenu.CurrentBike).gameObject.SetActive(true);
		// The bike is detached only after both GetChild calls, since removing it from
		// BikesToEnable shifts the remaining child indices.
		BikesToEnable.transform.GetChild(MainMenu.CurrentBike).parent=null;
	}
	
	// Use this for initialization
	void Start () {
		isAdmobinMenu =false;
		LevelPanel =false;
		Time.timeScale=1;
		
		isRewardShown=false;
		// The countdown runs from just under 3.5, so "F0" shows "3" first, then "2" at about 2.4
		// and "1" at about 1.4; it switches to "GO!" once the value reaches 1.
		StartTimer=3.499f;

		print ("Currentlives = " +MainMenu.Currentlives);
		// The clamp keeps a negative count from showing; for example, with Currentlives -1 the
		// value is below the minimum 0, so 0 is shown.
		lives[0].text=Mathf.Clamp(MainMenu.Currentlives,0,MainMenu.Currentlives).ToString ();
		lives[1].text="x "+Mathf.Clamp(MainMenu.Currentlives,1,MainMenu.Currentlives) ;
		// The saved lives count is only ever lowered here and never set below zero.
		if(MainMenu.Currentlives<=PlayerPrefs.GetInt("lives") && MainMenu.Currentlives>=0 ){
			PlayerPrefs.SetInt("lives",MainMenu.Currentlives);
		}
		
		
		Player=GameObject.FindGameObjectWithTag ("OurPlayer");
		if (isCheckPointCollected == true) {
			Debug.Log ("Collected");
			Player.transform.position=new Vector3(CheckPoints,0,0);
			print (Player.name);
			
		}
		else{
			// Without a checkpoint the respawn x is reset to -47, so a later continue also starts
			// there.
			CheckPoints=-47;
			Player.transform.position=new Vector3(CheckPoints,0,0);
		}
		
		print (CheckPoints);
		// With no lives left, the reward-video button replaces the continue button; reward() swaps
		// them back.
		if (MainMenu.Currentlives == 0) {
			ContAndrewardVideoButton[0].SetActive(false);
			ContAndrewardVideoButton[1].SetActive(true);
		}
		else{
			ContAndrewardVideoButton[0].SetActive(true);
			ContAndrewardVideoButton[1].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Removeads")==0){
			AdsManager.Instance.showBanner();
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKey (KeyCode.B)) {
			HUD.SetActive(false);
			Debug.Log("_False");
		}
		
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if(LevelPausePanel.activeSelf==false && LevelFailPanel.activeSelf==false && LevelCompletePanel.activeSelf==false){ 
				LevelPause();
			}
			else if(LevelPausePanel.activeSelf)
			{
				LevelResume();
			}
		}
		// After the countdown text, the phase between 0.5 and 0 hides the text, turns the signal
		// green and shows the HUD on each of its frames, and only then does the race clock start.
		if (StartTimer > 0.5f) {
			StartTimer-=Time.deltaTime;
			if(StartTimer>1){
				TimerText.text=StartTimer.ToString("F0");
			}
			else{
				TimerText.text="GO!";
			}
			
		}
		else if(StartTimer>=0)
		{
			StartTimer-=Time.deltaTime;
			TimerText.gameObject.SetActive(false);
			FSignal.GetComponent<Renderer>().material=SignalLightGreen;
			HUD.SetActive(true);
		}
		else {
			if(BodyTrigger.finish == false){
				GameStartTimer +=Time.deltaTime;
				// For example, 125.7 seconds gives minutes 2 and seconds 5, shown as "02:05", with
				// timeS 125.
				minutes = Mathf.FloorToInt(GameStartTimer / 60f);
				seconds = Mathf.FloorToInt(GameStartTimer - minutes * 60);
				GameTimerText.text=string.Format("{0:00}:{1:00}",minutes,seconds);
				timeS = minutes*60 + seconds;
			}
		}
		
	}
	
	void AdsFunction(){
		if(PlayerPrefs.GetInt("Removeads")==0)
		{
			// Rotates through four ad choices stored in PlayerPrefs: 0, 1, 2, 3 and back to 0. Any
			// other stored value matches no branch and is saved back unchanged.
			int gameAdsValue=PlayerPrefs.GetInt("gameAdsValue");
			if(gameAdsValue==0){
				AdsManager.Instance.ShowInterstitail();
				gameAdsValue++;
			}
			
			else if(gameAdsValue==1){
				AdsManager.Instance.showHeyzapUnity();
				gameAdsValue++;
			}
			
			else if(gameAdsValue==2){
				AdsManager.Instance.showUnityHeyzap();
				gameAdsValue++;
			}
			else if(gameAdsValue==3){
				AdsManager.Instance.showBanner();
				AdsManager.Instance.ShowInterstitail();
				gameAdsValue=0;
			}
			PlayerPrefs.SetInt("gameAdsValue",gameAdsValue);
		}
	}
	void showPauseAds(){
		if(PlayerPrefs.GetInt("Removeads")==0)
		{
			AdsManager.Instance.showBanner();
			AdsFunction();
		}
	}
	void LevelCompleteAds(){
		if(PlayerPrefs.GetInt("Removeads")==0)
		{
			AdsManager.Instance.showBanner();
			AdsFunction();
		}
	}
	void LevelFailedAds(){
		if(PlayerPrefs.GetInt("Removeads")==0)
		{
			AdsManager.Instance.showBanner();
			AdsFunction();
		}
	}
	
	public void GameButtonDesign(string BtnNme){
		if(BtnNme=="home"){
			LevelPanel=true;
			Application.LoadLevel (0);
		}
		else if(BtnNme=="restart"){
			// Restart refills lives by bike: bike 0 gets 2, bike 1 gets 4 and any other bike gets
			// 8.
			MainMenu.Currentlives = (MainMenu.CurrentBike == 0 ?  2 : (MainMenu.CurrentBike == 1 ? 4 : 8));
			BodyTrigger.Star =0;
			isStar[0]=false;
			isStar[1]=false;
			isStar[2]=false;
			isCheckPointCollected = false;
			Application.LoadLevel (Application.loadedLevel);
		}
		else if(BtnNme=="next"){
			isLevelComplete=true;	
			isCheckPointCollected = false;
			isStar[0]=false;
			isStar[1]=false;
			isStar[2]=false;
			Application.LoadLevel (1);
		}
		else if(BtnNme=="continue"){
			// Stars are cleared only when no checkpoint was reached, so stars taken before a
			// checkpoint survive a continue.
			if(!isCheckPointCollected){
				BodyTrigger.Star =0;
				isStar[0]=false;
				isStar[1]=false;
				isStar[2]=false;
			}
			MainMenu.Currentlives --;
			Application.LoadLevel(Application.loadedLevel);
		}
		else if (BtnNme=="watchvideo"){
			AdsManager.Instance.showUnityApplovinAdmob();
		}
		else if(BtnNme=="close"){
			// Child 7 of the fail panel is the element that rewardFail shows and this button
			// hides.
			LevelFailPanel.transform.GetChild(7).gameObject.SetActive(false);
		}
		else if(BtnNme=="link1"){
		}
		else if(BtnNme=="link2"){
		}
		
	}
	public void reward(){
		ContAndrewardVideoButton[0].SetActive(true);
		ContAndrewardVideoButton[1].SetActive(false);
		
	}
	void TimeScaleZero(){
		Time.timeScale=0;
	}
	public void rewardFail(){
		LevelFailPanel.transform.GetChild(7).gameObject.SetActive(true);
	}
	
	void OnTriggerEnter(Collider other) {
	}
	
	
	public void InappReward(){
		MainMenu.Currentlives = 10;
		
		PlayerPrefs.SetInt("lives",MainMenu.Currentlives);
		lives[0].text=MainMenu.Currentlives.ToString ();
		lives[1].text="X "+MainMenu.Currentlives ;
		Application.LoadLevel(Application.loadedLevel);
	}
	
	
	public void LevelPause(){
		
		HUD.SetActive(false);
		LevelPausePanel.SetActive(true);
		Debug.Log("sah");
		// The ads are queued at 0.1s and the freeze at 0.2s; Invoke runs on scaled time, so
		// anything still pending after timeScale reaches 0 would not fire.
		Invoke("showPauseAds",0.1f);
		if(PlayerPrefs.GetInt("Removeads")==0)
		{
			AdsManager.Instance.showBanner();
		}
		Debug.Log("TimeScaleZero");
		Invoke("TimeScaleZero",0.2f); 
		
	}
	public void LevelResume(){
		HUD.SetActive(true);
		LevelPausePanel.SetActive(false);
		// Cancelling the pending freeze stops a resume within 0.2s of pausing from being followed
		// by a freeze.
		CancelInvoke("TimeScaleZero");
		Time.timeScale=1;
	}
	public void LevelFail(){
		Invoke ("Fail",0.5f);
		HUD.SetActive(false);
		
	}
	public void LevelComplete(){
		isAdmobinMenu =true;
		HUD.SetActive(false);
		PlaySound.instance.PlayCrowdSound();
		// The best star count per level is kept; keys use the 0-based index, so level 1 is
		// "star0".
		if(PlayerPrefs.GetInt("star"+(MainMenu.CurrentLevel -1)) <= BodyTrigger.Star) {
			PlayerPrefs.SetInt("star"+(MainMenu.CurrentLevel -1),BodyTrigger.Star);	
		}
		// "levels" is the highest unlocked 0-based index, so the next level's is CurrentLevel.
		if(PlayerPrefs.GetInt("levels") < MainMenu.CurrentLevel) {
			PlayerPrefs.SetInt("levels",MainMenu.CurrentLevel);
		}
		// Complete opens the panel after a 2-second delay; Fail opens its panel after 0.5 seconds.
		Invoke ("Complete",2);	
	}
	
	void Fail(){
		LevelFailPanel.SetActive(true);
		Invoke("LevelFailedAds",0.1f);
		if(PlayerPrefs.GetInt("Removeads")==0)
		{
			AdsManager.Instance.showBanner();
		}
	}
	
	void Complete(){
		LevelCompletePanel.SetActive(true);
		Invoke("LevelCompleteAds",0.1f);
		if(PlayerPrefs.GetInt("Removeads")==0)
		{
			AdsManager.Instance.showBanner();
		}
	}
	
	public void AccButton(bool use){
		
		if (use == true) {
			
			GameObject.FindGameObjectWithTag("OurPlayer").GetComponent<Motorcycle_Controller>().isAccBtn=use;
			// Each press turns every wheel by 10 degrees once, around the axis (speed, 0, 0).
			wheels1.Rotate(new Vector3(speed,0,0),10);
			wheel2.Rotate(new Vector3(speed,0,0),10);
			wheel3.Rotate(new Vector3(speed,0,0),10);
			Debug.Log(rot);
		}
		else{
			GameObject.FindGameObjectWithTag("OurPlayer").GetComponent<Motorcycle_Controller>().isAccBtn=use;
		}
		
	}
	public void  BrakeingButton (bool use){
		if (use == true) {
			
			GameObject.FindGameObjectWithTag("OurPlayer").GetComponent<Motorcycle_Controller>().isBrakeBtn=use;
		}
		else{
			GameObject.FindGameObjectWithTag("OurPlayer").GetComponent<Motorcycle_Controller>().isBrakeBtn=use;
		}
		
	}
	public void LeftButton(bool use){
		if (use == true) {
			
			GameObject.FindGameObjectWithTag("OurPlayer").GetComponent<Motorcycle_Controller>().isLeftBtn=use;
		}
		else{
			GameObject.FindGameObjectWithTag("OurPlayer").GetComponent<Motorcycle_Controller>().isLeftBtn=use;
		}
	}
	
	public void RightButton(bool use){
		if (use == true) {
			
			GameObject.FindGameObjectWithTag("OurPlayer").GetComponent<Motorcycle_Controller>().isRightBtn=use;
		}
		else{
			GameObject.FindGameObjectWithTag("OurPlayer").GetComponent<Motorcycle_Controller>().isRightBtn=use;
		}
	}
	/// <summary>
	/// Jump and nitro only set their flags to true here; nothing in this class clears them.
	/// </summary>
	public void JumpButton(){
		GameObject.FindGameObjectWithTag("OurPlayer").GetComponent<Motorcycle_Controller>().isJump=true;
		
	}
	public void NosButton(){
		GameObject.FindGameObjectWithTag("OurPlayer").GetComponent<Motorcycle_Controller>().isNos=true;
		
	}
}
