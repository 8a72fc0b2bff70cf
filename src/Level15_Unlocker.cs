/*
 * Marks level 15 cleared when the player reaches this trigger.
 */
using UnityEngine;

public class Level15_Unlocker : MonoBehaviour
{
    public GameObject WinMenu;

    public virtual void  OnTriggerEnter ( Collider other  ){
        if (other.gameObject.tag == "Player"){
            PlayerPrefs.SetInt("SavedLevel15", 15);
            WinMenu.active = true;
            // Destroys the first Player-tagged object found, which may differ from other.
            Destroy(GameObject.FindWithTag("Player"));
        }
    }
}
