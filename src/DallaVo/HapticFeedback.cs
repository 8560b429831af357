/*
 * Static entry points for impact, notification and selection vibration, each of which returns at
 * once when the shared enabled flag is false.
 */
using UnityEngine;

namespace DallaVo
{
    public static class HapticFeedback
    {
        public static bool enabled = true;
        /// <summary>
        /// Recomputed on each read and always false, whatever enabled holds.
        /// </summary>
        public static bool Available => false;

        public enum ImpactStyle { Light, Medium, Heavy }
        public enum NotificationType { Success, Warning, Error }

        public static void ImpactVibrate(ImpactStyle style)
        {
            if (!enabled) return;
        }
        public static void NotificationVibrate(NotificationType type)
        {
            if (!enabled) return;
        }
        public static void SelectionVibrate()
        {
            if (!enabled) return;
        }
    }
}
