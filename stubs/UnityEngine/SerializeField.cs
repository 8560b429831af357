// Stand-in for Unity's UnityEngine.SerializeField: marks a private field that the scene sets.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }
}
