/*
 * Shows stageIndex + 1 as its label; clicking stores stageIndex in Config.currentScene and then
 * loads the "Game" scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class StageButton : MonoBehaviour {

	public int stageIndex;
	public Text uiText;

	// Use this for initialization
	void Start () {
		uiText.text = (stageIndex+1).ToString ();
	}
	
	public int getStageIndex(){
		return stageIndex;
	}

	public void ClickStage(){
		Config.currentScene = stageIndex;

		Application.LoadLevel ("Game");
	}
}
