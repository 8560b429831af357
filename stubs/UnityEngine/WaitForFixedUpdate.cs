// Stand-in for Unity's WaitForFixedUpdate: resumes a coroutine after the next physics step.
namespace UnityEngine
{
    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }
}
