/*
 * Abstract base for user profiles that implement both the DallaVo profile interface and Unity's
 * IUserProfile. It keeps the platform handed to the constructor and leaves identity, image, friend
 * status, state and invitation to subclasses.
 */
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace DallaVo.Social
{
    public abstract class DallaVoUserProfile : IDallaVoUserProfile, IUserProfile
    {
        /// <summary>
        /// Assigned only in the constructor and exposed read-only through socialPlatform.
        /// </summary>
        SocialPlatform cachedSocialPlatform;

        public DallaVoUserProfile(SocialPlatform initialSocialPlatform)
        {
            cachedSocialPlatform = initialSocialPlatform;
        }

        public SocialPlatform socialPlatform { get { return cachedSocialPlatform; } }

        public abstract void Invite();

        public abstract string id { get; }
        public abstract Texture2D image { get; }
        public abstract bool HasImage { get; }
        /// <summary>
        /// The completion callback is optional and defaults to null.
        /// </summary>
        public abstract void FetchImage(Action<bool> complete = null);
        public abstract bool isFriend { get; }
        public abstract UserState state { get; }
        public abstract string userName { get; }
    }
}
