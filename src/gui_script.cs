/*
 * Drives a level's on-screen HUD and its end-of-level dialogs through Unity's immediate-mode GUI.
 * Each OnGUI pass first calls showgui, which advances the level clock while play runs. Once one of
 * timeOver, levelcomplet, kill or ispaused is set, showgui disables tagged objects, stops audio,
 * calls AdsManager and draws the matching dialog. showhud then draws the pause button, health bar,
 * timer and target counter, setting timeOver and levelcomplet from the clock and score, while
 * healthbar sets kill. Static fields can be read and written by other scripts and are reset in
 * Start, since statics keep their values across scene loads.
 */
using UnityEngine;
using System.Security.Cryptography;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine.Advertisements;


public class gui_script : MonoBehaviour {

	
	public GUIStyle labels;

    /// <summary>
    /// Holds level time plus one second rather than a start time: Awake seeds it from Time.time,
    /// and showgui overwrites it on each pass while play runs.
    /// </summary>
    double startTime;
    int timeLeft;
    double timer;
    
    /// <summary>
    /// Screen size in pixels, refreshed every Update and used to place the slider and the text
    /// boxes.
    /// </summary>
    int w;
	int h;
	/// <summary>
	/// Whole seconds since level load at the moment the pause button was pressed; Resume uses it to
	/// extend timeDuration.
	/// </summary>
	int pauseTime;

	public GUISkin SliderSkin;
	
	public Texture2D h01;
	public Texture2D h02;
	public Texture2D h03;
	public Texture2D h04;
	public Texture2D h05;
	public Texture2D h06;
	public Texture2D h07;
	public Texture2D h08;
	public Texture2D h09;
	public Texture2D h10;
	public Texture2D h11;
	public Texture2D h12;
	public Texture2D fir;
    public Texture2D zoom ;

	/// <summary>
	/// Starts at 120 to match the top band of healthbar; static, so Start must reset it on every
	/// level load.
	/// </summary>
	public static int HEALTH = 120;
	
	
	Texture2D LevelFailedTexture;
	Texture shade;
	Texture2D LevelCompleteTexture;
	Texture2D LevelPausedTexture;

	
	/// <summary>
	/// Selects which screen ShowDialog draws.
	/// </summary>
	private enum Dialogs
	{
		Success,
		Crashed,
		TimeOver,
		Paused,
		warning
	}
	public GUIStyle RestartButtonStyle;
	public GUIStyle LevelsButtonStyle;
	public GUIStyle NextButtonStyle;
	public GUIStyle ResumeButtonStyle;
	public GUIStyle PausedButtonStyle;



	Rect GroupRect;
	/// <summary>
	/// The pause button sits at 735 of the 800-wide reference layout.
	/// </summary>
	Rect pauseRect;
	
	/// <summary>
	/// Compared with targetscore in showhud, where reaching it sets levelcomplet; reset to 0 in
	/// Start.
	/// </summary>
	public static int currentscore;
	
	public int targetscore = 5;
	
	/// <summary>
	/// Set by healthbar when HEALTH reaches zero or below; it selects the Crashed branch in
	/// showgui.
	/// </summary>
	public static bool kill;
	public bool timeOver;
	/// <summary>
	/// Set when any end state or pause begins and cleared on Resume or restart; this script only
	/// writes it, never reads it.
	/// </summary>
	public static bool stopescene; 
	
	public bool show = true;
	
	bool ispaused;
	
	/// <summary>
	/// Level length in seconds; Resume adds the paused span so the countdown carries on from where
	/// it stopped.
	/// </summary>
	public double timeDuration=160;
	
	public static bool levelcomplet;
	
	GameObject[] elephant;
	GameObject[] sniper;
	GameObject[] joystack;
	GameObject[] Stags;
	GameObject[] loins;
	GameObject[] wolf;

	/// <summary>
	/// Zoom slider position, running from 1 at the top to 0 at the bottom.
	/// </summary>
	private float vSliderValue;
	
	public static bool ShowZoomSlider;

    bool isDeathAds = true;
    bool ishyzpAds = true;
    bool isleadAds = true;

    void Awake()
    {
       // Seeds startTime before the first showgui pass replaces it.
       startTime=Time.time;
    }


