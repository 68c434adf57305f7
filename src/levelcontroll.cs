/*
 * Runs a level: sets the title and gravity mode, restores saved volumes, pays rewards, shows the
 * win or lose panel, and handles pause, menu, restart and next-level buttons. Coins picked up
 * during the level gather in moneyplus and reach the saved "money" only through winner, menutap or
 * restart. The win field is shared with coincontr and losearea: 0 means in play, 1 won, -1 lost.
 * Each of them acts only while it is 0, so whichever of finish or loss fires first decides the
 * outcome.
 */
using UnityEngine;
using UnityEngine.UI;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
public class levelcontroll : MonoBehaviour {
	public int prize;
	public int lev;
	public GameObject pausm;
	public Sprite[] sprites = new Sprite[2];
	public Color[] colors = new Color[4];
	public int win;
	public GameObject restartbutton;
	public GameObject soundmn;
	public GameObject mnmn;
	public GameObject settings;
	public GameObject soundmenu;
	public GameObject menumenu;
	public GameObject losegm;
	public GameObject wingm;
	public int nextlevel;
	public Text moneytextnext;
	public Text money;
	public GameObject slidersound1;
	public GameObject slidersound2;
	public GameObject sound2obj;
	public int moneyplus;
	public GameObject fireworks;
	public bool antigravitu;
	public string appKey = "YOUR_APPODEAL_APP_KEY";
	void Awake ()
	{
		GameObject.Find("Hard edges Text").gameObject.GetComponent<TextMesh>().text="level "+lev.ToString();
		if(antigravitu)
		{
			
			GameObject.Find("stickmanbot").GetComponent<stickmanbotcontroller>().usefalsegravity();
			GameObject.Find("Hard edges Text").transform.GetChild(0).gameObject.SetActive(true);
		}
	}
	void Start () {
		// The first level turns on canvas child 7, and fireworks is canvas child 6, so these
		// indices depend on the canvas layout.
		if(lev==1){GameObject.Find("Canvas").transform.GetChild(7).gameObject.SetActive(true);}
		fireworks = GameObject.Find("Canvas").transform.GetChild(6).gameObject;
		slidersound1.GetComponent<Slider>().value = PlayerPrefs.GetFloat("sound");
		slidersound2.GetComponent<Slider>().value = PlayerPrefs.GetFloat("sound2");
		// Volumes are the stored slider values minus one, so a slider at 1.6 gives volume 0.6.
		GameObject.Find("Main Camera").GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("sound")-1f;
		sound2obj.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("sound2")-1f;
		nextlevel=lev+1;
		money.text = PlayerPrefs.GetInt("money").ToString();
		Appodeal.disableLocationPermissionCheck();
		Appodeal.initialize(appKey, 128);
	}
	public void slids1()
	{
		PlayerPrefs.SetFloat("sound",slidersound1.GetComponent<Slider>().value);
		GameObject.Find("Main Camera").GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("sound")-1f;
		
	}
	public void shopparth()
	{	Time.timeScale= 1;
		Application.LoadLevel(0);
		// This write still happens, since the LoadLevel call does not end the method.
		PlayerPrefs.SetInt("shpr", 1);
		
	}
	public void slids2()
	{
		PlayerPrefs.SetFloat("sound2",slidersound2.GetComponent<Slider>().value);
		sound2obj.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("sound2")-1f;
		
	}
	
	public void losevoid()
	{
		Time.timeScale= 1;
		losegm.SetActive(true);
		AdManager.instance.ShowInterstitial();
	}
	public void winner()
	{
		// The first win of a level pays the full prize. Repeats pay prize/5 in integer division,
		// so 12 gives 2. Coins from moneyplus are added either way, then cleared so that menu or
		// restart does not add them again.
		if(PlayerPrefs.GetInt("lev"+lev.ToString())==0)
		{
		PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money")+moneyplus);
		PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money")+prize);
		moneytextnext.text = "+ "+prize.ToString();
		money.text = PlayerPrefs.GetInt("money").ToString();
		}
		else
		{
		PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money")+moneyplus);
		PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money")+prize/5);
		moneytextnext.text = "+ "+(prize/5).ToString();
		money.text = PlayerPrefs.GetInt("money").ToString();
		}
		moneyplus=0;
		Time.timeScale= 1;
		wingm.SetActive(true);
		// Marking the level done makes later wins pay prize/5 and lets nextlev proceed.
		PlayerPrefs.SetInt("lev"+lev.ToString(), 1);
	}
		
