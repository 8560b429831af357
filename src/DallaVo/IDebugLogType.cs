namespace DallaVo
{
    /// <summary>
    /// Empty marker for types that write debug log output.
    /// </summary>
    public interface IDebugLogType
    {
    }
}
