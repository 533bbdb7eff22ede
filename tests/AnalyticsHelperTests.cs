using System;
using System.Linq;
using Firebase.Analytics;
using UnityEngine.Analytics;
using Xunit;

/// <summary>
/// The stand-ins' lists are shared, so all tests stay in this one class, which xunit runs one at a time.
/// </summary>
public class AnalyticsHelperTests
{
    public AnalyticsHelperTests()
    {
        // xunit builds a new instance for each test, so this clearing runs before every test.
        AnalyticsEvent.Events.Clear();
        FirebaseAnalytics.Events.Clear();
    }

    /// <summary>
    /// Unity gets each value with its own type, Firebase gets it as text, both in the same order.
    /// </summary>
    private static void AssertLastSentToBoth(string name, params (string Key, object Value)[] data)
    {
        var unity = AnalyticsEvent.Events.Last();
        var firebase = FirebaseAnalytics.Events.Last();
        Assert.Equal(name, unity.Name);
        Assert.Equal(name, firebase.Name);
        // The pairs are compared element by element, so order counts, and a boxed int 2 equals
        // only another int 2, not 2L or "2".
        Assert.Equal(data, unity.Data.Select(pair => (pair.Key, pair.Value)));
        // Each expected value is turned into text first, so for GameOver a distance of 250 must
        // reach Firebase as "250".
        Assert.Equal(data.Select(pair => (pair.Key, pair.Value.ToString())), firebase.Parameters.Select(parameter => (parameter.Name, parameter.Value)));
    }

    [Fact]
    public void GameOverReachesUnityTypedAndFirebaseAsText()
    {
        AnalyticsHelper.LogGameOver("desert_1", 250, "jeep", 2);
        AssertLastSentToBoth("GameOver", ("level_id", "desert_1"), ("car_id", "jeep"), ("car_health_level", 2), ("distance", 250));
    }

    [Fact]
    public void MissionCompletedIsNotLoggedAsGameOver()
    {
        AnalyticsHelper.LogMissionCompleted("canyon_4", 56, "buggy", 0);
        AssertLastSentToBoth("MissionCompleted", ("level_id", "canyon_4"), ("car_id", "buggy"), ("car_health_level", 0), ("distance", 56));
    }

    [Fact]
    public void PurchasesCarryTheirOwnNamesAndValues()
    {
        AnalyticsHelper.LogBuyCar("buggy");
        AssertLastSentToBoth("BuyCar", ("car_id", "buggy"));
        AnalyticsHelper.LogBuyCarHealthUpgrade("buggy", 3);
        AssertLastSentToBoth("BuyCarHealthUpgrade", ("car_id", "buggy"), ("health_upgrade", 3));
        AnalyticsHelper.LogPurchase("coins_pack_1");
        AssertLastSentToBoth("Purchase", ("iap_id", "coins_pack_1"));
    }

    [Fact]
    public void EventsWithNoDataAreStillSentUnderTheirOwnNames()
    {
        AnalyticsHelper.LogOpenShop();
        AssertLastSentToBoth("OpenShop");
        AnalyticsHelper.LogRewardPresentShown();
        AssertLastSentToBoth("RewardPresentShown");
        AnalyticsHelper.LogRewardAdWatched();
        AssertLastSentToBoth("RewardAdWatched");
        AnalyticsHelper.LogRateMeShown();
        AssertLastSentToBoth("RateMeShown");
        AnalyticsHelper.LogRateMeClicked();
        AssertLastSentToBoth("RateMeClicked");
    }

    [Fact]
    public void NullValueThrowsAfterUnityRecordedAndFirebaseGetsNothing()
    {
        // The two checks below expect Unity's event stored when the exception escapes, and
        // Firebase's list still empty.
        Assert.Throws<NullReferenceException>(() => AnalyticsHelper.LogBuyCar(null));
        Assert.Equal("BuyCar", Assert.Single(AnalyticsEvent.Events).Name);
        Assert.Empty(FirebaseAnalytics.Events);
    }
}
