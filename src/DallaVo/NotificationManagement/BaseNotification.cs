namespace DallaVo.NotificationManagement
{
    /// <summary>
    /// Base of every notification; each kind is its own subclass carrying its data.
    /// </summary>
    public class BaseNotification
    {
    }
}
