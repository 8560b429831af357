/*
 * Asset exposing one string setting, ContinueDescriptionParameter, backed by a serialized string
 * node: reads return the node's AssignedValue and writes go through its Override method.
 */
using DallaVo.Ui;
using UnityEngine;

namespace Template
{
	public class UiConfigurationDataStorageAsset : UiDataStorageAsset
    {
	    [SerializeField]
        private UiDataStorageNodeStringValue continueDescriptionParameterValue = null;
        
        #region Properties
        public string ContinueDescriptionParameter
        {
	        get { return continueDescriptionParameterValue.AssignedValue; }
	        set { continueDescriptionParameterValue.Override(value); }
	    }
        #endregion
	}
}
