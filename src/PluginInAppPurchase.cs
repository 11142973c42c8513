/*
 * Declares a leaderboard time-scope enum and the callback interface a purchase plugin reports to,
 * with a completed and a failed method each for reading products and for buying.
 */
using UnityEngine;
using System.Security.Cryptography;
using System.Collections.Generic;

public enum GameCenterLeaderboardTimeScope {
	Today,
	Week,
	AllTime
}

public interface InAppPurchasseCallback{
	void ReadProductRequestCompleted(InAppProduct product);
	void ReadProductListRequestCompleted(Dictionary<string, InAppProduct> products);
	void ReadProductRequestFailed(string errorMsg);
	void BuyProductRequestCompleted(InAppTransaction transaction);
	void BuyProductRequestFailed(string errorMsg);
}
