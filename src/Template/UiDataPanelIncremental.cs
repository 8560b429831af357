/*
 * Gathers the incremental panel's node references, grouped into top bar, scores, level-up,
 * collect, level info, upgrade and settings areas. Every field is public and starts null, and the
 * class adds no behaviour.
 */
using DallaVo.Ui;

namespace Template
{
	public class UiDataPanelIncremental : UiDataStorageNodePanel
    {
	    public UiDataStorageNodeCanvas rootCanvas = null;
	    
	    public UiDataStorageNodeText ftueText = null;
	    /// <summary>
	    /// Uses UiDataStorageNodeSelectorIncrementalFTUE, a selector type of its own, alongside
	    /// ftueText.
	    /// </summary>
	    public UiDataStorageNodeSelectorIncrementalFTUE ftueSelector = null;
	    
		// Top Bar
        public UiDataStorageNodeStringValue topBarCurrency = null;
        public UiDataStorageNodeImageSequence topBarIcon = null;
        public UiDataStorageNodeNumberText topBarLevel = null;

        /// <summary>
        /// Start and target scores use number text nodes, like the level, unlike the string-valued
        /// currency above.
        /// </summary>
        public UiDataStorageNodeNumberText topBarStartScore = null;
        public UiDataStorageNodeNumberText topBarTargetScore = null;

        // Current Score
        public UiDataStorageNodeNumberText currentScore = null;
	    public UiDataStorageNodeNumberText bestScore = null;
	        
        // Level Card
	    public UiDataStorageNodeCanvasGroup levelUpCanvas = null;

	    public UiDataStorageNodeText levelUpTitle = null;
	    public UiDataStorageNodeText levelUpBadgeLevelText = null;
	    public UiDataStorageNodeStringValue levelUpUpgradeBonusValue = null;
	    public UiDataStorageNodeStringValue levelUpCurrencyBonusValue = null;
	        
        // Collect Card
	    public UiDataStorageNodeCanvasGroup collectCanvas = null;

	    public UiDataStorageNodeText collectTitle = null;
	    public UiDataStorageNodeText collectDescription = null;
	    
        /// <summary>
        /// Currency, multiplied currency and both multipliers are all string values; the double
        /// button and toggle sit beside them.
        /// </summary>
        public UiDataStorageNodeStringValue collectCurrencyValue = null;
        public UiDataStorageNodeStringValue collectCurrencyMultipliedValue = null;
        public UiDataStorageNodeStringValue collectBaseMultiplierValue = null;
        public UiDataStorageNodeStringValue collectMultiplierValue = null;
        public UiDataStorageNodeButton collectDoubleButton = null;
	    public UiDataStorageNodeSelectorToggle collectDoubleToggle = null;
	            
        // Level Up Options Card
        public UiDataStorageNodeNumberText levelInfoCurrentLevel = null;
        public UiDataStorageNodeNumberText levelInfoNextLevel = null;
        public UiDataStorageNodeStringValue levelInfoCurrentUpgradeBonus = null;
        public UiDataStorageNodeStringValue levelInfoCurrentEarningsBonus = null;
        public UiDataStorageNodeStringValue levelInfoNextUpgradeBonus = null;
        public UiDataStorageNodeStringValue levelInfoNextEarningsBonus = null;
	        
        // Upgrade Options Card
        public UiDataStorageNodeCanvasGroup upgradeCanvas = null;

        /// <summary>
        /// Upgrades are numbered 0 to 2, each pairing a string cost with a number-text level;
        /// adding an upgrade means adding both fields.
        /// </summary>
        public UiDataStorageNodeStringValue upgrade0Cost = null;
        public UiDataStorageNodeNumberText upgrade0Level = null;
        
        public UiDataStorageNodeStringValue upgrade1Cost = null;
        public UiDataStorageNodeNumberText upgrade1Level = null;

        public UiDataStorageNodeStringValue upgrade2Cost = null;
	    public UiDataStorageNodeNumberText upgrade2Level = null;
	    
	    // Settings
	    public UiDataStorageNodeSelectorToggle settingsToggle = null;
	    public UiDataStorageNodeSelectorToggle settingsMenuToggle = null;
	    
	    public UiDataStorageNodeButton settingsButton = null;

	    /// <summary>
	    /// Sound, haptic and no-ads settings each pair a button with a toggle selector; restore
	    /// purchase has a button only.
	    /// </summary>
	    public UiDataStorageNodeButton soundSettingButton = null;
	    public UiDataStorageNodeSelectorToggle soundEnabledSelector = null;
	    
	    public UiDataStorageNodeButton hapticSettingButton = null;
	    public UiDataStorageNodeSelectorToggle hapticEnabledSelector = null;
	    
	    public UiDataStorageNodeButton noAdsButton = null;
	    public UiDataStorageNodeSelectorToggle noAdsSelector = null;

	    public UiDataStorageNodeButton restorePurchaseButton = null;
	    
	    public UiDataStorageNodeAnimate settingsAnimate = null;
	    public UiDataStorageNodeAnimate settingsMenuAnimate = null;
    }
}
