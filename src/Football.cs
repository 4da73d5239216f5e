/*
 * Runs the shots of one round in 6.1 s cycles: the ball is reset, the kick animations start, and
 * 1.1 s later the ball is launched with a random aim. Each shot is judged once in the closing
 * fade: a rise in AIScore breaks the save streak, a glove touch otherwise extends it, and three
 * saves earn a point. After the allowed shots, unequal scores go to RoundResult and a scene loads.
 * Nothing advances unless pausePlay's isPause is true.
 */
using UnityEngine;

public class Football : MonoBehaviour {
	public Camera gamePlayCamera;
	public Texture blackTexture;
	public Animator playerAnim;
	public Animator defender1Anim;
	public Animator defender2Anim;
	public int AIScore,playerScore;
	/// <summary>
	/// AIScore as it was at the last kick; a different value at judging time means that shot went
	/// in.
	/// </summary>
	int tempScoreChecker;

	bool playerScoreChecker;
	/// <summary>
	/// Saves in a row, 0 to 3; Update turns on one more mayGoal icon per save, so two saves show
	/// mayGoal1 and mayGoal2.
	/// </summary>
	int playerScoreUpdater;
	public GUIText AiScoreText,playerScoreText;
	
	Vector3 groundPosition;
	public GUITexture mayGoal1,mayGoal2,mayGoal3;
	
	float randomForceX,randomForceY;
	
	float _timer;
	
	int shootCounter;
	bool onceKicked;
	
	public GUIText extraTime,chancesLeft;
	float speed;
	
	public GUIText shootAllowed;
	public int shootAllowedValue;
	
	public GameObject pausePlayBtn;
	
	public AudioClip kick;
	public AudioClip goalScored;
	public AudioClip goalSaved;
	
	public GameObject bgShake;
	float fadeValue=1f;
	float fadeTime=6.1f;
	float _kickTime = 1.1f;
	
