/*
 * Builds each scene's objects when the engine applies a pending load, just after it has cleared
 * the previous scene's objects. Every scene gets a Canvas with a CanvasController_CH08 and empty
 * button arrays. The scene name then picks what else is made and set into the controller's fields;
 * fields not set stay null.
 */
using UnityEngine;
using UnityEngine.UI;


// Plays the part of the scene files: builds the objects that each scene holds and sets them into
// the scripts' fields.
public static class Scenes
{
	public static void Build (string scene)
	{
		CanvasController_CH08 canvas = new GameObject ("Canvas").AddComponent<CanvasController_CH08> ();
		// Resources.Load gives null when there is no click.wav, and "as" keeps that null.
		canvas.buttonClickClip = Resources.Load ("click") as AudioClip;
		canvas.actionButtons = new GameObject[0];
		canvas.simpleActionButton = new GameObject[0];
		canvas.armyToShow = new GameObject[0];

		if (scene == "Home_CH08")
		{
			canvas.exitPanel = new GameObject ("exitPanel");
		}
		else if (scene == "Level Selection_CH08")
		{
			// This branch is tested before StartsWith("Level"), which this name would also match.
			canvas.Loading_Panel = new GameObject ("Loading_Panel");
			canvas.armyToShow = new GameObject[] { new GameObject ("Page 0"), new GameObject ("Page 1") };
			canvas.lockToShow1 = new GameObject ("lockToShow1");
			canvas.lockToShow2 = new GameObject ("lockToShow2");
			canvas.lockToShow3 = new GameObject ("lockToShow3");
		}
		else if (scene.StartsWith ("Level"))
		{
			canvas.MissionFail = new GameObject ("MissionFail");
			canvas.pauseMenuPanel = new GameObject ("pauseMenuPanel");
			canvas.sucess = new GameObject ("sucess");
			canvas.pauseButton = new GameObject ("pauseButton");
			canvas.homeButton = new GameObject ("homeButton");
			canvas.restartButton = new GameObject ("restartButton");
			canvas.resumeButton = new GameObject ("resumeButton");
			canvas.gameUI = new GameObject ("gameUI");
			canvas.text = Label ("text");
			// Made only to be found by name with GameObject.Find, as the tests do for Resume and
			// Time.
			new GameObject ("Resume");
			new GameObject ("PausePanelText");
			Label ("Time");
			// Array order gives the indices the tests use, 0 for Climb Up through 7 for Climb up
			// Rope.
			canvas.actionButtons = System.Array.ConvertAll (new string[] { "Climb Up", "Step Up", "JumpOver", "Climb up Ladder", "Climb down Ladder", "AutoCrouch", "Weapon", "Climb up Rope" }, Button);
			canvas.simpleActionButton = System.Array.ConvertAll (new string[] { "Sprint", "Jump", "Crouch", "Roll" }, Button);
			new GameObject ("Game_Manager").AddComponent<Game_Manager> ();
			// Target counts 10 for each BreakableGlass contact, so two contacts give a score of 20
			// in ScoreTests.
			new GameObject ("Target").AddComponent<Count_Score> ().value = 10;
		}
	}

	/// <summary>
	/// The Text starts with null text until a script writes it.
	/// </summary>
	static GameObject Label (string name)
	{
		GameObject label = new GameObject (name);
		label.AddComponent<Text> ();
		return label;
	}

	/// <summary>
	/// The RectTransform gives the button a localScale starting at 1, which the pulse tests read.
	/// </summary>
	static GameObject Button (string name)
	{
		GameObject button = new GameObject (name);
		button.AddComponent<Button> ();
		button.AddComponent<RectTransform> ();
		return button;
	}
}
