// The start: does the engine's part for a level scene, one command a line.
using System;
using UnityEngine;

public static class Host {

	/// <summary>
	/// scene lists the objects that Send messages; panels is what Main prints after each command,
	/// in the order Open builds them.
	/// </summary>
	static GameObject[] scene,panels;
	public static UISlider slider;
	public static SmoothMouseLook look;

	// Loads a scene and builds it as the game's level scene holds it.
	public static FunctionScript Open(int level) {
		// LoadLevel works by index, so each name must sit at the index the game loads it by; Main
		// treats index 0 as the main menu.
		Application.levels=new[] {"MainMenu","Level1","Level2","Level3","Level4"};
		// LoadLevel empties the stub's scene list, so the objects made below are the new scene's
		// only content; an index outside 0 to 4 prints a line and leaves the old scene in place.
		Application.LoadLevel(level);
		slider=new GameObject("Sensitivity Slider").AddComponent<UISlider>();
		slider.gameObject.AddComponent<SliderSetting>();
		look=new GameObject("FPS Camera").AddComponent<SmoothMouseLook>();
		GameObject master=new GameObject("GameMaster");
		master.tag="GameMaster";
		master.AddComponent<GameMaster>();
		FunctionScript script=new GameObject("Function").AddComponent<FunctionScript>();
		script.healthBar=new GameObject("Health Bar");
		script.healthBar.AddComponent<UISprite>();
		script.gamePanel=new GameObject("GamePanel");
		script.pausePanel=new GameObject("PausePanel");
		script.completePanel=new GameObject("CompletePanel");
		script.failPanel=new GameObject("FailPanel");
		script.next=new GameObject("Next");
		panels=new[] {script.gamePanel,script.pausePanel,script.completePanel,script.failPanel,script.next};
		// Only the game panel starts active; pause, complete, fail and Next start hidden.
		foreach(GameObject panel in panels) {
			panel.SetActive(panel==script.gamePanel);
		}
		// Start and Update reach only these four objects, in this order; panels and the health bar
		// get no messages.
		scene=new[] {slider.gameObject,look.gameObject,master,script.gameObject};
		// Start runs only after every reference above is set.
		Send("Start");
		return script;
	}

	static void Send(string message) {
		foreach(GameObject g in scene) {
			g.SendMessage(message);
		}
	}

	public static void Frame() {
		Send("Update");
		// Clearing the key after the Update pass makes a press count for one frame only.
		Input.keyDown=null;
	}

	public static void Main(string[] args) {
		// With no argument, index 1, the first level, is opened.
		FunctionScript script=Open(args.Length>0 ? int.Parse(args[0]) : 1);
		string line;
		while((line=Console.ReadLine())!=null) {
			string[] word=line.Split(' ');
			float value=0;
			// "health 70" gives number true and value 70; "health" alone or "health x" gives
			// number false.
			bool number=word.Length==2 && float.TryParse(word[1],out value);
			// health and slider switch on their first word only when a number follows, otherwise
			// on "", which falls to unknown; every other command must match the whole line, so
			// "esc 1" is unknown.
			switch(word[0]=="health" || word[0]=="slider" ? (number ? word[0] : "") : line) {
				case "esc": Input.keyDown=KeyCode.Escape; break;
				case "fail": script.isGameOver=true; break;
				case "complete": script.isLevelCompleted=true; break;
				case "health": script.gameMaster.totalHealthBarLength=(int)value; break;
				case "slider": slider.value=value; break;
				case "Pause": case "Resume": case "Restart": case "Menu": case "Next": case "Yes": case "No":
					script.gameObject.SendMessage(line); break;
				// continue skips the frame and the status line, so an unknown command changes
				// nothing.
				default: Console.WriteLine("unknown: "+line); continue;
			}
			if(Application.loadedLevel==0) {
				Console.WriteLine("MainMenu is loaded: its scripts are not in this project");
				return;
			}
			// A command that loaded a scene emptied the scene list, so the camera is gone and the
			// level at the new index is rebuilt before its frame runs.
			if(GameObject.Find("FPS Camera")==null) {
				script=Open(Application.loadedLevel);
			}
			Frame();
			Console.Write($"scene={Application.loadedLevelName} index={Application.loadedLevel} timeScale={Time.timeScale}");
			foreach(GameObject panel in panels) {
				Console.Write($" {panel.name}={panel.activeSelf}");
			}
			Console.Write($" health={script.healthBar.GetComponent<UISprite>().width} slider={slider.value}"
				+$" sensitivity={look.sensitivity} smoothing={look.smoothSpeed}");
			// A key never saved reads 0.
			for(int n=1;n<=4;n++) {
				Console.Write($" L{n}={PlayerPrefs.GetInt("L"+n)}");
			}
			Console.WriteLine();
		}
	}
}
