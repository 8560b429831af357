/*
 * Notification that carries the AdType of a loaded advert, fixed at construction and exposed
 * read-only.
 */
using DallaVo.NotificationManagement;
using DallaVo.Utilities.Adverts;

namespace Template
{
	public class NotificationAdvertLoaded : BaseNotification
    {
	    public readonly AdType AdvertType;
	    
        public NotificationAdvertLoaded(AdType loadedAdvertType)
	    {
		    AdvertType = loadedAdvertType;
	    }
    }
}
