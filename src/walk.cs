/*
 * Spawns a walker at x = -30 or 30 and moves it 0.125 units per physics step across the centre.
 * Start picks the side and, by GameItems.probability, whether the walker pays a random per-step
 * amount that grows with GameItems.locationLevel. At x == 0, FixedUpdate plays "give" and adds
 * that amount to GameItems money and experience.
 */
using UnityEngine;

public class walk : MonoBehaviour {

	int whereToMove;
	int random100;
	float timeKeep;
	float moneyAdder;
	public AudioClip coinSound;
	Animator _animator;

	void Start () {
		_animator = GetComponent<Animator>();
		// Integer Range excludes the maximum, so this gives 0 to 99; with probability 0.3, values
		// 0 to 30 (31 of 100) pick a paying walk.
		random100 = Random.Range(0, 100);
		Debug.Log (random100);
		if (random100 > GameItems.probability * 100) {
			whereToMove = Random.Range (0, 2);
			moneyAdder = 0;
		}else {
			whereToMove = Random.Range (2, 4);
			if (GameItems.locationLevel == 1) {
				moneyAdder = Random.Range (0f, 0.01f);
			}else if (GameItems.locationLevel == 2) {
				moneyAdder = Random.Range (0f, 0.025f);
			}else {
				moneyAdder = Random.Range (0f, 0.05f);
			}
		}
		switch (whereToMove) {
		case 0:
			transform.position = new Vector3 (-30, -3, -7);
			break;
		case 1:
			transform.position = new Vector3 (30, -3, -7);
			break;
		case 2:
			transform.position = new Vector3 (-30, -3, -7);
			break;
		case 3:
			transform.position = new Vector3 (30, -3, -7);
			break;
		}
	}

	void FixedUpdate () {
		if (rigidbody.position.x != 0) {
			timeKeep = Time.time;
			Debug.Log ("Paris");
			_animator.SetBool ("give", false);
		}else{
			_animator.SetBool("give", true);
			GameItems.money += moneyAdder;
			GameItems.experiencePoint += moneyAdder;
		}

		switch (whereToMove) {
		case 0:
			transform.Translate (new Vector3 (0.125f, 0, 0));
			break;
		case 1:
			transform.Translate (new Vector3 (0.125f, 0, 0));
			transform.localEulerAngles = new Vector3 (0, 180, 0);
			break;
		case 2:
			if(rigidbody.position.x == -0.25f){
				audio.clip = coinSound;
				audio.Play();
			}
			// While off centre, timeKeep equals the current time, so the walker keeps moving. At x
			// == 0 it stops refreshing, which holds the walker until three seconds pass.
			if (timeKeep == Time.time || timeKeep < Time.time - 3) {
				transform.Translate (new Vector3 (0.125f, 0, 0));
			}
			break;
		case 3:
			if(rigidbody.position.x == 0.25f){
				audio.clip = coinSound;
				audio.Play();
			}
			if (timeKeep == Time.time || timeKeep < Time.time - 3) {
				transform.Translate (new Vector3 (0.125f, 0, 0));
				transform.localEulerAngles = new Vector3 (0, 180, 0);
			}
			break;
		}
	}
}
