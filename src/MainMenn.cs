/*
 * Draws a GUI main menu that first shows a title and a progress bar filling over the first two
 * seconds of play time, then switches to a main screen with a coin total, play, share, more-apps
 * and sound buttons, and an Escape-opened quit dialog. Which screen OnGUI draws is chosen by the
 * string Status, which OnGUI itself changes as buttons are clicked. The sound preference lives in
 * muted: Start loads it from PlayerPrefs, Update applies it to the audio volume every frame, and
 * the buttons write it back.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MainMenn : MonoBehaviour
{

	/// <summary>
	/// Set each frame to Time.time * 0.5, so it passes 1 after two seconds; at one second it is 0.5
	/// and the bar is half full.
	/// </summary>
	private float progress;
	
	private Vector2 pos;
	private Vector2 size;

	/// <summary>
	/// Latch so the switch from loading to main happens once; without it, the rising progress would
	/// force Status back to "showMain" every frame, overriding the quit dialog.
	/// </summary>
	private bool ProgressTime;
	
	/// <summary>
	/// Screen selector matched by exact string: "loading", "showMain", "isQuit", "showLevels" or
	/// "showWeapons".
	/// </summary>
	private string Status;
	
	public Texture2D MenuBG;
	public Texture2D titleBG;
	public Texture2D progressBarEmpty;
	public Texture2D progressBarFull;
	public Texture2D texPlay;
	public Texture2D texMoreApps;
	public Texture2D texShare;
	public Texture2D musicOn; 
	public Texture2D musicOff; 
    public Texture2D texCash;
    public Texture2D quitDB;
    public Texture2D texYes;
    public Texture2D texNo;
	public Texture2D backBtn;
	public Texture2D DollerBG;
	
	
	private string status; 
	
	private bool muted;	
	
	private string sound;	
	public GUISkin guiSkin;
	
	private int mapNum;
	
	public AudioClip playClickSound;
	
	[System.NonSerialized]
	public static bool isMenuAds = true;
	
   /// <summary>
   /// Places the bar 30% across and 90% down, 40% wide and 5% tall; on 1280x720 that is x 384, y
   /// 648, 512 by 36.
   /// </summary>
   public MainMenn()
	{
		pos = new Vector2(Screen.width*0.3f,Screen.height*0.9f);
		size = new Vector2(Screen.width*0.4f,Screen.height*0.05f);
	}
	
	// Initialization
	 public  void Start ()
	{  
	
		// A missing or unrecognised value is treated as a first run: sound starts on and both keys
		// are stored as "True".
		if (PlayerPrefs.GetString("SoundOn") != "True" && PlayerPrefs.GetString("SoundOn") != "False") 
		{
			muted = false;
			PlayerPrefs.SetString("SoundOn", "True");
			PlayerPrefs.SetString("MusicOn", "True");
		}
		else if (PlayerPrefs.GetString("SoundOn") == "True")
			muted = false;
		else if (PlayerPrefs.GetString("SoundOn") == "False")
			muted = true;		

		PlayerPrefs.Save();
			
		Status = "loading";
		
		// Label font is one thirtieth of the shorter screen side, e.g. 720 gives 24; OnGUI uses
		// this style for the coin label.
		guiSkin.customStyles[1].fontSize = Mathf.Min(Screen.width,Screen.height)/30;
		guiSkin.customStyles[1].normal.textColor = Color.white;
		
	}
	
	// Update function
	 public  void Update (){
		// Move as time goes on to indicate progress
		progress = Time.time * 0.5f;
		
		// Reapplying the volume every frame means the muted flag always wins over any volume set
		// elsewhere.
		if(!muted)
		{
			audio.volume = 0.8f;
		}
		else if(muted)
		{
			audio.volume = 0;
		}
		
	}

	
	// OnGUI event 
	 public void OnGUI (){

		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), MenuBG);
		
		if(Status == "loading")
		{	
			GUI.DrawTexture(new Rect(Screen.width*0.05f,Screen.height*0.05f,Screen.width*0.4f,Screen.height*0.4f), titleBG);			
		
			// Draw the background image
			GUI.DrawTexture(new Rect(pos.x,pos.y,size.x,size.y),progressBarEmpty);
			// Draw the filled-in part
			GUI.DrawTexture(new Rect(pos.x,pos.y,size.x * Mathf.Clamp01(progress),size.y),progressBarFull);
		}
		
		// Clamp01 caps the bar width before this point, and the main screen takes over once
		// progress exceeds 1.
		if(progress > 1 && !ProgressTime)
		{
			Status = "showMain";
			ProgressTime = true;

		}
		
		GUI.skin = guiSkin;
		
		if(Status == "showMain")
		{
			GUI.DrawTexture(new Rect(Screen.width*0.05f,Screen.height*0.05f,Screen.width*0.4f,Screen.height*0.4f), titleBG);

			GUI.DrawTexture(new Rect(Screen.width*0.85f,Screen.height*0.03f,Screen.width*0.13f,Screen.height*0.05f), DollerBG);
			
			GUI.DrawTexture(new Rect(Screen.width*0.865f,Screen.height*0.035f,Screen.width*0.027f,Screen.height*0.04f), texCash);		

			// Draw regular label on top of that box.
			GUI.Label(new Rect(Screen.width*0.900f,Screen.height*0.036f, Screen.width*0.1f, Screen.height*0.05f), "$ " + PlayerPrefs.GetInt("totalCoins"), GUI.skin.customStyles[1]);
			
			// Plays the click clip at this object, starts the activity indicator coroutine, then
			// loads build index 9 at once.
			if(GUI.Button(new Rect(Screen.width*0.715f,Screen.height*0.35f,Screen.width*0.25f,Screen.height*0.14f),texPlay, GUI.skin.customStyles[0])) //play now
			{ 
				
				// click button sound
				AudioSource.PlayClipAtPoint(playClickSound, transform.position);
				
				StartCoroutine(showLoadingLevels());
				
				Application.LoadLevel(9);
			}
			
			if(GUI.Button(new Rect(Screen.width*0.728f,Screen.height*0.5f,Screen.width*0.2f,Screen.height*0.12f),texShare, GUI.skin.customStyles[0])) //share
			{
				
				
				// click button sound
				AudioSource.PlayClipAtPoint(playClickSound, transform.position);
				

				SocialNetworks.ShareURL("Apple Archery Training","https://play.google.com/store/apps/details?id=com.example.archerytraining");

				
			}
			
			if(GUI.Button(new Rect(Screen.width*0.728f,Screen.height*0.63f,Screen.width*0.2f,Screen.height*0.12f),texMoreApps,GUI.skin.customStyles[0])) //more apps
			{
				
				// click button sound
				AudioSource.PlayClipAtPoint(playClickSound, transform.position);
				
				Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
			}

			
			// Only the icon for the current state is drawn; a click flips muted, pauses or resumes
			// the global AudioListener and saves both keys.
			if(!muted)
			{
				if(GUI.Button(new Rect(Screen.width*0.03f,Screen.height*0.86f,Screen.width*0.1f,Screen.height*0.10f), musicOn, GUI.skin.customStyles[0]))
				{
						
					audio.volume = 0;
					muted = true;
					
					AudioListener.pause = true;
						
					PlayerPrefs.SetString("SoundOn", "False");
					PlayerPrefs.SetString("MusicOn", "False");
					PlayerPrefs.Save();						
				}
			}
			else if(muted)
			{
				if(GUI.Button(new Rect(Screen.width*0.03f,Screen.height*0.86f,Screen.width*0.1f,Screen.height*0.10f), musicOff, GUI.skin.customStyles[0]))
				{
						
					audio.volume = 0.8f;
					AudioListener.pause = false;
					
					muted = false;

					PlayerPrefs.SetString("SoundOn", "True");
					PlayerPrefs.SetString("MusicOn", "True");
					PlayerPrefs.Save();
				}
			}
			
					
			// quitDB
			if(Input.GetKey(KeyCode.Escape))
			{
				// Escape opens the quit dialog and silences audio, but the stored keys are left as
				// they were.
				Status = "isQuit";			
				audio.volume = 0;
				muted = true;	
				PlayerPrefs.Save();
			}
	
		}

		// back buttons
		if(Status == "showLevels")
		{
			if(GUI.Button(new Rect(Screen.width*0.02f,Screen.height*0.86f,Screen.width*0.15f,Screen.height*0.12f),backBtn, GUI.skin.customStyles[0])) // back button
			{
				Status = "showMain";
			}
		}
		
		if(Status == "showWeapons")
		{
			if(GUI.Button(new Rect(Screen.width*0.02f,Screen.height*0.86f,Screen.width*0.15f,Screen.height*0.12f),backBtn, GUI.skin.customStyles[0])) // back button
			{
				Status = "showLevels";
			}
		}
		
		
		if(Status == "isQuit")
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), quitDB);
			
			if(GUI.Button(new Rect(Screen.width*0.275f,Screen.height*0.72f,Screen.width*0.2f,Screen.height*0.2f),texYes, GUI.skin.customStyles[0]))
			{
				Application.Quit();
			}
			
			// Declining opens a store page, returns to the main screen and turns sound back on,
			// saving that choice.
			if(GUI.Button(new Rect(Screen.width*0.525f,Screen.height*0.72f,Screen.width*0.2f,Screen.height*0.2f),texNo,GUI.skin.customStyles[0]))
			{
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.othergame");
				Status = "showMain";
				audio.volume = 0.8f;
				muted = false;
				PlayerPrefs.SetString("SoundOn", "True");
				PlayerPrefs.SetString("MusicOn", "True");
				PlayerPrefs.Save();
			}
			
		}
		
		
		
	}
	/// <summary>
	/// Shows the large Android activity indicator for five seconds, then hides it.
	/// </summary>
	public IEnumerator showLoadingLevels() 
	{
		
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		
		Handheld.StartActivityIndicator();
		
		yield return new WaitForSeconds (5);
		
		Handheld.StopActivityIndicator();
		
	}
}