	// Use this for initialization
	void Start () {
		
		AdsManager.HideBanner ();
		// Resets every flag and counter, because the static ones could otherwise carry a previous
		// level's end state into this one.
		Time.timeScale=1;
		timeOver=false;
		levelcomplet=false;
		stopescene=false;
		kill=false;
		show=true;
		ispaused=false;
		currentscore=0;
		HEALTH = 120;

		labels.normal.textColor = Color.black;
		// Font size scales with screen width against the 800 reference; showhud overrides it
		// before drawing the timer.
		labels.fontSize=GetWidth(36);
		// Loading with "as" yields null if the asset is missing or has a different type.
		labels.font=Resources.Load("28 Days Later_0") as Font;
		labels.fontStyle=FontStyle.Bold;
        // Covers the whole screen, since GetWidth(800) and GetHeight(480) come out as Screen.width
        // and Screen.height.
        GroupRect= new Rect(0,0, GetWidth(800),  GetHeight(480));
		// GetWidth is used for both sides so the button stays square; on a 1600-wide screen it is
		// 120x120 at x 1470.
		pauseRect=new Rect(GetWidth(735), GetHeight(10),GetWidth(60),GetWidth(60));
		shade= Resources.Load("Shade") as Texture2D;
		LevelFailedTexture = Resources.Load("HUD/GameOver_Dialog") as Texture2D;
		LevelCompleteTexture = Resources.Load("HUD/LevelComplete_Dialog") as Texture2D;
		LevelPausedTexture = Resources.Load("HUD/Pause_Dialog") as Texture2D;

		// Each button uses one texture for normal, hover and active, so a press shows no change.
		RestartButtonStyle.normal.background = Resources.Load("HUD/Retry_n") as Texture2D;
		RestartButtonStyle.hover.background = Resources.Load("HUD/Retry_n") as Texture2D;
		RestartButtonStyle.active.background = Resources.Load("HUD/Retry_n") as Texture2D;

		LevelsButtonStyle.normal.background = Resources.Load("HUD/Menu_n") as Texture2D;
		LevelsButtonStyle.hover.background = Resources.Load("HUD/Menu_n") as Texture2D;
		LevelsButtonStyle.active.background = Resources.Load("HUD/Menu_n") as Texture2D;
		
		NextButtonStyle.normal.background = Resources.Load("HUD/next_n") as Texture2D;
		NextButtonStyle.hover.background = Resources.Load("HUD/next_n") as Texture2D;
		NextButtonStyle.active.background = Resources.Load("HUD/next_n") as Texture2D;
		
		ResumeButtonStyle.normal.background = Resources.Load("HUD/Resume_n") as Texture2D;
		ResumeButtonStyle.hover.background = Resources.Load("HUD/Resume_n") as Texture2D;
		ResumeButtonStyle.active.background = Resources.Load("HUD/Resume_n") as Texture2D;
		
		PausedButtonStyle.normal.background = Resources.Load("HUD/pause") as Texture2D;
		PausedButtonStyle.hover.background = Resources.Load("HUD/pause") as Texture2D;
		PausedButtonStyle.active.background = Resources.Load("HUD/pause") as Texture2D;
			
	}
	
	// Update is called once per frame
	void Update () {
	 w=  Screen.width;
	 h=  Screen.height;
        timer=startTime;
       if (Input.GetKeyDown(KeyCode.Escape))
       {
           
       }
        

      
	}
    void OnApplicationPause(bool pauseStatus)
    {
    }

	//OnGUI 
	void OnGUI () {
	  	// Runs first so startTime, and with it timeLeft below, reflects this pass; it also draws
	  	// any end dialog.
	  	showgui();
		// Counts down because startTime tracks level time. For example, 9 s in with a duration of
		// 160 gives startTime 10 and timeLeft 150. The value freezes once startTime stops advancing.
		timeLeft= (int)( timeDuration- startTime);
		// When an end state or pause sets show to false, the HUD stops drawing, and so do its
		// timeOver and levelcomplet checks.
		if(show)
		showhud();
	
		
		
		}
	
