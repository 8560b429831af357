using DallaVo.Ui;

namespace Template
{
	/// <summary>
	/// Toggle that shows the incremental screen's first-time hint while it is on.
	/// </summary>
	public class UiDataStorageNodeSelectorIncrementalFTUE : UiDataStorageNodeSelectorToggle
	{
	}
}
