/*
 * Holds the bonus panel's node references: root canvas, animate node, close and proceed buttons,
 * each starting null.
 */
using DallaVo.Ui;

namespace Template
{
    public class UiDataPanelBonus : UiDataStorageNodePanel
    {
	    public UiDataStorageNodeCanvas rootCanvas = null;
        public UiDataStorageNodeAnimate bonusAnimate = null;

        public UiDataStorageNodeButton closeButton = null;
        public UiDataStorageNodeButton proceedButton = null;
    }
}
