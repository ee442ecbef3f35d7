using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.iOS;
using System.Collections.Generic;

/// <summary>
/// Registers the push service on start, turns push payloads into stored coins and unlocked trains,
/// tags the device as tester or not, and schedules local reminder notifications.
/// </summary>
public class PushNotificator : MonoBehaviour
{
    #region CONSTANTS

    #region PROPERTIES
    public static string PushTag = string.Empty;
    #endregion

    #endregion
    static int wklyNotificationID;
    private string notificationText = "Pushwoosh is not initialized";
    /// <summary>
    /// Init runs first so the service is set up before any tag is sent from imtester.
    /// </summary>
    void Start()
    {

        OneSignal.Init("YOUR_ONESIGNAL_APP_ID", "YOUR_GOOGLE_PROJECT_NUMBER", HandleNotification);

        OneSignal.EnableVibrate(false);
        OneSignal.EnableInAppAlertNotification(false);
        GameConfigs2015.TesterEventIm += imtester;
    }


    /// <summary>
    /// Sends the testertimuz tag as "1" or "0" so the push service can tell tester devices apart.
    /// </summary>
    void imtester(bool iam)
    {
        if (iam)
        {
            Debug.Log("I'm tester..");
            setPushTag("testertimuz", "1");
        }
        else
        {
            Debug.Log("I'm Not tester..");

            setPushTag("testertimuz", "0");
        }
    }

    static void HandleNotification(string message,Dictionary<string, object> additionalData, bool isActive)
    {
        MonoBehaviour.print("GameControllerExample:HandleNotification:message" + message);
        
        // Rewards are applied only when the payload carries extra data and isActive is false;
        // every other case just logs.
        if (additionalData != null && !isActive)
        {
            if (additionalData.ContainsKey("coins"))
            {
                int data_Coins;
                if (additionalData["coins"] != null && int.TryParse(additionalData["coins"].ToString(), out data_Coins))
                {
                    int total_Coins = PlayerPrefs.GetInt(GlobalVariables.sTotalCoinsAvaliable);
                    // The sum is done in long and clamped to the int range, so a stored 2147483600
                    // plus 100 saves 2147483647 instead of wrapping to a negative total.
                    long sum_Coins = (long)total_Coins + data_Coins;
                    total_Coins = (int)Math.Max(int.MinValue, Math.Min(int.MaxValue, sum_Coins));
                    PlayerPrefs.SetInt(GlobalVariables.sTotalCoinsAvaliable, total_Coins);
                    gameConfigs.mee.jarToast(additionalData["coins"].ToString()+" Coins added successfully..");
                }
            }
            if (additionalData.ContainsKey("train"))
            {
                int data_Train;
                // The unlock string holds one character per train, and the default marks only the
                // first of ten as unlocked.
                string storedstr = PlayerPrefs.GetString(GlobalVariables.sTrainsUnlockedString, "1000000000");
                // The index must fall inside the string, so with the default length of 10 a train
                // value of 10 or -1 is ignored.
                if (additionalData["train"] != null
                    && int.TryParse(additionalData["train"].ToString(), out data_Train)
                    && data_Train >= 0 && data_Train < storedstr.Length)
                {
                    // Remove then Insert replaces the character at data_Train with "1", so train 3
                    // turns 1000000000 into 1001000000.
                    string oldstr = storedstr.Remove(data_Train, 1);
                    string newstr = oldstr.Insert(data_Train, "1");
                    PlayerPrefs.SetString(GlobalVariables.sTrainsUnlockedString, newstr);
                    Debug.Log("trains push data "+PlayerPrefs.GetString(GlobalVariables.sTrainsUnlockedString));
                }
                
            }
        }
        else
        {
            Debug.Log("Push Opened=additiondataw=" + additionalData + " isActive=" + isActive);
        }
    }
    
    public static void setPushTag(string key,string value)
    {
        OneSignal.SendTag(key, value);
    }


    /// <summary>
    /// Pending notifications are cleared first, then five reminders are scheduled at 3, 6, 9, 12
    /// and 15 days, each 259200 seconds apart.
    /// </summary>
    public static void ShowLocalNotification(int seconds)
    {
        ClearLocalNotifications();

        for (int i = 1; i < 6; i++)
        {
            ShowWeeklyNotification(i * 3 * 24 * 60 * 60);
        }
    }

    public static void ClearLocalNotifications()
    {
        NotificationServices.CancelAllLocalNotifications();
    }

    static string[] localNotifList = new[]{
        "Yummy, Tasty, Delicious Pastries awaits you!",
        "Come back to Pastry Mania and play the next level!",
        "We miss you @ Pastry Mania",
        "Get ready to conquer Pastry World! Play Now!"
    };
    static string localNotifText = "Lives full - Come back to Pastry Mania..!";

    /// <summary>
    /// Picks one of the four messages at random, since Range's integer upper bound is exclusive,
    /// and schedules it the given number of seconds from now in local time.
    /// </summary>
    public static void ShowWeeklyNotification(int seconds)
    {
        int rnd = UnityEngine.Random.Range(0, localNotifList.Length);
        Debug.Log("----wklyNotification rnd::" + rnd);
        NotificationServices.ScheduleLocalNotification(new LocalNotification { fireDate = DateTime.Now.AddSeconds(seconds), alertBody = localNotifList[rnd] });

        if (PlayerPrefs.HasKey("wklyNotificationID"))
        {
            wklyNotificationID = PlayerPrefs.GetInt("wklyNotificationID");
        }
        PlayerPrefs.GetInt("wklyNotificationID", wklyNotificationID);

    }
}
