/*
 * Streak panel node references: back, streak and upload buttons, layout nodes, page and grid
 * lists, a streak day count, and per-game cell nodes.
 */
using DallaVo.Ui;

namespace Template
{
    public class UiDataPanelStreak : UiDataStorageNodePanel
    {
	    public UiDataStorageNodeButton backButton = null;
        public UiDataStorageNodeButton streakButton = null;
        public UiDataStorageNodeButton uploadButton = null;
	    
	    public UiDataStorageNodeTransform gamesSectionTransform = null;
	    public UiDataStorageNodeAspectRatioFitter aspectRatioFitter = null;
	    
	    public UiDataStorageNodeList pageList = null;
	        
	    public UiDataStorageNodeList gridList = null;
	    public UiDataStorageNodeCell gameCell = null;
	            
	    public UiDataStorageNodeNumberText streakDayCount = null;
	    public UiDataStorageNodeText streakDaysText = null;
	    
	    /// <summary>
	    /// Each game cell shows an icon through an image URL node, a high score, a button and a
	    /// played toggle.
	    /// </summary>
	    public UiDataStorageNodeImageUrl gameIcon = null;
	    public UiDataStorageNodeNumberText gameHighScore = null;
	        
	    public UiDataStorageNodeButton gameButton = null;
	    public UiDataStorageNodeSelectorToggle gamePlayedToggle = null;
    }
}
