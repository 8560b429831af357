using System;
using UnityEngine;

namespace DallaVo.Ui
{
    /// <summary>
    /// A panel: the component whose fields bind the panel's nodes.
    /// </summary>
    public class UiDataStorageNodePanel : UiDataStorageNode { }

    /// <summary>
    /// Binds a canvas.
    /// </summary>
    public class UiDataStorageNodeCanvas : UiDataStorageNode { }

    /// <summary>
    /// Binds a canvas group.
    /// </summary>
    public class UiDataStorageNodeCanvasGroup : UiDataStorageNode { }

    /// <summary>
    /// Binds an animation.
    /// </summary>
    public class UiDataStorageNodeAnimate : UiDataStorageNode { }

    /// <summary>
    /// Binds a button.
    /// </summary>
    public class UiDataStorageNodeButton : UiDataStorageNode { }

    /// <summary>
    /// Binds a progress shown as a number.
    /// </summary>
    public class UiDataStorageNodeProgressNumber : UiDataStorageNode { }

    /// <summary>
    /// Binds a text showing a number.
    /// </summary>
    public class UiDataStorageNodeNumberText : UiDataStorageNode { }

    /// <summary>
    /// Binds a text showing a number that counts to its value.
    /// </summary>
    public class UiDataStorageNodeNumberCountText : UiDataStorageNode { }

    /// <summary>
    /// Binds a localised text.
    /// </summary>
    public class UiDataStorageNodeText : UiDataStorageNode { }

    /// <summary>
    /// Binds a text shown as given, without localisation.
    /// </summary>
    public class UiDataStorageNodeRawText : UiDataStorageNode { }

    /// <summary>
    /// Binds an image.
    /// </summary>
    public class UiDataStorageNodeImage : UiDataStorageNode { }

    /// <summary>
    /// Binds an image picked from a sequence of images.
    /// </summary>
    public class UiDataStorageNodeImageSequence : UiDataStorageNode { }

    /// <summary>
    /// Binds an image loaded from a URL.
    /// </summary>
    public class UiDataStorageNodeImageUrl : UiDataStorageNode { }

    /// <summary>
    /// Binds a transform.
    /// </summary>
    public class UiDataStorageNodeTransform : UiDataStorageNode { }

    /// <summary>
    /// Binds an aspect ratio fitter.
    /// </summary>
    public class UiDataStorageNodeAspectRatioFitter : UiDataStorageNode { }

    /// <summary>
    /// Binds a list of cells.
    /// </summary>
    public class UiDataStorageNodeList : UiDataStorageNode { }

    /// <summary>
    /// Binds a cell of a list.
    /// </summary>
    public class UiDataStorageNodeCell : UiDataStorageNode { }

    /// <summary>
    /// Binds a scroll view that snaps to pages.
    /// </summary>
    public class UiDataStorageNodeScrollViewPageSnap : UiDataStorageNode { }

    /// <summary>
    /// Binds a prefab.
    /// </summary>
    public class UiDataStorageNodePrefab : UiDataStorageNode { }

    /// <summary>
    /// Selects between two states, on and off.
    /// </summary>
    public class UiDataStorageNodeSelectorToggle : UiDataStorageNode { }

    /// <summary>
    /// Selects by one value of the enumeration T.
    /// </summary>
    public class UiDataStorageNodeSelectorEnumeration<T> : UiDataStorageNode where T : struct, Enum { }

    /// <summary>
    /// Selects by a set of bits of the [Flags] enumeration T.
    /// </summary>
    public class UiDataStorageNodeSelectorBitmaskEnumeration<T> : UiDataStorageNode where T : struct, Enum { }

    /// <summary>
    /// Binds a bounce played with one of its animations.
    /// </summary>
    public class UiDataStorageNodeBounce : UiDataStorageNode
    {
        /// <summary>
        /// The bounce animations.
        /// </summary>
        public enum Animation
        {
            Small,
            Large
        }
    }

    /// <summary>
    /// Holds a string.
    /// </summary>
    public class UiDataStorageNodeStringValue : UiDataStorageNodeValue<string> { }

    /// <summary>
    /// Holds a material.
    /// </summary>
    public class UiDataStorageNodeMaterialValue : UiDataStorageNodeValue<Material> { }

    /// <summary>
    /// Holds a value of the enumeration T.
    /// </summary>
    public class UiDataStorageNodeEnumerationValue<T> : UiDataStorageNodeValue<T> where T : struct, Enum { }
}
