/*
 * Defines a fixed set of named string constants, each equal to its own field name, so callers can
 * refer to these entries by a checked identifier instead of repeating literal text.
 */
namespace MetaGame
{
    static public class Key
    {
        /// <summary>
        /// These are static readonly rather than const, so the values are read at run time and are
        /// not copied into other assemblies that use them when those assemblies are compiled.
        /// </summary>
        static public readonly string ScoreBaseConversionRate = "ScoreBaseConversionRate";
        static public readonly string InitialLevelScores = "InitialLevelScores";
        static public readonly string NextLevelScoreIncrement = "NextLevelScoreIncrement";
        static public readonly string LevelUpUpgrade0PercentIncrement = "LevelUpUpgrade0PercentIncrement";
        static public readonly string LevelUpCurrencyPercentIncrement = "LevelUpCurrencyPercentIncrement";
        static public readonly string UpgradeCostPercentIncrement = "UpgradeCostPercentIncrement";
        static public readonly string OfflineEarningSecondsConversionRate = "OfflineEarningSecondsConversionRate";
        static public readonly string MaxOfflineSeconds = "MaxOfflineSeconds";
        static public readonly string MinimumOfflineSecondsBeforeEarning = "MinimumOfflineSecondsBeforeEarning";
        static public readonly string DisplayInterstitialAfterTurns = "DisplayInterstitialAfterTurns";
        static public readonly string IncrementalFrequency = "IncrementalFrequency";
        static public readonly string FreeUpgradeAfterMissedRewarded = "FreeUpgradeAfterMissedRewarded";
        static public readonly string CurrencyRewardMultiplier = "CurrencyRewardMultiplier";
    }
}
