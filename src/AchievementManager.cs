/*
 * Gathers the identifier strings for eleven achievements and two leaderboards, with the public
 * calls the game uses to report scores and achievements. Each id is written twice, once in an
 * array and once as a named constant, so a changed id has to be edited in both places.
 */
using UnityEngine;

public class AchievementManager : Singleton<AchievementManager> {

	/// <summary>
	/// Same order as the constants below. The first two entries are also the leaderboard ids. The
	/// last id is mixed case, unlike the rest, and C# string equality is case-sensitive.
	/// </summary>
	public static string[] ACHIEVEMENTS = new string[] {
	"com.eldara.chopchopkicker.greatestdistance",
	"com.eldara.chopchopkicker.thefortuneranking",
	"com.eldara.chopchopkicker.adrenalinerush",
	"com.eldara.chopchopkicker.golddigger",
	"com.eldara.chopchopkicker.worldexplorer",
	"com.eldara.chopchopkicker.dinofarmer",
	"com.eldara.chopchopkicker.upgrademaster",
	"com.eldara.chopchopkicker.feellikeabird",
	"com.eldara.chopchopkicker.shopkeeper",
	"com.eldara.chopchopkicker.headintheclouds",
	"com.eldara.chopchopkicker.GoldFarmer"
	};
	/// <summary>
	/// This initializer can use constants declared further down because const values are fixed at
	/// compile time, so declaration order does not matter here.
	/// </summary>
	public static string[] LEADERBOARDS = new string[] {
		LB_GREATEST_DISTANCE,
		LB_FORTUNE_RANKING
	};	
	public const string LB_GREATEST_DISTANCE = "com.eldara.chopchopkicker.greatestdistance";	
	public const string LB_FORTUNE_RANKING = "com.eldara.chopchopkicker.thefortuneranking";	
	public const string ADRENALINE_RUSH = "com.eldara.chopchopkicker.adrenalinerush";
	public const string GOLD_DIGGER = "com.eldara.chopchopkicker.golddigger";
	public const string WORLD_EXPLORER = "com.eldara.chopchopkicker.worldexplorer";
	public const string DINO_FARMER = "com.eldara.chopchopkicker.dinofarmer";
	public const string UPGRADE_MASTER = "com.eldara.chopchopkicker.upgrademaster";
	public const string FEEL_LIKE_A_BIRD = "com.eldara.chopchopkicker.feellikeabird";
	public const string SHOP_KEEPER = "com.eldara.chopchopkicker.shopkeeper";
	public const string HEAD_IN_THE_CLOUDS = "com.eldara.chopchopkicker.headintheclouds";
	public const string GOLD_FARMER = "com.eldara.chopchopkicker.GoldFarmer";

	private bool _adrenalineRush;
	private bool _feelLikeABird;
	private bool _headInTheClouds;
	private bool _goldDigger;
	private bool _megaRich;

	public void SubmitScoreDistance(int score) {

	}

	public void SubmitScoreFortune(int money) {

	}

	protected override void Init() {
	}

	public void Start () {
	}
	
	public static void RestoreFromPlayerPrefs () {
	}

	public void LaunchLeaderBoard() {
	}

	public void LaunchAchievementBoard() {
	}

	public void Loggin() {
	}

	private void UnlockAchievement(string achievementId) {
	}

	/// <summary>
	/// Overload that takes a completion percentage along with the id.
	/// </summary>
	private void UnlockAchievement(string achievementId, float percentage) {
	}

	private void SubmitHighScore(int score, string boardId) {
	}

	private void BackUpInPlayerPrefs(string achievementId, float percentage) {
	}

	private void BackUpInPlayerPrefs(int score, string boardId) {
	}

	public void AdrenalineRushAchivement() {
	}

	public void AchieveFeelLikeABird() {
	}

	public void AchieveHeadInTheClouds() {
	}

	public void AchieveGoldDigger() {
	}

	public void AchieveMegaRich() {
	}

	public void MaybeAchieveWorldExplorer() {
	}

	public void MaybeAchieveDinoFarmer() {
	}

	public void MaybeAchieveUpgradeMaster() {
	}

	public void MaybeAchieveShopKeeper() {
	}
}
