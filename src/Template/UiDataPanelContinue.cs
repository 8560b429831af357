/*
 * Continue panel references: continue and no-thanks buttons with a progress number, plus score and
 * high score texts.
 */
using DallaVo.Ui;

namespace Template
{
	public class UiDataPanelContinue : UiDataStorageNodePanel
	{
        public UiDataStorageNodeButton continueButton = null;
        public UiDataStorageNodeProgressNumber continueProgress = null;
        public UiDataStorageNodeButton noThanksButton = null;

        /// <summary>
        /// menuSelector chooses by TemplateGameManager.MenuState, the enumeration behind
        /// UiDataStorageNodeSelectorMenu.
        /// </summary>
        public UiDataStorageNodeSelectorMenu menuSelector = null;
        public UiDataStorageNodeNumberText score = null;
        public UiDataStorageNodeNumberText highScore = null;
        public UiDataStorageNodeSelectorToggle scoreSelector = null;
    }
}