	private void showhud()
	{

	    // Setting ispaused stops showgui from advancing startTime, which freezes the countdown,
	    // and pauseTime records the whole second of the press.
	    if(GUI.Button(pauseRect,string.Empty,PausedButtonStyle))
	       {
                     ispaused = true;
                     timer = startTime;
                     pauseTime = (int)Time.timeSinceLevelLoad;
                     stopescene = true;
	       }
					if(ShowZoomSlider)
		{
			GUI.skin = SliderSkin;
			// The slider is placed at 90% across and 30% down, sized as a tenth of the width and a
			// fifth of the height.
			vSliderValue = GUI.VerticalSlider(new Rect(w*0.9f,h*0.3f,w*0.1f,h*0.2f),vSliderValue,1.0f,0.0f);
		}
		

		healthbar();

        // The fir and zoom textures take their height from Screen.width, so they stay square on
        // any aspect ratio.
        GUI.DrawTexture(new Rect(Screen.width * 0.8f, Screen.height * 0.7f, Screen.width * 0.15f, Screen.width * 0.15f), fir);
        GUI.DrawTexture(new Rect(Screen.width * 0.785f, Screen.height * 0.47f, Screen.width * 0.13f, Screen.width * 0.13f), zoom);
        // While startTime is below timeDuration the countdown shows; otherwise timeOver is set,
        // and showgui opens the TimeOver dialog on the next OnGUI pass.
        if(startTime <timeDuration)
        {	labels.fontSize=TimerFormat.getFontSize(22);
			// The box position scales with the screen, but its 200x40 size is in fixed pixels.
			GUI.Box(new Rect(0.74f*w,0.04f*h, 200,40),"Time : "+TimerFormat.FormatTime(timeLeft),labels);
		}
		else
			{
				timeOver = true;}
		// With the default targetscore of 5, the fifth point sets levelcomplet.
		if(currentscore < targetscore)
		GUI.Box(new Rect(0.02f*w,0.11f*h, 200,40),"Target : "+ currentscore +"/"+ targetscore ,labels);
			else
				{
					levelcomplet = true;
				}
		
		
	}
	
	
	private void showgui()
	{
		// The one-second offset means timeOver fires one second early: with timeDuration 160,
		// startTime reaches 160 at 159 seconds since load.
		if(!timeOver&&!levelcomplet&&!ispaused&&!kill)
			startTime=Time.timeSinceLevelLoad + 1f;
		
		// Each branch needs its own flag set and the other three clear. The branch repeats on
		// every OnGUI pass while its state lasts, redoing the tag searches, audio stop and
		// AdsManager calls along with the dialog redraw.
		if(timeOver&&!levelcomplet&&!ispaused&&!kill)
		{
			// FindGameObjectsWithTag returns only active objects, so later passes find nothing
			// left to disable.
			elephant = GameObject.FindGameObjectsWithTag("dianasor");
			foreach(GameObject elephants in elephant) {
				elephants.SetActive(false);
            }
			
			
			joystack = GameObject.FindGameObjectsWithTag("joyestack");
			foreach(GameObject joysticks in joystack){
				joysticks.SetActive(false);
			}
			
				
			sniper = GameObject.FindGameObjectsWithTag("gun");
			foreach(GameObject snipers in sniper){
				
				snipers.SetActive(false);
			}
			
			show=false;
			stopescene=true;
			
			audio.Stop();
			AdsManager.ShowBanner ();
			
            AdsManager.ShowAdmobInterstitial();
			
			ShowDialog(Dialogs.TimeOver);
			}
			
		if(!timeOver&&levelcomplet&&!ispaused&&!kill)
		{	
			print("level complet");
			// Stores the next level's index under a key built from that index; in level 3 this
			// writes LockedLevel4 = 4.
			PlayerPrefs.SetInt("LockedLevel"+(Application.loadedLevel+1),Application.loadedLevel+1);
			
			// Unlike TimeOver and Crashed, this branch leaves objects tagged dianasor active.
			joystack = GameObject.FindGameObjectsWithTag("joyestack");
			foreach(GameObject joysticks in joystack){
				joysticks.SetActive(false);
			}
					
			sniper = GameObject.FindGameObjectsWithTag("gun");
			foreach(GameObject snipers in sniper){
				
				snipers.SetActive(false);
			}
			
			
			show=false;
			AdsManager.ShowBanner ();
           
			AdsManager.ShowAdmobInterstitial();

		
			ShowDialog(Dialogs.Success);
			
			audio.Stop();
			stopescene=true;
			}
		
		// Same teardown as TimeOver, followed by the Crashed dialog.
		if(kill&&!timeOver&&!levelcomplet&&!ispaused)
		{
			
			elephant = GameObject.FindGameObjectsWithTag("dianasor");
			foreach(GameObject elephants in elephant) {
				elephants.SetActive(false);
            }
				
			
				sniper = GameObject.FindGameObjectsWithTag("gun");
			foreach(GameObject snipers in sniper){
				
				snipers.SetActive(false);
			}
			
			
			joystack = GameObject.FindGameObjectsWithTag("joyestack");
			foreach(GameObject joysticks in joystack){
				joysticks.SetActive(false);
			}
			
		audio.Stop();
		show=false;
			AdsManager.ShowBanner ();
       
			AdsManager.ShowAdmobInterstitial();

			ShowDialog(Dialogs.Crashed);
			
			
			
			stopescene=true;
            
			}
		
		// Pausing disables no objects, and Resume restarts the audio. This branch calls
		// ShowHeyzapInterstitial, while the others call ShowAdmobInterstitial.
		if(!kill&&!timeOver&&!levelcomplet&&ispaused)
		{
			show = false;
			
			audio.Stop();
			AdsManager.ShowBanner ();

            AdsManager.ShowHeyzapInterstitial();

			ShowDialog(Dialogs.Paused);
			}
			
		
	}
	
