/*
 * Shows or hides lock overlays on a level-select screen from saved progress. Start copies each
 * SavedLevelN value from PlayerPrefs into levelReachedN, then Update checks every field against
 * its level number each frame and switches the matching overlay off or on. Start runs before the
 * first Update, so the first frame already reflects saved progress.
 */
using UnityEngine;

public class MenuLevelLock : MonoBehaviour
{
    /// <summary>
    /// Overlay objects for levels 2 to 12; LockedLevelN is hidden once levelReached for level N-1
    /// holds N-1.
    /// </summary>
    public GameObject LockedLevel2;
    public GameObject LockedLevel3;
    public GameObject LockedLevel4;
    public GameObject LockedLevel5;
    public GameObject LockedLevel6;
    public GameObject LockedLevel7;
    public GameObject LockedLevel8;
    public GameObject LockedLevel9;
    public GameObject LockedLevel10;
    public GameObject LockedLevel11;
    public GameObject LockedLevel12;
    /// <summary>
    /// Filled in Start; levelReachedN holds N after the level N unlocker has saved its key, or 0 if
    /// that key was never saved.
    /// </summary>
    public int levelReached1;
    public int levelReached2;
    public int levelReached3;
    public int levelReached4;
    public int levelReached5;
    public int levelReached6;
    public int levelReached7;
    public int levelReached8;
    public int levelReached9;
    public int levelReached10;
    public int levelReached11;
    public int levelReached12;

    /// <summary>
    /// Each pair maps levelReachedN to LockedLevel(N+1); any value other than N or 0 leaves that
    /// overlay as it already was.
    /// </summary>
    public virtual void  Update (){
        // Example: SavedLevel1 stored as 1 gives levelReached1 == 1, so LockedLevel2 is
        // deactivated; with no saved key the field is 0 and LockedLevel2 stays active.
        if (levelReached1 == 1)
            LockedLevel2.active = false;
        else
        if (levelReached1 == 0)
            LockedLevel2.active = true;
        if (levelReached2 == 2)
            LockedLevel3.active = false;
        else
        if (levelReached2 == 0)
            LockedLevel3.active = true;
        if (levelReached3 == 3)
            LockedLevel4.active = false;
        else
        if (levelReached3 == 0)
            LockedLevel4.active = true;
        if (levelReached4 == 4)
            LockedLevel5.active = false;
        else
        if (levelReached4 == 0)
            LockedLevel5.active = true;
        if (levelReached5 == 5)
            LockedLevel6.active = false;
        else
        if (levelReached5 == 0)
            LockedLevel6.active = true;
        if (levelReached6 == 6)
            LockedLevel7.active = false;
        else
        if (levelReached6 == 0)
            LockedLevel7.active = true;
        if (levelReached7 == 7)
            LockedLevel8.active = false;
        else
        if (levelReached7 == 0)
            LockedLevel8.active = true;
        if (levelReached8 == 8)
            LockedLevel9.active = false;
        else
        if (levelReached8 == 0)
            LockedLevel9.active = true;
        if (levelReached9 == 9)
            LockedLevel10.active = false;
        else
        if (levelReached9 == 0)
            LockedLevel10.active = true;
        if (levelReached10 == 10)
            LockedLevel11.active = false;
        else
        if (levelReached10 == 0)
            LockedLevel11.active = true;
        if (levelReached11 == 11)
            LockedLevel12.active = false;
        else
        if (levelReached11 == 0)
            LockedLevel12.active = true;
    }

    /// <summary>
    /// Reads progress once, when this component starts; values saved afterwards are not picked up
    /// by this instance.
    /// </summary>
    public virtual void  Start (){
        // PlayerPrefs.GetInt returns 0 for a missing key, which Update treats as locked.
        levelReached1 = PlayerPrefs.GetInt("SavedLevel1");
        levelReached2 = PlayerPrefs.GetInt("SavedLevel2");
        levelReached3 = PlayerPrefs.GetInt("SavedLevel3");
        levelReached4 = PlayerPrefs.GetInt("SavedLevel4");
        levelReached5 = PlayerPrefs.GetInt("SavedLevel5");
        levelReached6 = PlayerPrefs.GetInt("SavedLevel6");
        levelReached7 = PlayerPrefs.GetInt("SavedLevel7");
        levelReached8 = PlayerPrefs.GetInt("SavedLevel8");
        levelReached9 = PlayerPrefs.GetInt("SavedLevel9");
        levelReached10 = PlayerPrefs.GetInt("SavedLevel10");
        levelReached11 = PlayerPrefs.GetInt("SavedLevel11");
        levelReached12 = PlayerPrefs.GetInt("SavedLevel12");
    }
}
