/*
 * Clicking this object loads the skills scene and logs a message.
 */
using UnityEngine;

public class Skills : MonoBehaviour {
	
    void OnMouseDown()
    {
        Application.LoadLevel("SkillsScene");
        Debug.Log("SkillsScene_Tıkladın");
    }
}
