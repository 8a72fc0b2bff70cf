/*
 * Marks level 10 cleared when the player reaches this trigger.
 */
using UnityEngine;

public class Level10_Unlocker : MonoBehaviour
{
    public GameObject WinMenu;

    public virtual void  OnTriggerEnter ( Collider other  ){
        if (other.gameObject.tag == "Player"){
            PlayerPrefs.SetInt("SavedLevel10", 10);
            WinMenu.active = true;
            // Destroys the first Player-tagged object found, which may differ from other.
            Destroy(GameObject.FindWithTag("Player"));
        }
    }
}