	private void healthbar()
	{
		// Eleven textures in steps of 10 from 120, h11 down to 1; for example, HEALTH 95 draws h03.
		// Only zero or below sets kill, which leads to the Crashed dialog.
		if(HEALTH > 110)
	GUI.DrawTexture(new Rect(GetWidth(10),GetHeight(5),GetWidth(180),GetHeight(40)),h01);
		else if(HEALTH > 100)
		GUI.DrawTexture(new Rect(GetWidth(10),GetHeight(5),GetWidth(180),GetHeight(40)),h02);
			else if(HEALTH > 90)
		GUI.DrawTexture(new Rect(GetWidth(10),GetHeight(5),GetWidth(180),GetHeight(40)),h03);
			else if(HEALTH > 80)
		GUI.DrawTexture(new Rect(GetWidth(10),GetHeight(5),GetWidth(180),GetHeight(40)),h04);
			else if(HEALTH > 70)
		GUI.DrawTexture(new Rect(GetWidth(10),GetHeight(5),GetWidth(180),GetHeight(40)),h05);
			else if(HEALTH > 60)
		GUI.DrawTexture(new Rect(GetWidth(10),GetHeight(5),GetWidth(180),GetHeight(40)),h06);
			else if(HEALTH > 50)
		GUI.DrawTexture(new Rect(GetWidth(10),GetHeight(5),GetWidth(180),GetHeight(40)),h07);
			else if(HEALTH > 40)
		GUI.DrawTexture(new Rect(GetWidth(10),GetHeight(5),GetWidth(180),GetHeight(40)),h08);
			else if(HEALTH > 30)
		GUI.DrawTexture(new Rect(GetWidth(10),GetHeight(5),GetWidth(180),GetHeight(40)),h09);
			else if(HEALTH > 20)
		GUI.DrawTexture(new Rect(GetWidth(10),GetHeight(5),GetWidth(180),GetHeight(40)),h10);
			else if(HEALTH > 0)
		GUI.DrawTexture(new Rect(GetWidth(10),GetHeight(5),GetWidth(180),GetHeight(40)),h11);
			else if(HEALTH <= 0)
			{
			
		// kill is set while drawing, so the Crashed dialog first appears on the next OnGUI pass.
		GUI.DrawTexture(new Rect(GetWidth(10),GetHeight(5),GetWidth(180),GetHeight(40)),h12);
		 kill=true;
			}
		
	}
	
	//------------Dialog----------------//
	
