/*
 * Runs a level's pause, game-over and level-complete flow from public flags that Update checks
 * every frame. Update turns those flags into Time.timeScale and panel visibility, and copies the
 * GameMaster health value into the health bar width. The abAds counter makes the banner and
 * ShowSequence calls on failure or completion happen only once per scene load. Restart, Menu and
 * Next set timeScale back to 1 before loading a scene, because the scale is global and a paused
 * value of 0 would carry over.
 */
using UnityEngine;

public class FunctionScript : MonoBehaviour {

	public bool isPause;
	public GameObject gamePanel,pausePanel,completePanel,failPanel;
	public bool isGameOver,isLevelCompleted;
	public int totalTime;

	public GameObject TimeLabel;
   
	public int healthPower;
	public GameObject healthBar;
	public GameObject next;
	public int abAds,abAds1;


	public GameMaster gameMaster;
	void Start () {
      
       abAds1=1;
		abAds=1;
		isPause=false;
		// Needs an object tagged GameMaster in the scene, because Update reads its health value
		// every frame.
		gameMaster=GameObject.FindGameObjectWithTag("GameMaster").GetComponent<GameMaster>();
		GameObject.Find("FPS Camera").GetComponent<SmoothMouseLook>().SensitivitySetter();
     TordeTra.Instance.HideBanner();
    TordeTra.Instance.LogScreen("Level Name: " + Application.loadedLevelName);
	}
	
	// Update is called once per frame
	void Update () {
		healthPower=gameMaster.totalHealthBarLength;
		// The health number is used directly as the sprite width, so a health of 150 gives a bar
		// 150 pixels wide.
		healthBar.GetComponent<UISprite>().width=healthPower;


		if (Input.GetKeyDown(KeyCode.Escape)) {
			isPause=true;
		}
		
		// The chain is checked in order: running first, then game over, then level complete, then
		// pause. A pause flag that is still set therefore cannot hide the fail or complete panel.
		if(isPause==false && isGameOver==false && isLevelCompleted==false) {

			if(abAds1==1)
			{
				abAds1=2;
			}


			Time.timeScale=1;
			pausePanel.SetActive(false);
			gamePanel.SetActive(true);
		}

		else if(isGameOver) {
			Time.timeScale=0;
			gamePanel.SetActive(false);
			failPanel.SetActive(true);
			// abAds changes from 1 to 2 here, so the ads run only once even though Update enters
			// this branch every frame.
			if(abAds==1)
               {
               	 abAds=2;
           TordeTra.Instance.ShowBanner();
          TordeTra.Instance.ShowSequence(2);
				}
		}

		else if(isLevelCompleted) {
			Time.timeScale=0;
			// Build indices 1 to 4 save their completion under the keys L1 to L4, and any other
			// index saves nothing.
			if(Application.loadedLevel==1) 
			{
				PlayerPrefs.SetInt("L1",1);
			}
			else if(Application.loadedLevel==2)
			{
				PlayerPrefs.SetInt("L2",1);
			}
			else if(Application.loadedLevel==3)
			{
				PlayerPrefs.SetInt("L3",1);
			}
			else if(Application.loadedLevel==4)
			{
				PlayerPrefs.SetInt("L4",1);
			}
				
			gamePanel.SetActive(false);
			completePanel.SetActive(true);
			
			if(abAds==1)
               {
               	 abAds=2;
				TordeTra.Instance.ShowBanner();
          	TordeTra.Instance.ShowSequence(2);
				}
		}

		else if(isPause) {
			Time.timeScale=0;
			pausePanel.SetActive(true);
			gamePanel.SetActive(false);
		}

		// The Next button is shown only on build indices 1 to 3.
		if(Application.loadedLevel==1 || Application.loadedLevel==2 || Application.loadedLevel==3)
		{
			next.SetActive(true);
		}
		else
		{
			next.SetActive(false);
		}


	}

	public void Pause() {
		isPause=true;
     TordeTra.Instance.ShowBanner();
	}

	public void Resume() {
		// Clearing the flag lets the next Update set timeScale back to 1 and show the game panel
		// again.
		isPause=false;  
		GameObject.Find("FPS Camera").GetComponent<SmoothMouseLook>().SensitivitySetter();

      TordeTra.Instance.HideBanner();
	}

	public void Restart() {
	Time.timeScale=1;
GameObject.Find("FPS Camera").GetComponent<SmoothMouseLook>().SensitivitySetter();
		Application.LoadLevel(Application.loadedLevel);

	}
	
	public void Menu() {
		Time.timeScale=1;
		Application.LoadLevel("MainMenu");
	}
	
	public void Next() {
		
		Time.timeScale=1;
		Application.LoadLevel(Application.loadedLevel+1);
	}

public void Yes() {
	
		Application.Quit();
	
		
		
	}
	
	public void No() {
		
		
	}

}
