// Stand-in for Unity's UnityEngine.TrailRenderer: the screen is the console, so a trail that starts
// or stops showing prints one line.
using System;

namespace UnityEngine
{
    public class TrailRenderer : Component
    {
        private bool isEmitting;

        public bool emitting
        {
            get { return isEmitting; }
            set
            {
                if (isEmitting != value)
                {
                    isEmitting = value;
                    Console.WriteLine("[trail] " + name + (value ? " on" : " off"));
                }
            }
        }

        public void Clear()
        {
        }
    }
}
