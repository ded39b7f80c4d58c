/*
 * Draws an IMGUI menu driven by meState: each GUI pass, OnGUI calls one drawing method, and a
 * button press there switches meState for the following pass. Update copies the unlocked level
 * count from PlayerPrefs key "level" every frame, and playState lists that many levelStrings
 * entries. Choosing one shows its slides from imageClass and then loads the scene with that
 * entry's name. When lastLevel is true, the menu is bypassed: the slides of selectedLevel play and
 * then the scene "level0" loads.
 */
using UnityEngine;

public class MenuManagerLast : MonoBehaviour {

	[HideInInspector]public enum menuState {main, play, slide, option, controls}
	public bool levelSelect;
	
	public bool lastLevel;
	float datTime;
	public bool load;
	
	public Texture2D loadTexture;
	
	public int currentLevelUnlocked = 1;
	
	public GUIStyle controlsBackground;
	
	[System.Serializable]
	public class slideShowClass
	{
		
		public Texture2D[] imageSlides;
		
	}
    
	public slideShowClass[] imageClass;
	
	int currentSlide;
	
	int selectedLevel;

	string levelName;
	
	public string[] levelStrings;
	
	[HideInInspector]public menuState meState;
	
	/// <summary>
	/// A missing "level" key reads as 0, so the first run saves 1 and the list is never empty;
	/// levelSelect starts on the level list.
	/// </summary>
	void Awake () {
		
		Screen.showCursor = true;
		Screen.lockCursor = false;
		meState = menuState.main;
		
		if(levelSelect)
		{
			meState = menuState.play;
		}
		
		currentLevelUnlocked = PlayerPrefs.GetInt("level");
		if(currentLevelUnlocked <=0)
		{
			currentLevelUnlocked = 1;
			PlayerPrefs.SetInt("level", currentLevelUnlocked);
		}
		
		
	}
	
	 
	void Update()
	{
		currentLevelUnlocked = PlayerPrefs.GetInt("level");
	}
	
	
	
	void OnGUI()
	{
		
		if(!lastLevel)
		{
		// No case handles menuState.option, so that state draws nothing.
		switch(meState)
		{
			case menuState.main:
				mainState();
			break;
	
		case menuState.play:
				playState();
				break;
			
			case menuState.slide:
				slideShowState();
			break;
				
			case menuState.controls:
				controlState();
				break;
		}
	}
	else
	{
		levelName = "level0";
		slideShowState();
	}
		
	}
	
	void playState()
	{
		
		for(int i = 0; i < currentLevelUnlocked; i++)
		{
			// Entry i is placed at y = height/6 + i * height/9; for a 900 px screen that gives
			// 150, 250, 350 for the first three.
			if(GUI.Button(new Rect(Screen.width/1.9F - Screen.width/12, Screen.height/6 + (Screen.height/9) * i, Screen.width/6, Screen.height/9), levelStrings[i]))
			{
				selectedLevel = i;
				levelName = levelStrings[i];		
				
				meState = menuState.slide;
			}
			if(!levelSelect && GUI.Button(new Rect(Screen.width/2.07F - Screen.width/24, Screen.height/20, Screen.width/6, Screen.height/9), "Return"))
			{
				meState = menuState.main;
			}
		} 
	}
	
	void controlState()
	{
		if(GUI.Button(new Rect(Screen.width/2.07F - Screen.width/24, Screen.height/20, Screen.width/6, Screen.height/9), "Return"))
				{
					meState = menuState.main;
				}
	
		
		GUI.Box(new Rect (10, Screen.height/6, Screen.width - 20, Screen.height - 130), "", controlsBackground); 
		
		
	}
	
	void slideShowState()
	{
		
		if(load)
		{
			GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height),loadTexture);
			
			Application.LoadLevel(levelName);
			return;
		}
		
		// currentSlide only grows; with four slides the fourth Next sets it to 4 and load, so the
		// following pass draws loadTexture and returns before indexing.
		GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height),imageClass[selectedLevel].imageSlides[currentSlide]);
		if(GUI.Button(new Rect(Screen.width/1.3F, Screen.height/1.2F, Screen.width/6, Screen.height/9), "Next"))
		{
			currentSlide++;
			
			if(currentSlide >= imageClass[selectedLevel].imageSlides.Length)
			{
				load = true;
			}
		}
		
	}
	
	void mainState()
	{
		if(GUI.Button(new Rect(Screen.width/1.7F - Screen.width/7, Screen.height/3, Screen.width/6, Screen.height/8), "Play"))
		{
			meState = menuState.play;
		}
		
		if(GUI.Button(new Rect(Screen.width/1.7F - Screen.width/7, Screen.height/2, Screen.width/6, Screen.height/8), "Controls"))
		{
			meState = menuState.controls;
		}
		
		if(GUI.Button(new Rect(Screen.width/1.7F - Screen.width/7, Screen.height/1.5F, Screen.width/6, Screen.height/8), "Exit"))
		{
			Application.Quit();
		}
	}
}
