/*
 * Keeps the player's power and life for one scene, scales the bar images to match, and shows or
 * hides the boss life bar. Awake keeps one static instance. Start sizes both maximums from the
 * equipped character's row in powerLevel, fills both values, and then restores power once a
 * second. decreasePower spends power only when enough is left, while decreaseLife ends the game
 * when a hit is larger than the life remaining.
 */
using UnityEngine;
using UnityEngine.UI;

public class PowerManager : MonoBehaviour {
	public static PowerManager instance;

	public Image lifeLine;
	public Image powerLine;
	public Image bossLife;
	public Image bossLifeBg;
	public Image bossLifeIcon;
	public int powerRestoreStep;


	private int maxPower = 200;
	private int maxLife = 100;
	private int basePower = 200;
	private int baseLife = 100;

	private int currentPower;
	private int currentLife;

	/// <summary>
	/// Each row holds the power bonus and then the life bonus added to the base values; with 28
	/// rows, character indices 0 to 27 are valid.
	/// </summary>
	private int[,] powerLevel = {
		{0,0},
		{20,0},
		{0,20},
		{20,20},
		{20,30},
		{30,20},
		{30,30},
		{40,30},
		{30,40},
		{40,40},
		{100,100},
		{150,150},
		{200,200},
		{60,50},
		{50,60},
		{60,60},
		{60,70},
		{70,60},
		{70,70},
		{80,70},
		{70,80},
		{80,80},
		{80,100},
		{100,80},
		{100,100},
		{120,100},
		{100,120},
		{120,120}
	};
	
	void Awake() {
		// The first instance to wake becomes the shared one; any later duplicate destroys its
		// whole game object.
		if(instance == null) {
			instance = this;
		}
		else if(instance != this) {
			Destroy(gameObject);    
		}
	}

	void Start() {
		setupCharacterPower(WeaponRefManager.getCurrentCharacterEquipped());
		refill();
		InvokeRepeating("autoRestorePower",1,1);
	}

	public static PowerManager getInstance() {
		return instance;
	}

	public void initPower() {
		setBossLife(0);
	}

	public void setupCharacterPower(int characterIndex) {
		// Row 3 gives maxPower 200+20=220 and maxLife 100+20=120. Current values are not touched
		// here, so Start calls refill right after.
		maxPower = basePower + powerLevel[characterIndex,0];
		maxLife = baseLife + powerLevel[characterIndex,1];
	}
	
	//akses variabel pribadi

	public int getCurrentPower() {
		return currentPower;
	}

	void autoRestorePower() {
		// Restores power only while the game is playing and power is below its maximum.
		if(Config.isPlayingGame() && currentPower < maxPower) {
			currentPower += powerRestoreStep;
			// With max 220, current 215 and a step of 10, the sum 225 is clamped to 220.
			if(currentPower > maxPower) currentPower = maxPower;
			updateUIPower();
		}
	}

	public void refill() {
		currentPower = maxPower;
		currentLife = maxLife;
		updateUI();
	}

	public void refillPower() {
		currentPower = maxPower;
		updateUIPower();
	}

	public void refillLife() {
		currentLife = maxLife;
		updateUILife();
	}

	//mengatur level boss life
	
	public void setBossLife(float lifeVal) {
		// A value of exactly 0 hides the bar, its background and its icon; any other value shows
		// all three and sets the bar's Y scale.
		if(lifeVal == 0) {
			bossLife.enabled = false;
			bossLifeBg.enabled = false;
			bossLifeIcon.enabled = false;
		}
		else {
			bossLife.enabled = true;
			bossLifeBg.enabled = true;
			bossLifeIcon.enabled = true;
			bossLife.transform.localScale = new Vector3(1,lifeVal,1);
		}
	}

	//method untuk mengurangi power

	public bool decreasePower(int val) {
		// A cost equal to the power left is allowed and brings it to 0; a larger cost changes
		// nothing and returns false.
		if(val <= currentPower) {
			currentPower -= val;
			updateUIPower();
			return true;
		}
		return false;
	}

	public bool decreaseLife(int val) {
		SoundManager.getInstance().playMetalHit();
		// A hit equal to the life left brings it to 0 and still counts as survived. Only a larger
		// hit plays the explosion and ends the game, and life is left unchanged.
		if(val <= currentLife) {
			currentLife -= val;
			updateUILife();
			Player.getInstance().hurtMeEffect();
			return true;
		}
		SoundManager.getInstance().playExploise();
		GameManager.getInstance().endGame(false);
		return false;
	}

	//method untuk mengupdate tampilan power

	public void updateUI() {
		updateUILife();
		updateUIPower();
	}

	public void updateUILife() {
		// The float casts avoid integer division; life 60 of 120 gives an X scale of 0.5.
		float scale = (float)currentLife / (float)maxLife;
		lifeLine.transform.localScale = new Vector3(scale,1,1);
	}

	public void updateUIPower() {
		float scale = (float)currentPower / (float)maxPower;
		powerLine.transform.localScale = new Vector3(scale,1,1);
	}
}
