/*
 * Bitmask selector over TemplateGameManager.SettingsAvailability flags, with an empty body.
 */
using DallaVo.Ui;

namespace Template
{
    public class UiDataStorageNodeSelectorSettingsAvailability : UiDataStorageNodeSelectorBitmaskEnumeration<TemplateGameManager.SettingsAvailability> { }
}
