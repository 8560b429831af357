/*
 * Enumeration value node holding a UiDataStorageNodeBounce.Animation; adds nothing to its generic
 * base.
 */
using DallaVo.Ui;
using UnityEngine;

namespace Template
{
    public class UiDataStorageNodeBounceAnimationValue : UiDataStorageNodeEnumerationValue<UiDataStorageNodeBounce.Animation>
    {
	}
}
