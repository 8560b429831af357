/*
 * Gathers the store panel's node references: navigation and layout, paged product lists, a
 * per-product cell template, a single-product purchase area and the purchase effect. Every field
 * is public and starts null, and the class adds no behaviour.
 */
using DallaVo.Ui;

namespace Template
{
    public class UiDataPanelStore : UiDataStorageNodePanel
    {
	    public UiDataStorageNodeButton backButton = null;
	    public UiDataStorageNodeAnimate rootAnimate = null;
	    
	    public UiDataStorageNodeTransform gamesSectionTransform = null;
	    
	    public UiDataStorageNodeAspectRatioFitter aspectRatioFitter = null;
	    
	    public UiDataStorageNodeText pageTitle = null;
	    public UiDataStorageNodeText pageSubtitle = null;
	    
	    /// <summary>
	    /// Two page lists, pageListX9 and pageListX4, sit beside a single grid list.
	    /// </summary>
	    public UiDataStorageNodeList pageListX9 = null;
	    public UiDataStorageNodeList pageListX4 = null;
	        
	    public UiDataStorageNodeList gridList = null;
        /// <summary>
        /// Cell-level nodes give each product an icon, button, name and transform, with
        /// productState chosen by TemplateGameManager.StoreProductState and a material value kept
        /// for unpurchased products.
        /// </summary>
        public UiDataStorageNodeCell productCell = null;
        public UiDataStorageNodeScrollViewPageSnap productsPageSnap = null;
        public UiDataStorageNodeMaterialValue unpurchasedProductMaterial = null;
        public UiDataStorageNodeImage productIcon = null;
        public UiDataStorageNodeButton productButton = null;
        public UiDataStorageNodeText productName = null;
        public UiDataStorageNodeSelectorStoreProductState productState = null;
        public UiDataStorageNodeTransform productTransform = null;
	        
        // Single Product Page
        public UiDataStorageNodeNumberText cost = null;
        public UiDataStorageNodeNumberCountText currency = null;
	    public UiDataStorageNodeNumberText reward = null;
        public UiDataStorageNodeButton purchaseButton = null;
        public UiDataStorageNodeText purchaseText = null;
        
	    public UiDataStorageNodeButton rewardButton = null;
        public UiDataStorageNodeText rewardText = null;
        public UiDataStorageNodeSelectorToggle rewardAvailableSelector = null;
	        
	    // Purchase Flow
	    public UiDataStorageNodeBounce purchaseBounce = null;

	    public UiDataStorageNodeTransform purchaseEffectTransform = null;
	    public UiDataStorageNodeBounce purchaseEffectBounce = null;
	    /// <summary>
	    /// Holds a UiDataStorageNodeBounce.Animation value through the enumeration value type
	    /// defined for it.
	    /// </summary>
	    public UiDataStorageNodeBounceAnimationValue purchaseEffectBounceAnimation = null;
	    
	    public UiDataStorageNodeSelectorToggle purchaseEffectSelector = null;
	    public UiDataStorageNodeAnimate purchaseEffectAnimation = null;
	    
	    public UiDataStorageNodeImage purchaseEffectImage = null;
	    public UiDataStorageNodeButton purchaseEffectButton = null;
	    public UiDataStorageNodeText puchaseEffectProductText = null;
	    /// <summary>
	    /// Prefab node for the purchase effect, next to its image, button and product text.
	    /// </summary>
	    public UiDataStorageNodePrefab purchaseEffectPrefab = null;
	    
	    /// <summary>
	    /// Badge toggle and number text for purchases.
	    /// </summary>
	    public UiDataStorageNodeSelectorToggle purchaseBadgeSelector = null;
	    public UiDataStorageNodeNumberText purchaseBadgeText = null;
    }
}
