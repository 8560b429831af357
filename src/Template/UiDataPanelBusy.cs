/*
 * Busy panel holding only a root canvas node reference, initially null.
 */
using DallaVo.Ui;

namespace Template
{
	public class UiDataPanelBusy : UiDataStorageNodePanel
    {
	    public UiDataStorageNodeCanvas rootCanvas = null;
    }
}
