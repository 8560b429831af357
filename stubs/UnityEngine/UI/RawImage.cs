// Stand-in for Unity's UnityEngine.UI.RawImage: the screen is the console, so a UI picture that
// changes prints one line.
using System;

namespace UnityEngine.UI
{
    public class RawImage : Behaviour
    {
        private Texture2D shown;

        public Texture2D texture
        {
            get { return shown; }
            set
            {
                shown = value;
                Console.WriteLine("[image] " + name + ": " + (value ? value.name : "(none)"));
            }
        }
    }
}
