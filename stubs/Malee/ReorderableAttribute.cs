// Stand-in for Malee's ReorderableAttribute: how the editor draws a list; no effect here.
using System;

namespace Malee
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class ReorderableAttribute : Attribute
    {
        public ReorderableAttribute()
        {
        }

        public ReorderableAttribute(string elementNameProperty, string elementNameOverride, string elementIconPath)
        {
        }
    }
}
