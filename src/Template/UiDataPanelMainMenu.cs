/*
 * Gathers the main menu panel's node references: scores, navigation, streak, store tiers, reward,
 * labels, bounces, settings and name. Every field is public and starts null, and the class adds no
 * behaviour.
 */
using DallaVo.Ui;

namespace Template
{
    public class UiDataPanelMainMenu : UiDataStorageNodePanel
    {
	    public UiDataStorageNodeCanvas rootCanvas = null;
        public UiDataStorageNodeButton startButton = null;

        public UiDataStorageNodeImage logo = null;
        public UiDataStorageNodeNumberText highScore = null;
        public UiDataStorageNodeNumberText previousScore = null;
        public UiDataStorageNodeNumberText currency = null;
        
	    /// <summary>
	    /// Bitmask selector over UiDataStorageNodeSelectorNavigationBarBitmask.ButtonId, whose
	    /// flags cover NoAds, Leaderboards, Like, Upload, Rate, the three store buttons, Reward and
	    /// Settings.
	    /// </summary>
	    public UiDataStorageNodeSelectorNavigationBarBitmask navigationButtonMask = null;
	    
	    // Navigation
	    public UiDataStorageNodeButton shareButton = null;
	    public UiDataStorageNodeButton uploadButton = null;
	    public UiDataStorageNodeButton leaderboardButton = null;
	    public UiDataStorageNodeButton rateButton = null;
	    public UiDataStorageNodeButton noAdsButton = null;
	    
	    /// <summary>
	    /// Streak button with a selector, a notification selector and a notification count number
	    /// text.
	    /// </summary>
	    public UiDataStorageNodeButton streakButton = null;
	    public UiDataStorageNodeSelectorToggle streakSelector = null;
	    public UiDataStorageNodeSelectorToggle streakNotificationSelector = null;
	    public UiDataStorageNodeNumberText streakNoticationCount = null;
	    
	    /// <summary>
	    /// stateSelector chooses by TemplateGameManager.MenuState and bannerSelector by
	    /// RuntimeConfiguration.BannerSetting, through the selector classes defined for those
	    /// enums.
	    /// </summary>
	    public UiDataStorageNodeSelectorMenu stateSelector = null;
	    public UiDataStorageNodeSelectorBannerSetting bannerSelector = null;

	    public UiDataStorageNodeSelectorToggle extraLifeSelector = null;
	    public UiDataStorageNodeButton extraLifeButton = null;
	    
	    // Start
	    public UiDataStorageNodeSelectorToggle startButtonSelector = null;
	    public UiDataStorageNodeSelectorToggle scoreSelector = null;
	    public UiDataStorageNodeSelectorToggle currencySelector = null;
	    
	    // Store
        public UiDataStorageNodeButton storeBasicButton = null;
        public UiDataStorageNodeButton storePremiumButton = null;
        public UiDataStorageNodeButton storeEnvironmentButton = null;

        public UiDataStorageNodeSelectorToggle storeBasicButtonBadgeSelector = null;
        public UiDataStorageNodeSelectorToggle storePremiumButtonBadgeSelector = null;
        public UiDataStorageNodeSelectorToggle storeEnvironmentButtonBadgeSelector = null;

        public UiDataStorageNodeNumberText storeBasicBadgeText = null;
        public UiDataStorageNodeNumberText storePremiumBadgeText = null;
        public UiDataStorageNodeNumberText storeEnvironmentBadgeText = null;
	    
        /// <summary>
        /// Reward has a button, an amount text and rewardBounce in the Bounce group, but no label
        /// or backing image.
        /// </summary>
        public UiDataStorageNodeButton rewardButton = null;
        public UiDataStorageNodeNumberText rewardAmountText = null;


	    // Text
        public UiDataStorageNodeText likeText = null;
        public UiDataStorageNodeText uploadText = null;
        public UiDataStorageNodeText leaderboardText = null;
        public UiDataStorageNodeText rateText = null;

        public UiDataStorageNodeText storeBasicText = null;
        public UiDataStorageNodeText storePremiumText = null;
        public UiDataStorageNodeText storeEnvironmentText = null;
        public UiDataStorageNodeText noAdsText = null;
        
        // Images
        public UiDataStorageNodeImage likeTextBackingImage = null;
        public UiDataStorageNodeImage uploadTextBackingImage = null;
        public UiDataStorageNodeImage leaderboardTextBackingImage = null;
        public UiDataStorageNodeImage rateTextBackingImage = null;

        public UiDataStorageNodeImage storeBasicTextBackingImage = null;
        public UiDataStorageNodeImage storePremiumTextBackingImage = null;
        public UiDataStorageNodeImage storeEnvironmentTextBackingImage = null;
        public UiDataStorageNodeImage noAdsTextBackingImage = null;

        // Bounce
        public UiDataStorageNodeBounce likeBounce = null;
        public UiDataStorageNodeBounce uploadBounce = null;
        public UiDataStorageNodeBounce leaderboardBounce = null;
        public UiDataStorageNodeBounce rateBounce = null;

        public UiDataStorageNodeBounce storeBasicBounce = null;
        public UiDataStorageNodeBounce storePremiumBounce = null;
        public UiDataStorageNodeBounce storeEnvironmentBounce = null;
        
        public UiDataStorageNodeBounce rewardBounce = null;
        public UiDataStorageNodeBounce noAdsBounce = null;
	    
	    // Settings
	    public UiDataStorageNodeButton settingsButton = null;
	    public UiDataStorageNodeSelectorToggle settingsMenuSelector = null;
	    
	    public UiDataStorageNodeButton soundButton = null;
        public UiDataStorageNodeSelectorToggle soundEnabledSelector = null;
        
	    public UiDataStorageNodeButton hapticButton = null;
        public UiDataStorageNodeSelectorToggle hapticEnabledSelector = null;

        // Name
        public UiDataStorageNodeButton nameButton = null;
        public UiDataStorageNodeRawText nameText = null;
        
	    public UiDataStorageNodeAnimate settingsMenuAnimate = null;
	    /// <summary>
	    /// Bitmask selector over TemplateGameManager.SettingsAvailability, so several availability
	    /// flags can be set together.
	    /// </summary>
	    public UiDataStorageNodeSelectorSettingsAvailability settingsAvailability = null;
    }
}
