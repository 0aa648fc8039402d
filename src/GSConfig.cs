/*
 * Static fields hold the sign-in flag and the leaderboard and achievement identifiers, shared by
 * all code without an instance; the private handler sets the flag, and the lifecycle methods are
 * empty.
 */
using UnityEngine;

public class GSConfig : MonoBehaviour {

    /// <summary>
    /// Starts false and becomes true only in authenticationSucceededEvent; nothing here sets it
    /// back to false.
    /// </summary>
    public static bool isSignG;

    public GSConfig()
    {

    }

    public static string LB_1 = "YOUR_LEADERBOARD_ID_1";
    public static string ACH_1 = "YOUR_ACHIEVEMENT_ID_1";
    public static string ACH_2 = "YOUR_ACHIEVEMENT_ID_2";
    public static string ACH_3 = "YOUR_ACHIEVEMENT_ID_3";
    public static string ACH_4 = "YOUR_ACHIEVEMENT_ID_4";
    public static string ACH_5 = "YOUR_ACHIEVEMENT_ID_5";



    void Start () {

    }

    void Update()
    {
    }

    void OnDisable()
    {
    }


    private void authenticationSucceededEvent(string param)
    {
        isSignG = true;
    }

    //-----------------------
    //アチーブメントチェック
    public static void checkAchievments()
    {
    }
}
