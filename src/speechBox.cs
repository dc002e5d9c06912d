/*
 * Only exposes a public UI Text field; Start and Update are empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class speechBox : MonoBehaviour {
	public Text text;

	void Start () {
	}

	void Update () {
	}

}
