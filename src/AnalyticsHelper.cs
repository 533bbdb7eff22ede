/*
 * Records named gameplay and store events by sending each one to two analytics services at once.
 * Every public method fills a dictionary of parameters under a fixed event name and hands it to
 * LogForAllAnalytics. That method sends the same data to Unity Analytics as a custom event and
 * then to Firebase Analytics. The class keeps no state, so the methods can be called in any order.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class AnalyticsHelper : MonoBehaviour
{
    /// <summary>
    /// GameOver and MissionCompleted send the same four keys and differ only in event name, so a
    /// key changed in one should match the other.
    /// </summary>
    public static void LogGameOver(string level_id, int distance, string car_id, int car_health_level)
    {
        var name = "GameOver";
        var data = new Dictionary<string, object>
        {
            { "level_id", level_id },
            { "car_id", car_id },
            { "car_health_level", car_health_level },
            { "distance", distance },
        };
        LogForAllAnalytics(name, data);
    }

    public static void LogMissionCompleted(string level_id, int distance, string car_id, int car_health_level)
    {
        var name = "MissionCompleted";
        var data = new Dictionary<string, object>
        {
            { "level_id", level_id },
            { "car_id", car_id },
            { "car_health_level", car_health_level },
            { "distance", distance },
        };
        LogForAllAnalytics(name, data);
    }
    public static void LogBuyCar(string car_id)
    {
        var name = "BuyCar";
        var data = new Dictionary<string, object>
        {
            { "car_id", car_id },
        };
        LogForAllAnalytics(name, data);
    }
    public static void LogBuyCarHealthUpgrade(string car_id, int health_upgrade)
    {
        var name = "BuyCarHealthUpgrade";
        var data = new Dictionary<string, object>
        {
            { "car_id", car_id },
            { "health_upgrade", health_upgrade },
        };
        LogForAllAnalytics(name, data);
    }

    public static void LogPurchase(string iap_id)
    {
        var name = "Purchase";
        var data = new Dictionary<string, object>
        {
            { "iap_id", iap_id },
        };
        LogForAllAnalytics(name, data);
    }

    /// <summary>
    /// Events without parameters still pass an empty dictionary, which gives Firebase a zero-length
    /// parameter array.
    /// </summary>
    public static void LogRewardPresentShown()
    {
        var name = "RewardPresentShown";
        var data = new Dictionary<string, object>
        {

        };
        LogForAllAnalytics(name, data);
    }

    public static void LogRewardAdWatched()
    {
        var name = "RewardAdWatched";
        var data = new Dictionary<string, object>
        {

        };
        LogForAllAnalytics(name, data);
    }

    public static void LogRateMeClicked()
    {
        var name = "RateMeClicked";
        var data = new Dictionary<string, object>
        {

        };
        LogForAllAnalytics(name, data);
    }

    public static void LogRateMeShown()
    {
        var name = "RateMeShown";
        var data = new Dictionary<string, object>
        {

        };
        LogForAllAnalytics(name, data);
    }

    public static void LogOpenShop()
    {
        var name = "OpenShop";
        var data = new Dictionary<string, object>
        {

        };
        LogForAllAnalytics(name, data);
    }

    /// <summary>
    /// Unity Analytics is called first, and Firebase gets the same event name afterwards.
    /// </summary>
    private static void LogForAllAnalytics(string name, IDictionary<string,object> data)
    {
        AnalyticsEvent.Custom(name, data);

        
        // The array is sized from the key count, so each dictionary pair fills one slot, with i
        // pointing at the next free slot.
        var firebaseData = new Firebase.Analytics.Parameter[data.Keys.Count];
        int i = 0;
        foreach (var pair in data)
        {
            // Values are always converted to strings for Firebase, so a distance of 150 arrives
            // there as "150", while Unity receives the original int.
            firebaseData[i] = new Firebase.Analytics.Parameter(pair.Key, pair.Value.ToString());
            ++i;
        }

        Firebase.Analytics.FirebaseAnalytics.LogEvent(name, firebaseData);
    }
}
