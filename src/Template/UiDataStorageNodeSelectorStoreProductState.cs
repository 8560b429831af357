/*
 * Selector node keyed by TemplateGameManager.StoreProductState, with no members of its own.
 */
using DallaVo.Ui;

namespace Template
{
	public class UiDataStorageNodeSelectorStoreProductState : UiDataStorageNodeSelectorEnumeration<TemplateGameManager.StoreProductState>
	{
	}
}
