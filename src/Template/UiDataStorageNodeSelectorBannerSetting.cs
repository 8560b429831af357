/*
 * Selector node keyed by RuntimeConfiguration.BannerSetting values; adds nothing to its generic
 * base.
 */
using DallaVo.Ui;

namespace Template
{
    public class UiDataStorageNodeSelectorBannerSetting : UiDataStorageNodeSelectorEnumeration<RuntimeConfiguration.BannerSetting>
	{
	}
}
