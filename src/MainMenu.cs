/*
 * Runs the main menu scene. Start restores saved settings and progress from PlayerPrefs. After
 * that, UI buttons call MainMenuButtons with a string key, and LevelSelection with a level number.
 * The Escape key and the "back" button share one panel-back state machine in BackPressOPerations.
 * Panels are switched by toggling GameObjects, and whichever panel is active decides what back
 * does. Bike browsing, buying and selecting keep bikeIndex in step with the Bikes array and the
 * store panel's previews. The chosen bike plus the saved lives give the static Currentlives.
 * Coins, owned bikes, stars, the control choice and music are kept in PlayerPrefs keys.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

public class MainMenu : MonoBehaviour
{
    public GameObject NewGamePanel, LevelSelctionPanel,garagePanel,
                        StoreUpgradePanel,QuitPanel,MCamera,BikePaltform,settingPanel,LoadingPanel;
    public GameObject[] LevelChildSelctionPanel;
    public Text hintsText;
    public GameObject LockedText;
    public static bool isrewardCoins = false;
    public Button musicButton;

    /// <summary>
    /// True means audio is on. It mirrors the "music" key, where 0 means on and 1 means off.
    /// </summary>
    bool isMusic = false;
    public Sprite[] MusicOnOffSprite;
    bool isGarage=false;
    public Sprite[] LevelStarSprite;
    /// <summary>
    /// Static, so it survives scene reloads. It starts true and is cleared the first time
    /// LevelSelection runs with GamePlayDesign.isAdmobinMenu false. That limits the interstitial on
    /// that path to one per app run.
    /// </summary>
    public static bool MenuBool = true;
    static MainMenu instance;

    /// <summary>
    /// These statics hold values between scenes: the selected bike, the lives for the next run and
    /// the lives saved under "lives".
    /// </summary>
    public static int CurrentBike, Currentlives, ReusableLives;

    /// <summary>
    /// Lazy accessor: the first read finds the scene's MainMenu with FindObjectOfType, and later
    /// reads return the cached static.
    /// </summary>
    public static MainMenu Instance
    {
        get
        {
            if (instance == null)
            {
                instance = GameObject.FindObjectOfType<MainMenu>();
            }
            return instance;
        }
    }

    void Start()
    {
        // Returning from gameplay with either of these flags set opens level selection straight
        // away instead of the main panel.
        if (GamePlayDesign.LevelPanel)
        {
            NewGamePanel.SetActive(false);
            LevelSelctionPanel.SetActive(true);
            print("comeing...");
            backText.text = "LEVELS";
        }
        if (GamePlayDesign.isLevelComplete)
        {
            NewGamePanel.SetActive(false);
            LevelSelctionPanel.SetActive(true);
            backText.text = "LEVELS";
        }

        // Saved lives default to 0 when the key is missing.
        ReusableLives = PlayerPrefs.GetInt("lives", 0);
        LivesText.text = ReusableLives + " Lives";
        // Clears the per-level state (star flags, star count, checkpoint) so the next level starts
        // fresh.
        GamePlayDesign.isStar[0] = false;
        GamePlayDesign.isStar[1] = false;
        GamePlayDesign.isStar[2] = false;
        isrewardCoins = false;
        coinsText.text = PlayerPrefs.GetInt("coins").ToString();
        // Written on every Start, so bike 0 always counts as owned.
        PlayerPrefs.SetInt("bike0", 1);
        BodyTrigger.Star = 0;
        isGarage = false;
        GamePlayDesign.isCheckPointCollected = false;

        // Shows only the saved bike. "bikes" defaults to 0, which shows the first entry of Bikes.
        foreach (GameObject Bike in Bikes)
        {
            Bike.SetActive(false);
        }
        Bikes[PlayerPrefs.GetInt("bikes")].SetActive(true);
        bikeIndex = CurrentBike = PlayerPrefs.GetInt("bikes");
        // Child 0 of the store panel holds one preview per bike, in the same order as Bikes.
        StoreUpgradePanel.transform.GetChild(0).GetChild(PlayerPrefs.GetInt("bikes")).gameObject.SetActive(true);

        ////Control Selection
        Handle.interactable = PlayerPrefs.GetString("control") == "true" ? true : false;
        isControl = Handle.interactable;
        Gravity.interactable = PlayerPrefs.GetString("control") == "true" ? false : true;
        // A missing "control" key reads as an empty string, not "true". The default is therefore
        // Handle off, Gravity on, ControlImage[0] shown and isAcceleormeter false.
        if (!Handle.interactable)
        {
            ControlImage[0].SetActive(true);
            ControlImage[1].SetActive(false);
            isAcceleormeter = false;
        }
        else
        {
            ControlImage[0].SetActive(false);
            ControlImage[1].SetActive(true);
            isAcceleormeter = true;
        }
        //Music Selection
        if (PlayerPrefs.GetInt("music") == 0)
        {
            // A "music" value of 0, which is also the default when the key is absent, means on.
            // AudioListener.pause silences all audio output.
            isMusic = true;
            musicButton.image.sprite = MusicOnOffSprite[0];
            AudioListener.pause = false;
        }
        else
        {
            isMusic = false;
            musicButton.image.sprite = MusicOnOffSprite[1];
            AudioListener.pause = true;
        }
        // Unlocks every level up to and including the saved "levels" value. Levels 0–14 sit on
        // page 0 and later ones on page 1 at child i - 15. Example: with levels = 16, all 15
        // buttons on page 0 and children 0–1 on page 1 become interactable.
        for (int i = 0; i <= PlayerPrefs.GetInt("levels"); i++)
        {
            if (i < 15)
            {
                LevelChildSelctionPanel[0].transform.GetChild(i).GetComponent<Button>().interactable = true;
                print("check 1");
                print(i + " : " + PlayerPrefs.GetInt("star" + i));
                // Children 0, 1 and 2 of a level button are its star images, filled by threshold.
                // Example: a saved "star5" of 2 swaps the first two images to LevelStarSprite[1]
                // and leaves the third unchanged.
                if (PlayerPrefs.GetInt("star" + i) >= 1)
                {
                    LevelChildSelctionPanel[0].transform.GetChild(i).GetChild(0)
                    .GetComponent<Image>().sprite = LevelStarSprite[1];
                }
                if (PlayerPrefs.GetInt("star" + i) >= 2)
                {
                    LevelChildSelctionPanel[0].transform.GetChild(i).GetChild(1)
                    .GetComponent<Image>().sprite = LevelStarSprite[1];
                }
                if (PlayerPrefs.GetInt("star" + i) >= 3)
                {
                    LevelChildSelctionPanel[0].transform.GetChild(i).GetChild(2)
                    .GetComponent<Image>().sprite = LevelStarSprite[1];
                }

            }
            else
            {
                LevelChildSelctionPanel[1].transform.GetChild(i - 15).GetComponent<Button>().interactable = true;
                print("check 2");
                print(i + " : " + PlayerPrefs.GetInt("star" + i));
                if (PlayerPrefs.GetInt("star" + i) >= 1)
                {
                    LevelChildSelctionPanel[1].transform.GetChild(i - 15).GetChild(0)
                    .GetComponent<Image>().sprite = LevelStarSprite[1];
                }
                if (PlayerPrefs.GetInt("star" + i) >= 2)
                {
                    LevelChildSelctionPanel[1].transform.GetChild(i - 15).GetChild(1)
                    .GetComponent<Image>().sprite = LevelStarSprite[1];
                }
                if (PlayerPrefs.GetInt("star" + i) >= 3)
                {
                    LevelChildSelctionPanel[1].transform.GetChild(i - 15).GetChild(2)
                    .GetComponent<Image>().sprite = LevelStarSprite[1];
                }

            }

        }
        // Hides the star images on buttons the loop above left non-interactable. This relies on
        // the buttons starting non-interactable in the scene, so the unlock loop must run first.
        for (int i = 0; i < 15; i++)
        {
            if (!LevelChildSelctionPanel[0].transform.GetChild(i).GetComponent<Button>().interactable)
            {

                print("check 3");
                LevelChildSelctionPanel[0].transform.GetChild(i).GetChild(0).gameObject.SetActive(false);
                LevelChildSelctionPanel[0].transform.GetChild(i).GetChild(1).gameObject.SetActive(false);
                LevelChildSelctionPanel[0].transform.GetChild(i).GetChild(2).gameObject.SetActive(false);
            }
        }
        for (int i = 0; i < 15; i++)
        {
            if (!LevelChildSelctionPanel[1].transform.GetChild(i).GetComponent<Button>().interactable)
            {
                LevelChildSelctionPanel[1].transform.GetChild(i).GetChild(0).gameObject.SetActive(false);
                LevelChildSelctionPanel[1].transform.GetChild(i).GetChild(1).gameObject.SetActive(false);
                LevelChildSelctionPanel[1].transform.GetChild(i).GetChild(2).gameObject.SetActive(false);
            }
        }

        // Starts the hint rotation, which runs for as long as this object lives.
        StartCoroutine(hints());
        Debug.Log("BannerShowed");
        // "Removeads" at 0 means ads are still on. The same check gates every ad call in this
        // class.
        if (PlayerPrefs.GetInt("Removeads") == 0)
        {
            AdsManager.Instance.showBanner();
        }
    }

    void Update()
    {
        // Unity reports the Android back button as Escape, so the hardware key and the on-screen
        // "back" button behave the same.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            BackPressOPerations();
        }
    }

    /// <summary>
    /// Only requests the purchase. The "Removeads" key is read here but never written.
    /// </summary>
    public void Removeads()
    {
        InappPurchases.instance.Purchase(InappPurchases.removeAdId);
    }

    /// <summary>
    /// Cycles a persisted counter through four ad calls, one per quit prompt. Values 1, 2 and 3
    /// each make a different AdsManager call, and 4 resets the counter to 0 and shows an
    /// interstitial again. For example, the fifth quit in a row shows the same ad as the first. A
    /// banner is requested every time.
    /// </summary>
    void showQuitAds()
    {
        if (PlayerPrefs.GetInt("Removeads") == 0)
        {
            PlayerPrefs.SetInt("QuitAdsShow", (PlayerPrefs.GetInt("QuitAdsShow") + 1));
            AdsManager.Instance.showBanner();

            if (PlayerPrefs.GetInt("QuitAdsShow") == 1)
            {
                print("show admob ads");
                AdsManager.Instance.ShowInterstitail();
            }
            else if (PlayerPrefs.GetInt("QuitAdsShow") == 2)
            {
                print("show heyzap ads");
                AdsManager.Instance.showHeyzapUnity();
            }
            else if (PlayerPrefs.GetInt("QuitAdsShow") == 3)
            {
                print("show unity ads");
                AdsManager.Instance.showUnityHeyzap();

            }

            else if (PlayerPrefs.GetInt("QuitAdsShow") == 4)
            {
                print("show startapp ads");
                PlayerPrefs.SetInt("QuitAdsShow", 0);
                AdsManager.Instance.showBanner();
                AdsManager.Instance.ShowInterstitail();
            }
        }


    }
    /// <summary>
    /// Static level number chosen in LevelSelection; it persists after the scene switch.
    /// </summary>
    public static int CurrentLevel = 1;
    /// <summary>
    /// Mirrors Handle.interactable and the saved "control" string.
    /// </summary>
    bool isControl = false;

    public Button Handle, Gravity;
    public GameObject[] ControlImage;
    public GameObject ControlObj;
    public Text backText;
    public Text coinsText;
    public Text LivesText;
    public string[] temp;

    //// Menu Functions
  
    public void shareBtnClicked()
    {
        SocialNetworks.ShareURL("Hot Wheel Crazy Car Stunts",
        "https://play.google.com/store/apps/details?id=com.example.bikestunts");
    }

    public void moreBtnClicked()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=EXAMPLE_DEVELOPER_ID");
    }

    /// <summary>
    /// Dispatcher for every menu button, keyed by the string set on the button. A name with no
    /// matching branch only clears isGarage, which every call resets first.
    /// </summary>
    public void MainMenuButtons(string ButtonName)
    {
        isGarage = false;
        if (ButtonName == "career")
        {
            NewGamePanel.SetActive(false);
            LevelSelctionPanel.SetActive(true);
            backText.text = "LEVELS";
        }
        else if (ButtonName == "garage")
        {
            isGarage = true;
            NewGamePanel.SetActive(false);
            garagePanel.SetActive(true);
            backText.text = "GARAGE";
        }
        else if (ButtonName == "setting")
        {
            NewGamePanel.SetActive(false);
            settingPanel.SetActive(true);
            backText.text = "Setting";
        }
        else if (ButtonName == "music")
        {
            isMusic = !isMusic;
            if (isMusic)
            {
                PlayerPrefs.SetInt("music", 0);
                musicButton.image.sprite = MusicOnOffSprite[0];
                AudioListener.pause = false;

            }
            else
            {
                PlayerPrefs.SetInt("music", 1);
                musicButton.image.sprite = MusicOnOffSprite[1];
                AudioListener.pause = true;
            }
        }
        else if (ButtonName == "Lback")
        {
            
            // Flips between the two level pages. If neither page is active, nothing changes.
            if (LevelChildSelctionPanel[0].activeSelf)
            {
                LevelChildSelctionPanel[0].SetActive(false);
                LevelChildSelctionPanel[1].SetActive(true);

            }
            else if (LevelChildSelctionPanel[1].activeSelf)
            {
                LevelChildSelctionPanel[0].SetActive(true);
                LevelChildSelctionPanel[1].SetActive(false);
            }
        }
        else if (ButtonName == "back")
        {
            BackPressOPerations();
        }
        else if (ButtonName == "control")
        {
            // Toggles the control mode and saves it as the string "true" or "false", which Start
            // reads back.
            isControl = !isControl;
            Handle.interactable = isControl;
            Gravity.interactable = !isControl;
            PlayerPrefs.SetString("control", isControl ? "true" : "false");
            if (!Handle.interactable)
            {
                ControlImage[0].SetActive(true);
                ControlImage[1].SetActive(false);
                isAcceleormeter = false;
            }
            else
            {
                ControlImage[0].SetActive(false);
                ControlImage[1].SetActive(true);
                isAcceleormeter = true;
            }
        }
        else if (ButtonName == "adclose")
        {

        }
        else if (ButtonName == "nextB")
        {
            foreach (GameObject Bike in Bikes)
            {
                Bike.SetActive(false);
            }
            // Hides every bike and every store preview first, so exactly one of each is visible
            // afterwards.
            foreach (Transform child in StoreUpgradePanel.transform.GetChild(0))
            {
                child.gameObject.SetActive(false);
            }
            isGarage = true;
            bikeIndex++;
            // Wraps past the end. Example: with 3 bikes, going next from index 2 gives index 0.
            if (bikeIndex > Bikes.Length - 1)
            {
                bikeIndex = 0;
            }
            Bikes[bikeIndex].SetActive(true);
            StoreUpgradePanel.transform.GetChild(0).GetChild(bikeIndex).gameObject.SetActive(true);
            // An unowned bike disables the button at child 3 and shows the buy button at child 4,
            // priced at bikeIndex * 500. Example: bike 2 costs 1000 coins. An owned bike reverses
            // this.
            if (PlayerPrefs.GetInt("bike" + bikeIndex) != 1)
            {
                StoreUpgradePanel.transform.GetChild(3).GetComponent<Button>().interactable = false;
                StoreUpgradePanel.transform.GetChild(4).GetComponent<Button>().gameObject.SetActive(true);
                StoreUpgradePanel.transform.GetChild(4).GetChild(0).GetComponent<Text>().text
                    = (bikeIndex * 500) + string.Empty;
            }
            else
            {
                StoreUpgradePanel.transform.GetChild(3).GetComponent<Button>().interactable = true;
                StoreUpgradePanel.transform.GetChild(4).GetComponent<Button>().gameObject.SetActive(false);
            }
        }
        else if (ButtonName == "prevB")
        {
            foreach (GameObject Bike in Bikes)
            {
                Bike.SetActive(false);
            }
            foreach (Transform child in StoreUpgradePanel.transform.GetChild(0))
            {
                child.gameObject.SetActive(false);
            }
            isGarage = true;
            bikeIndex--;
            // Wraps below zero. Example: going back from index 0 with 3 bikes gives index 2.
            if (bikeIndex < 0)
            {
                bikeIndex = Bikes.Length - 1;
            }
            Bikes[bikeIndex].SetActive(true);
            StoreUpgradePanel.transform.GetChild(0).GetChild(bikeIndex).gameObject.SetActive(true);
            if (PlayerPrefs.GetInt("bike" + bikeIndex) != 1)
            {
                StoreUpgradePanel.transform.GetChild(3).GetComponent<Button>().interactable = false;
                StoreUpgradePanel.transform.GetChild(4).GetComponent<Button>().gameObject.SetActive(true);
                StoreUpgradePanel.transform.GetChild(4).GetChild(0).GetComponent<Text>().text
                    = (bikeIndex * 500) + string.Empty;
            }
            else
            {
                StoreUpgradePanel.transform.GetChild(3).GetComponent<Button>().interactable = true;
                StoreUpgradePanel.transform.GetChild(4).GetComponent<Button>().gameObject.SetActive(false);
            }
        }
        else if (ButtonName == "select")
        {
            StoreUpgradePanel.SetActive(false);
            NewGamePanel.SetActive(true);
            // Saves the previewed bike as current and sets the lives: 2 for bike 0, 4 for bike 1,
            // 8 for any other, plus ReusableLives. Example: bike 1 with 3 saved lives gives 7.
            PlayerPrefs.SetInt("bikes", bikeIndex);
            CurrentBike = bikeIndex;
            Currentlives = (bikeIndex == 0 ? 2 : bikeIndex == 1 ? 4 : 8);
            Currentlives += ReusableLives;
        }
        else if (ButtonName == "sound")
        {


            BackPressOPerations();
        }
        else if (ButtonName == "purchase")
        {
            isGarage = true;
            print(bikeIndex + ":" + bikeIndex * 500);
            // Buys the bike if the balance covers bikeIndex * 500. The bike is marked owned and
            // the price deducted in PlayerPrefs, and the buy button is hidden.
            if (PlayerPrefs.GetInt("coins") >= bikeIndex * 500)
            {
                StoreUpgradePanel.transform.GetChild(4).gameObject.SetActive(false);
                StoreUpgradePanel.transform.GetChild(3).GetComponent<Button>().interactable = true;
                PlayerPrefs.SetInt("bike" + bikeIndex, 1);
                PlayerPrefs.SetInt("coins", (PlayerPrefs.GetInt("coins") - (bikeIndex * 500)));
                coinsText.text = PlayerPrefs.GetInt("coins").ToString();
            }
            else
            {
                // If coins are short, it shows LockedText and store child 5 for one second each.
                // Both are looked up by string name ("show" and "HideCoins"), so renaming either
                // method breaks this without a compile error.
                StartCoroutine("show");
                StoreUpgradePanel.transform.GetChild(5).gameObject.SetActive(true);
                Invoke("HideCoins", 1);
            }

        }
        else if (ButtonName == "quit")
        {
            NewGamePanel.SetActive(false);
            QuitPanel.SetActive(true);
        }
        else if (ButtonName == "quitYes")
        {
            Application.Quit();
        }
        else if (ButtonName == "close")
        {
            // Hides the main panel's child 10, which rewardFail shows.
            NewGamePanel.transform.GetChild(10).gameObject.SetActive(false);
        }
        else if (ButtonName == "reward")
        {
            // Grants 100 coins and saves at once, before starting the ad call.
            PlayerPrefs.SetInt("coins", (PlayerPrefs.GetInt("coins") + 100));
            coinsText.text = PlayerPrefs.GetInt("coins").ToString();
            PlayerPrefs.Save();
            AdsManager.Instance.showUnityApplovinHeyzap();

        }
        else if (ButtonName == "rateUs")
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bikestunts");
        }
        

    }
    /// <summary>
    /// Passes the extra-life request straight to the rewarded video handler.
    /// </summary>
    public void ExtraLife()
    {
        rewardedvideo.instance.rewardedVideoFtn();
    }
    /// <summary>
    /// Shows LockedText for one second; started by name from the "purchase" branch.
    /// </summary>
    IEnumerator show()
    {
        LockedText.SetActive(true);
        yield return new WaitForSeconds(1f);
        LockedText.SetActive(false);
    }
    /// <summary>
    /// Adds 100 coins and refreshes the label without calling PlayerPrefs.Save.
    /// </summary>
    public void rewardCoins()
    {
        PlayerPrefs.SetInt("coins", (PlayerPrefs.GetInt("coins") + 100));
        coinsText.text = PlayerPrefs.GetInt("coins").ToString();
    }
    public void rewardFail()
    {
        NewGamePanel.transform.GetChild(10).gameObject.SetActive(true);
    }
    /// <summary>
    /// Reloads the saved lives into the label and into ReusableLives, which the lives calculation
    /// adds to the bike's base value.
    /// </summary>
    public void SetLives()
    {
        LivesText.text = PlayerPrefs.GetInt("lives") + " Lives";

        ReusableLives = PlayerPrefs.GetInt("lives",0);

    }
    void HideCoins()
    {
        StoreUpgradePanel.transform.GetChild(5).gameObject.SetActive(false);
    }
    /// <summary>
    /// Both branches store the level, load the next scene in build order asynchronously, show
    /// LoadingPanel and compute Currentlives the same way as "select". They differ only in the
    /// interstitial: once per run through MenuBool when isAdmobinMenu is false, on every level
    /// start otherwise.
    /// </summary>
    public void LevelSelection(int levelNum)
    {
        if (!GamePlayDesign.isAdmobinMenu)
        {
            CurrentLevel = levelNum;
            Application.LoadLevelAsync(Application.loadedLevel + 1);
            LoadingPanel.SetActive(true);
            Currentlives = (bikeIndex == 0 ? 2 : bikeIndex == 1 ? 4 : 8);
            Currentlives += ReusableLives;
            if (MenuBool)
            {
                MenuBool = false;
                if (PlayerPrefs.GetInt("Removeads") == 0)
                {
                    AdsManager.Instance.ShowInterstitail();
                }
            }
        }
        else
        {
            CurrentLevel = levelNum;
            Application.LoadLevelAsync(Application.loadedLevel + 1);
            LoadingPanel.SetActive(true);
            Currentlives = (bikeIndex == 0 ? 2 : bikeIndex == 1 ? 4 : 8);
            Currentlives += ReusableLives;
            if (PlayerPrefs.GetInt("Removeads") == 0)
            {
                AdsManager.Instance.ShowInterstitail();
            }
        }

    }


    /// <summary>
    /// Walks the panels in a fixed order, and only the first active one is handled. Example: with
    /// the garage open, back closes it, shows the main panel and clears the header text.
    /// </summary>
    void BackPressOPerations()
    {
        if (NewGamePanel.activeSelf)
        {
            NewGamePanel.SetActive(false);
            QuitPanel.SetActive(true);
            // Shows the quit prompt now and starts the ad cycle 0.2 s later, looked up by name.
            Invoke("showQuitAds", 0.2f);
        }
        else if (garagePanel.activeSelf)
        {
            garagePanel.SetActive(false);
            NewGamePanel.SetActive(true);
            backText.text = string.Empty;
        }
        else if (LevelSelctionPanel.activeSelf)
        {
            LevelSelctionPanel.SetActive(false);
            NewGamePanel.SetActive(true);
            backText.text = string.Empty;
        }
        else if (StoreUpgradePanel.activeSelf)
        {
            // Back from the store returns to level selection, not the main panel.
            StoreUpgradePanel.SetActive(false);
            LevelSelctionPanel.SetActive(true);
            backText.text = "LEVELS";
        }
        else if (QuitPanel.activeSelf)
        {
            QuitPanel.SetActive(false);
            NewGamePanel.SetActive(true);
        }
        else if (settingPanel.activeSelf)
        {
            settingPanel.SetActive(false);
            NewGamePanel.SetActive(true);
            backText.text = string.Empty;
        }



    }

    /// <summary>
    /// Swaps in a random hint every three seconds.
    /// </summary>
    IEnumerator hints()
    {
        while (true)
        {
            // Both picks can choose any hint. temp must not be empty.
            int i = UnityEngine.Random.Range(0, temp.Length);
            hintsText.text = temp[i];
            yield return new WaitForSeconds(3);
            i = UnityEngine.Random.Range(0, temp.Length);
            hintsText.text = temp[i];
            yield return new WaitForSeconds(3);
        }
    }
    /// <summary>
    /// Static control flag: true when Handle is interactable, set alongside the saved control
    /// choice.
    /// </summary>
    public static bool isAcceleormeter = false;

    /// <summary>
    /// The bike being previewed. It can differ from the saved "bikes" value until "select" stores
    /// it.
    /// </summary>
    int bikeIndex = 0;
    /// <summary>
    /// Index i lines up with the "bike" + i ownership key and with store preview child i.
    /// </summary>
    public GameObject[] Bikes;
    public static MainMenu instance1;
    public static GamePlayDesign instance2;
}