	public void menutap()
	{
			// Banks coins collected so far even without a win; after a win moneyplus is already 0.
			PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money")+moneyplus);
			Debug.Log("qweqw");
			Time.timeScale= 1;
			Application.LoadLevel(0);
	}
	public void restart()
	{
		PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money")+moneyplus);
		Time.timeScale= 1;
		Application.LoadLevel(Application.loadedLevel);
	}
	public void nextlev()
	{
		Time.timeScale= 1;
		// Does nothing until this level has been won at least once. If lev is below the saved
		// "levlast" the next scene loads, otherwise the current one reloads, e.g. lev 5 with
		// levlast 5 replays level 5.
		if(PlayerPrefs.GetInt("lev"+lev.ToString())>=1)
		{
		if(lev<PlayerPrefs.GetInt("levlast"))
				{
				Application.LoadLevel(nextlevel);
				}
			else
				{
					Application.LoadLevel(Application.loadedLevel);
				}
		}
	}
	public void soundtap()
	{
		// Toggles the saved "soundon" flag, swapping pausm's sprite and setting the main camera's
		// volume to 0 or 1; with no saved value it counts as off, so the first tap turns sound on.
		if(PlayerPrefs.GetInt("soundon")==1){
			PlayerPrefs.SetInt("soundon",0);
			
			pausm.transform.GetComponent<Image>().sprite = sprites[0];
			GameObject.Find("Main Camera").GetComponent<AudioSource>().volume = 0;
			}
		else
		{
			PlayerPrefs.SetInt("soundon",1);
			pausm.transform.GetComponent<Image>().sprite = sprites[1];
			GameObject.Find("Main Camera").GetComponent<AudioSource>().volume = 1;
		}
	}
	public void tapmenu()
	{
		// Time scale 0 pauses the level while settings are open; cont restores it.
		Time.timeScale= 0;
		settings.SetActive(true);
	}
	public void cont()
	{
		Time.timeScale= 1;
		settings.SetActive(false);
	}
	public void tapsoundmn()
	{
		soundmenu.SetActive(true);
		menumenu.SetActive(false);
		// colors[0] and colors[1] mark the selected tab and colors[2] and colors[3] the other;
		// tapmnmn applies the same pairs the other way round.
		soundmn.transform.GetChild(0).GetComponent<Image>().color = colors[0];
		soundmn.transform.GetComponent<Image>().color = colors[1];
		mnmn.transform.GetChild(0).GetComponent<Image>().color = colors[2];
		mnmn.transform.GetComponent<Image>().color = colors[3];
		
	}
	public void tapmnmn()
	{
		soundmenu.SetActive(false);
		menumenu.SetActive(true);
		mnmn.transform.GetChild(0).GetComponent<Image>().color = colors[0];
		mnmn.transform.GetComponent<Image>().color = colors[1];
		soundmn.transform.GetChild(0).GetComponent<Image>().color = colors[2];
		soundmn.transform.GetComponent<Image>().color = colors[3];
		
	}
	public void plusmoney()
	{
		GameObject.Find("lookmoneytabs").gameObject.transform.GetChild(2).gameObject.SetActive(true);
		GameObject.Find("lookmoneytabs").gameObject.transform.GetChild(2).gameObject.GetComponent<Text>().text = "+"+moneyplus.ToString();
	}
	void OnTriggerEnter(Collider hit)
	{
		// win is set before winner runs, so a second trigger or a later loss cannot pay or end the
		// level again; then the stickman is stopped.
		if(win==0 && hit.gameObject.tag =="colliderwithstickmanbot")
		{
			fireworks.SetActive(true);
			win=1;
			winner();
			hit.gameObject.transform.parent.GetComponent<stickmanbotcontroller>().Activestickman = false;
			hit.gameObject.transform.parent.GetComponent<stickmanbotcontroller>().obnull();
		}
	}
}