	private void ShowDialog(Dialogs dialog)
	{
		if(dialog == Dialogs.Success)
		{
			
			// Button positions come from the 800x480 reference through GetWidth and GetHeight.
			// GroupRect starts at 0,0, so positions inside it match screen positions, and a
			// button's action runs on the pass its click registers.
			GUI.BeginGroup(GroupRect);
						GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), LevelCompleteTexture);
						if (GUI.Button(new Rect(GetWidth(330),GetHeight(250),GetWidth(200),GetHeight(50)),string.Empty,LevelsButtonStyle)) {
							Application.LoadLevel("manue");
						}
						if (GUI.Button(new Rect(GetWidth(330),GetHeight(350),GetWidth(200),GetHeight(50)),string.Empty,RestartButtonStyle)) {
							// HideBanner pairs with the ShowBanner call made by the end branch.
							// The flag resets are also repeated by Start on the reloaded scene.
							AdsManager.HideBanner ();
							show=true;
							levelcomplet=false;
							stopescene=false;
							Time.timeScale=1;
							Application.LoadLevel(Application.loadedLevelName);
						}
						if (GUI.Button(new Rect(GetWidth(330),GetHeight(150),GetWidth(200),GetHeight(50)),string.Empty,NextButtonStyle)) {
							AdsManager.HideBanner ();

							// Next goes by build index, while Restart reloads the current scene by
							// name.
							Application.LoadLevel(Application.loadedLevel + 1);
						}
			GUI.EndGroup();
		}
		
		if(dialog == Dialogs.Crashed) {
			
			GUI.BeginGroup(GroupRect);
			GUI.DrawTexture(new Rect (0,0,Screen.width,Screen.height), LevelFailedTexture);
			if(GUI.Button(new Rect(GetWidth(330),GetHeight(175),GetWidth(200),GetHeight(50)),string.Empty,RestartButtonStyle)) {
                // kill must not stay true across the reload, or the reloaded scene would open the
                // Crashed branch again before its Start runs.
                AdsManager.HideBanner();
	
				show = true;
				kill = false;
				stopescene=false;
				Application.LoadLevel(Application.loadedLevelName);
			}
			if(GUI.Button(new Rect(GetWidth(330),GetHeight(300),GetWidth(200),GetHeight(50)),string.Empty,LevelsButtonStyle)) {

				Application.LoadLevel("manue");
			}
			GUI.EndGroup();
			
			
		} 
		else if(dialog == Dialogs.TimeOver) {
			
			GUI.BeginGroup(GroupRect);
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),LevelFailedTexture);
			if(GUI.Button(new Rect(GetWidth(330),GetHeight(175),GetWidth(200),GetHeight(50)),string.Empty,RestartButtonStyle)) {
				AdsManager.HideBanner();
                
				show = true;
				timeOver = false;
				stopescene=false;
				Application.LoadLevel(Application.loadedLevelName);
			}
			if(GUI.Button(new Rect(GetWidth(330),GetHeight(300),GetWidth(200),GetHeight(50)),string.Empty,LevelsButtonStyle)) {
				
				Application.LoadLevel("manue");
			}
			GUI.EndGroup();
		
			
			} 
		else if(dialog == Dialogs.Paused) {
			GUI.BeginGroup(GroupRect);
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),LevelPausedTexture);
			if(GUI.Button(new Rect(GetWidth(330),GetHeight(150),GetWidth(200),GetHeight(50)),string.Empty,ResumeButtonStyle)) {
				AdsManager.HideBanner();
				stopescene=false;
				ispaused = false;
				show=true;
				Time.timeScale=1;
				audio.Play();
				// Worked example: paused with pauseTime 40, startTime 41 and timeDuration 160,
				// timeLeft is 119. Resuming at 55.7 adds 15, making 175, and startTime becomes
				// 56.7, so timeLeft is 118.
				timeDuration+=(int)(Time.timeSinceLevelLoad-pauseTime);
				
				
			}
			if(GUI.Button(new Rect(GetWidth(330),GetHeight(250),GetWidth(200),GetHeight(50)),string.Empty,RestartButtonStyle)) {
				AdsManager.HideBanner();
				Application.LoadLevel(Application.loadedLevelName);
			}
			if(GUI.Button(new Rect(GetWidth(330),GetHeight(350),GetWidth(200),GetHeight(50)),string.Empty,LevelsButtonStyle)) {
				Application.LoadLevel("manue");
			}
			GUI.EndGroup();
		}
		
	}
	
	
    /// <summary>
    /// Maps a y value from the 480-pixel reference height to screen pixels; on a 1080-tall screen
    /// GetHeight(240) is 50% and returns 540, with the result truncated to int.
    /// </summary>
    int GetHeight(float value)
    {
        float percent = (value * 100.0f) / 480.0f;

        return (int)(Screen.height * percent / 100.0f);
    }
    /// <summary>
    /// Works the same way for the 800-pixel reference width: on a 1920-wide screen GetWidth(36) is
    /// 4.5%, giving 86.4, which truncates to 86.
    /// </summary>
    int GetWidth(float value)
    {
        float percent = (value * 100.0f) / 800.0f;
        return (int)(Screen.width * percent / 100.0f);
    }

    
 

    private void loadDisplayAd()
    {
    }

}
