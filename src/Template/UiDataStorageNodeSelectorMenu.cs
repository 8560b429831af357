/*
 * Selector node keyed by TemplateGameManager.MenuState; adds nothing to its generic base.
 */
using DallaVo.Ui;

namespace Template
{
    public class UiDataStorageNodeSelectorMenu : UiDataStorageNodeSelectorEnumeration<TemplateGameManager.MenuState>
	{
	}
}
