/*
 * Notification that carries the result of a social platform's authentication attempt, namely which
 * platform it was and whether it succeeded.
 */
using DallaVo.NotificationManagement;

namespace DallaVo.Social
{
    public class NotificationAuthenticatedSocialPlatform : BaseNotification
    {
        /// <summary>
        /// Both readonly fields are set once in the constructor and cannot change afterwards.
        /// </summary>
        public readonly bool AuthenticationSuccess;
        public readonly SocialPlatform SocialPlatform;

        public NotificationAuthenticatedSocialPlatform(SocialPlatform socialPlatform, bool authenticationSuccess)
        {
            SocialPlatform = socialPlatform;
            AuthenticationSuccess = authenticationSuccess;
        }
    }
}
