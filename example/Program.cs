// Plays the game's part: each line is a call that the game's scripts make when that event happens.
AnalyticsHelper.LogGameOver("desert_1", 250, "jeep", 2);
AnalyticsHelper.LogMissionCompleted("canyon_4", 56, "buggy", 0);
AnalyticsHelper.LogBuyCar("buggy");
AnalyticsHelper.LogBuyCarHealthUpgrade("buggy", 1);
AnalyticsHelper.LogPurchase("coins_pack_1");
AnalyticsHelper.LogOpenShop();
AnalyticsHelper.LogRewardPresentShown();
AnalyticsHelper.LogRewardAdWatched();
AnalyticsHelper.LogRateMeShown();
AnalyticsHelper.LogRateMeClicked();
