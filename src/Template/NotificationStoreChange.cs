/*
 * Notification with no payload; its type alone signals a store change.
 */
using DallaVo.NotificationManagement;

namespace Template
{
	public class NotificationStoreChange : BaseNotification
    {
        public NotificationStoreChange()
		{
		}
	}
}
