// Stand-in for Unity's base of the things a coroutine may yield.
namespace UnityEngine
{
    public class YieldInstruction
    {
    }
}