	void Start () {
		
		
		groundPosition = transform.position;
		
		// Defaults for an unmatched round name; speed then stays 0, so the ball gets no forward
		// push.
		shootAllowedValue = 15;
		shootAllowed.text = ""+shootAllowedValue;
		
		if(LevelManager.round == "round1") {
			speed = 6000;
			shootAllowedValue = 15;
			shootAllowed.text = ""+shootAllowedValue;
		}
		if(LevelManager.round == "round2") {
			speed = 7000;
			shootAllowedValue = 15;
			shootAllowed.text = ""+shootAllowedValue;
		}
		if(LevelManager.round == "quater") {
			speed = 8000;
			shootAllowedValue = 20;
			shootAllowed.text = ""+shootAllowedValue;
		}
		if(LevelManager.round == "semi") {
			speed = 9000;
			shootAllowedValue = 20;
			shootAllowed.text = ""+shootAllowedValue;
		}
		if(LevelManager.round == "final") {
			speed = 10000;
			shootAllowedValue = 30;
			shootAllowed.text = ""+shootAllowedValue;
		}
		
	}
	void OnGUI() {
		GUI.color = new Color(0,0,0,fadeValue);
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), blackTexture);
	}
	// Update is called once per frame
	void Update () {
		AiScoreText.text = ""+AIScore;
		playerScoreText.text = ""+playerScore;
		if(playerScoreUpdater==1) {
			mayGoal1.enabled = true;
		}
		if(playerScoreUpdater==2) {
			mayGoal2.enabled = true;
		}
		if(playerScoreUpdater==3) {
			mayGoal3.enabled = true;
		}
	}
	void FixedUpdate() {
		if(pausePlayBtn.gameObject.GetComponent<GamePlayButtons>().isPause) {
			
			_timer-=Time.deltaTime;
			
			fadeTime -= Time.deltaTime;
			// From a cycle start, the kick comes near 1.1 s and fadeTime falls below 1.8 at 4.3 s;
			// the window runs until 6.1 s, when _timer also expires.
			if(fadeTime >0 && fadeTime < 1.8f) {
				fadeValue+=Time.deltaTime;
				
				// True on every window after the last allowed shot; equal scores show the
				// extra-time label, and shooting goes on until the scores differ.
				if(shootCounter >= shootAllowedValue) {
					if(playerScore != AIScore) {
						if(LevelManager.round == "round1") {
							// Round one sets totalResult outright; later rounds add playerScore
							// times 2 to 5, e.g. 3 in the semi adds 12.
							RoundResult.playerResult = playerScore;
							RoundResult.pointEarned = playerScore;
							RoundResult.totalResult = playerScore;
							RoundResult.AIResult = AIScore;
							Application.LoadLevel(5);
						}
						if(LevelManager.round == "round2") {
							RoundResult.playerResult = playerScore;
							RoundResult.pointEarned = playerScore*2;
							RoundResult.totalResult+=RoundResult.pointEarned;
							RoundResult.AIResult = AIScore;
							Application.LoadLevel(8);
						}
						if(LevelManager.round == "quater") {
							RoundResult.playerResult = playerScore;
							RoundResult.pointEarned = playerScore*3;
							RoundResult.totalResult+=RoundResult.pointEarned;
							RoundResult.AIResult = AIScore;
							Application.LoadLevel(10);
						}
						if(LevelManager.round == "semi") {
							RoundResult.playerResult = playerScore;
							RoundResult.pointEarned = playerScore*4;
							RoundResult.totalResult+=RoundResult.pointEarned;
							RoundResult.AIResult = AIScore;
							Application.LoadLevel(12);
						}
						if(LevelManager.round == "final") {
							RoundResult.playerResult = playerScore;
							RoundResult.pointEarned = playerScore*5;
							RoundResult.totalResult+=RoundResult.pointEarned;
							RoundResult.AIResult = AIScore;
							Application.LoadLevel(14);
						}
						// The level loads at the end of the frame; the physics steps before it must not
						// add the points again.
						enabled = false;
					}
					else {
						extraTime.guiText.enabled = true;
					}
					
					
				}
				
				if(shootCounter <= shootAllowedValue - 1) {
					chancesLeft.text = ""+(1+shootCounter);
				}
				
				if(playerScoreChecker==false) {
					playerScoreChecker = true;
					// A goal since the kick clears the streak even if the gloves were touched; a
					// shot with neither a goal nor a touch leaves it unchanged.
					if(tempScoreChecker != AIScore) {
						playerScoreUpdater = 0;
						
						mayGoal1.enabled = false;
						mayGoal2.enabled = false;
						mayGoal3.enabled = false;
					}
					else {
						if(GlovesDefence.GlovesTouched) {
							Debug.Log("no goal scored");
							playerScoreUpdater++;
							if(playerScoreUpdater == 3) {
								playerScore++;
								playerScoreUpdater = 0;
								
								mayGoal1.enabled = false;
								mayGoal2.enabled = false;
								mayGoal3.enabled = false;
							}
						}
					}
					GlovesDefence.GlovesTouched=false;
				}
			}
			
			if(fadeTime < 0 ) {
				fadeValue = 1f;
				fadeTime = 6.1f;
			}
			if(_timer<0) {
				fadeValue-=Time.deltaTime;
				
				// Repeated each step until the kick: the ball is held at its start, stopped and
				// unparented, which frees it from gloves that caught it.
				transform.position = groundPosition;
				rigidbody.velocity = Vector3.zero;
				rigidbody.freezeRotation = true;
				transform.parent = null;
				rigidbody.useGravity = false;
				
				_kickTime -= Time.deltaTime;
				
				randomForceX = Random.Range(-0.22f,0.22f);
				randomForceY = Random.Range(0,0.3f);
				
				if(onceKicked == false) {
					playerAnim.SetBool("shoot",true);
					defender1Anim.SetBool("shoot",true);
					defender2Anim.SetBool("shoot",true);
					onceKicked=true;
					
				}
				if(_kickTime<0) {
					
					rigidbody.freezeRotation=false;
					
					shootCounter++;
					_timer=5;
					_kickTime = 1.1f;
					
					playerAnim.SetBool("shoot",false);
					defender1Anim.SetBool("shoot",false);
					defender2Anim.SetBool("shoot",false);
					
					tempScoreChecker=AIScore;
					onceKicked=false;
					playerScoreChecker=false;
					
					gamePlayCamera.GetComponent<BoxCollider>().enabled=true;
					// Scaled by the step length, e.g. a 0.02 s step at speed 6000 gives a z force
					// of -120.
					rigidbody.AddForce(new Vector3(randomForceX,randomForceY,-1)*Time.deltaTime*(speed));
					rigidbody.AddTorque(new Vector3(-1,1,0)*Time.deltaTime*3000);
					audio.PlayOneShot(kick);
				}
			}
		}
	}
}
