/*
 * Storage that reports UiConfigurationDataStorageAsset as its asset type, pairing it with that
 * asset class.
 */
using System;
using DallaVo.Ui;

namespace Template
{
	public class UiConfigurationDataStorage : UiDataStorage
    {
        #region Properties
        public override Type AssetType { get { return typeof(UiConfigurationDataStorageAsset); } }
        #endregion
    }
}
