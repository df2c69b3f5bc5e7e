/*
 * Drives FunctionScript through scenes built by Host, calling Host.Frame for one Update pass and
 * then checking Time.timeScale, panel visibility, PlayerPrefs and the ads stub's console lines.
 * Each test opens a level through the local Open, which sends console output to this instance's
 * writer and resets saved values and time scale first, because those live in static state that
 * tests share. Count tallies text in that captured output, so counts cover everything printed
 * since the test began.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Engine state is static: the tests stay in this one class, so they never run in parallel.
public class LevelTests {

	StringWriter output=new StringWriter();

	FunctionScript Open(int level) {
		Console.SetOut(output);
		PlayerPrefs.DeleteAll();
		Time.timeScale=1;
		return Host.Open(level);
	}

	/// <summary>
	/// Splitting on the text gives one more piece than it has matches, so "a HideBanner b" splits
	/// into 2 pieces and counts 1.
	/// </summary>
	int Count(string line) {
		return output.ToString().Split(line).Length-1;
	}

	[Fact]
	public void LevelStartsAndPlaysWithTheHealthBar() {
		FunctionScript script=Open(2);
		Assert.Equal(5,Host.look.sensitivity);
		Assert.Equal(1,Count("HideBanner"));
		Assert.Equal(1,Count("LogScreen Level Name: Level2"));
		// Zeroing time scale first checks that an Update with no flag set brings it back to 1.
		Time.timeScale=0;
		script.gameMaster.totalHealthBarLength=70;
		Host.Frame();
		Assert.Equal(1,Time.timeScale);
		Assert.True(script.gamePanel.activeSelf);
		Assert.Equal(70,script.healthBar.GetComponent<UISprite>().width);
	}

	[Fact]
	public void EscapeOrPausePausesAndResumeAppliesTheNewSensitivity() {
		FunctionScript script=Open(1);
		Input.keyDown=KeyCode.Escape;
		Host.Frame();
		Assert.Equal(0,Time.timeScale);
		Assert.True(script.pausePanel.activeSelf);
		Assert.False(script.gamePanel.activeSelf);
		// The slider's 0.8 must come out as sensitivity 8 after Resume, the same tenfold scale as
		// 0.3 to 3 in the slider test.
		Host.slider.value=0.8f;
		Host.Frame();
		script.Resume();
		Host.Frame();
		Assert.True(script.gamePanel.activeSelf);
		Assert.Equal(8,Host.look.sensitivity);
		// One HideBanner comes from Start and one from Resume.
		Assert.Equal(2,Count("HideBanner"));
		script.Pause();
		Host.Frame();
		Assert.True(script.pausePanel.activeSelf);
		Assert.Equal(1,Count("ShowBanner"));
	}

	[Fact]
	public void GameOverWinsOverCompleteAndPauseAndShowsAdsOnce() {
		FunctionScript script=Open(1);
		// With all three flags set, the fail panel must win; the second frame checks that the ad
		// calls are not repeated.
		script.isPause=script.isLevelCompleted=script.isGameOver=true;
		Host.Frame();
		Host.Frame();
		Assert.Equal(0,Time.timeScale);
		Assert.True(script.failPanel.activeSelf);
		Assert.False(script.completePanel.activeSelf || script.pausePanel.activeSelf || script.gamePanel.activeSelf);
		Assert.Equal(1,Count("ShowBanner"));
		Assert.Equal(1,Count("ShowSequence 2"));
	}

	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	public void CompleteWinsOverPauseSavesItsLevelAndNextShowsBelowFour(int level) {
		// Only levels 1 to 4 have a save key, so at index 0 no L key is set, and Next shows only
		// for 1 to 3.
		FunctionScript script=Open(level);
		script.isPause=script.isLevelCompleted=true;
		Host.Frame();
		Host.Frame();
		Assert.Equal(0,Time.timeScale);
		Assert.True(script.completePanel.activeSelf);
		Assert.False(script.pausePanel.activeSelf || script.gamePanel.activeSelf);
		for(int n=1;n<=4;n++) {
			Assert.Equal(n==level ? 1 : 0,PlayerPrefs.GetInt("L"+n));
		}
		Assert.Equal(level>=1 && level<=3,script.next.activeSelf);
		Assert.Equal(1,Count("ShowBanner"));
		Assert.Equal(1,Count("ShowSequence 2"));
	}

	[Fact]
	public void NextRestartAndMenuRunTimeAndLoadTheirScenesAndYesQuits() {
		Time.timeScale=0;
		Open(2).Next();
		Assert.Equal(1,Time.timeScale);
		Assert.Equal("Level3",Application.loadedLevelName);
		FunctionScript script=Open(3);
		// Host.look still holds the camera built by Open(3), and it must read the saved 7 even
		// though Restart empties the scene list.
		PlayerPrefs.SetFloat("Sensitivity",7);
		Time.timeScale=0;
		script.Restart();
		Assert.Equal(1,Time.timeScale);
		Assert.Equal(7,Host.look.sensitivity);
		Assert.Equal(3,Application.loadedLevel);
		Assert.Null(GameObject.Find("FPS Camera"));
		script=Open(4);
		script.No();
		Assert.Equal(0,Count("quits"));
		script.Yes();
		Assert.Equal(1,Count("quits"));
		Time.timeScale=0;
		script.Menu();
		Assert.Equal(1,Time.timeScale);
		Assert.Equal("MainMenu",Application.loadedLevelName);
	}

	[Fact]
	public void SliderSavesDefaultsFirstThenShowsTheSavedSensitivity() {
		Open(1);
		// Nothing is saved yet, so Start is expected to store the defaults 5 and 0.5 and the first
		// flag.
		Assert.Equal(0.5f,Host.slider.value);
		Assert.Equal(5,PlayerPrefs.GetFloat("Sensitivity"));
		Assert.Equal(0.5f,PlayerPrefs.GetFloat("SmoothSpeed"));
		Assert.Equal(1,PlayerPrefs.GetInt("first"));
		Host.slider.value=0.3f;
		Host.Frame();
		Assert.Equal(3,PlayerPrefs.GetFloat("Sensitivity"));
		Assert.Equal(0.6f,PlayerPrefs.GetFloat("SmoothSpeed"));
		// Host.Open, unlike the local Open, keeps saved values, so the new slider must start at
		// 0.3 rather than the default.
		Host.Open(1);
		Assert.Equal(0.3f,Host.slider.value);
	}
}
