// Stand-in for TextMeshPro's TMPro.TextMeshProUGUI: the screen is the console, so a UI text that
// changes prints one line.
using System;
using UnityEngine;

namespace TMPro
{
    public class TextMeshProUGUI : Behaviour
    {
        private string shown = string.Empty;

        public string text
        {
            get { return shown; }
            set
            {
                shown = value;
                Console.WriteLine("[text] " + name + ": " + value);
            }
        }
    }
}
