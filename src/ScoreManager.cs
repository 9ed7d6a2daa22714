/*
 * Tracks the coins and kills of the current run on the HUD, keeps a lifetime coin total in
 * PlayerPrefs under "total_coin", and at the end of a run shows a result panel whose coin and kill
 * figures count up on repeating timers. increaseCoin and increaseEnemy feed the run counters,
 * showScorePanel folds the run's coins into the saved total, and resetScore clears only the run
 * counters. One instance is kept in the static field.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour {

	public static ScoreManager instance;

	public GameObject coinObject;

	public Text txtCoin;
	public Text txtEnemy;
	public GameObject scorePanel;
	public Text scoreTitleTxt;
	public Text scoreKillTxt;
	public Text scoreCoinTxt;
	public Text scoreScoreTxt;

	public Button nextBtn;

	int coinCount;
	int enemyCount;
	int totalCoin;

	//counting effect
	int coinStep;
	int enemyStep;
	int totalCoinStep;

	int countingCoin;
	int countingEnemy;
	int countingTotalCoin;

	/// <summary>
	/// A second copy destroys its whole GameObject, taking any other components on it with it.
	/// </summary>
	void Awake(){

		if (instance == null) {
						instance = this;
				} else if (instance != this) {
			Destroy(gameObject);
				}


	}

	// Use this for initialization
	void Start () {
		initScore ();
	}
	
	/// <summary>
	/// Hides the panel and reloads the saved total; the run counters keep their values.
	/// </summary>
	public void initScore(){
		scorePanel.SetActive (false);
		loadScoreFromRef ();
		updateUI ();
	}

	public static ScoreManager getInstance(){
		return instance;
	}

	public void loadScoreFromRef(){
		totalCoin = PlayerPrefs.GetInt ("total_coin", 0);
	}

	public void saveTotalCoinToRef(){
		PlayerPrefs.SetInt ("total_coin", totalCoin);
	}

	public void updateUI(){
		updateCoinUI ();
		updateEnemyUI ();
	}

	public void resetScore(){
		enemyCount = 0;
		coinCount = 0;
	}

	/// <summary>
	/// Each call adds coinCount to the saved total again, so calling it twice for one run counts
	/// those coins twice.
	/// </summary>
	public void showScorePanel(bool isWin = false){
		scorePanel.SetActive (true);
		if (isWin) {
			scoreTitleTxt.color = Color.white;
			scoreTitleTxt.text = "MISSION COMPLETED";

			nextBtn.interactable = true;
				} else {
			scoreTitleTxt.color = Color.red;
			scoreTitleTxt.text = "MISSION FAIL";

			nextBtn.interactable = false;
				}
		//save total coin
		totalCoin += coinCount;
		saveTotalCoinToRef ();

		// The step is about a thirtieth of the count, at least 1: 75 coins give a step of 2,
		// reaching 76 on the 38th tick, which clamps to 75 and stops the timer.
		coinStep = (int)(coinCount/30.0f);
		if (coinStep <= 0) {
						coinStep = 1;
				}
		countingCoin = 0;
		InvokeRepeating ("countCoinUI", 0,0.15f);

		enemyStep = (int)(enemyCount/30.0f);
		if (enemyStep <= 0) {
			enemyStep = 1;
		}
		countingEnemy = 0;
		InvokeRepeating ("countKillUI", 0.0f,0.14f);

		// The total line stays empty until countCoinUI finishes counting.
		scoreScoreTxt.text = string.Empty;


	}

	/// <summary>
	/// With zero coins the first tick clamps to 0 and stops at once; the coin sound plays on every
	/// tick, including the last.
	/// </summary>
	void countCoinUI(){
				countingCoin += coinStep;
		if (countingCoin >= coinCount) {
						countingCoin = coinCount;

			CancelInvoke("countCoinUI");

			//show total score;

			scoreScoreTxt.text = "TOTAL COIN: "+totalCoin.ToString();
				}

				scoreCoinTxt.text = "COIN: "+countingCoin.ToString();

		SoundManager.getInstance ().playCoin ();

		}

	void countKillUI(){

		countingEnemy += enemyStep;
		
		if (countingEnemy >= enemyCount) {
			countingEnemy = enemyCount;
			
			CancelInvoke("countKillUI");
			
		}

		scoreKillTxt.text = "KILL: "+countingEnemy.ToString();

		}

	/// <summary>
	/// Stops both count-ups where they are; the texts keep their partial values and the total line
	/// may stay empty.
	/// </summary>
	public void endCountingScore(){
		CancelInvoke ("countCoinUI");
		CancelInvoke ("countKillUI");
	}

	public void increaseEnemy(int val = 1){
		enemyCount += val;
		updateEnemyUI ();
	}

	/// <summary>
	/// Offsets are 0.3 units, or 0.6 for five coins plus one at pos; any num outside 1 to 5 spawns
	/// nothing.
	/// </summary>
	public void showCoins(Vector3 pos,int num = 1){


		Vector3 v1 = new Vector3(0.3f,0,0);
		Vector3 v2 = new Vector3(0,0.3f,0);

		switch (num) {
				case 1 :
						Instantiate (coinObject, pos, Quaternion.identity);
						break;
				case 2:

						Instantiate (coinObject, pos-v2, Quaternion.identity);
						Instantiate (coinObject, pos+v2, Quaternion.identity);
				break;
				case 3:
						Instantiate (coinObject, pos-v2, Quaternion.identity);
						Instantiate (coinObject, pos+v2, Quaternion.identity);
						Instantiate (coinObject, pos+v1, Quaternion.identity);
				break;

		case 4:
						Instantiate (coinObject, pos-v2, Quaternion.identity);
						Instantiate (coinObject, pos+v2, Quaternion.identity);
						Instantiate (coinObject, pos+v1, Quaternion.identity);
						Instantiate (coinObject, pos-v1, Quaternion.identity);
						break;

				case 5:
						Instantiate (coinObject, pos-2*v2, Quaternion.identity);
						Instantiate (coinObject, pos+2*v2, Quaternion.identity);
						Instantiate (coinObject, pos+2*v1, Quaternion.identity);
						Instantiate (coinObject, pos-2*v1, Quaternion.identity);
						Instantiate (coinObject, pos, Quaternion.identity);
						break;
						
						
				}


	}

	void updateEnemyUI(){
		txtEnemy.text = enemyCount.ToString ();
	}

	/// <summary>
	/// Only the run counter changes; the coins reach the saved total only through showScorePanel.
	/// </summary>
	public void increaseCoin(int val = 1){

		SoundManager.getInstance ().playCoin ();

		coinCount += val;

		updateCoinUI ();
	}

	void updateCoinUI(){
		txtCoin.text = coinCount.ToString ();
	}
}
