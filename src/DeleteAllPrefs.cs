/*
 * Deletes every saved PlayerPrefs key when this object starts, resetting stored progress.
 */
using UnityEngine;

public class DeleteAllPrefs : MonoBehaviour
{
    public string Attention = "";

    public virtual void  Start(){
        PlayerPrefs.DeleteAll();
    }
}
