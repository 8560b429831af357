/*
 * Tips panel node references: root canvas and canvas group, a tap button, title and body texts,
 * page number and count, and toggles for the title and page.
 */
using DallaVo.Ui;

namespace Template
{
    public class UiDataPanelTips : UiDataStorageNodePanel
    {
	    public UiDataStorageNodeCanvas rootCanvas = null;
	    public UiDataStorageNodeCanvasGroup rootCanvasGroup = null;
	    
	    public UiDataStorageNodeButton tapButton = null;
	    
	    public UiDataStorageNodeText titleText = null;
	    public UiDataStorageNodeText bodyText = null;
	    
	    public UiDataStorageNodeNumberText pageNumber = null;
	    public UiDataStorageNodeNumberText pageCount = null;
	    
	    public UiDataStorageNodeSelectorToggle titleSelector = null;
	    public UiDataStorageNodeSelectorToggle pageSelector = null;
    }
}
