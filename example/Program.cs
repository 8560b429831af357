/*
 * Parses every argument into an angle and an optional swipe and checks all of them before anything
 * is built. It then builds the scene once, advances one frame and plays the rounds in order on
 * that same scene through Round.Play. The exit code is 2 for bad or missing arguments, 1 when a
 * round has not ended within Round.MaxSeconds, and 0 when every round ends. For example, "30:-40"
 * gives angle 30 and swipe -40, "30" leaves the swipe null, and "30:1:2" is rejected.
 */
using System;
using System.Globalization;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// Builds the scene and plays one round per argument ANGLE[:SWIPE]: the aim arrow's angle in
    /// degrees when the player taps, and a sideways drag in pixels held during the flight.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            float[] angles = new float[args.Length];
            float?[] swipes = new float?[args.Length];
            for (int i = 0; i < args.Length; i++)
            {
                string[] parts = args[i].Split(':');
                // More than one colon gives three or more parts and is refused. An empty argument
                // splits to one empty part, which fails to parse.
                if (parts.Length > 2 || !TryParse(parts[0], out angles[i]))
                {
                    return Usage();
                }
                if (parts.Length == 2)
                {
                    if (!TryParse(parts[1], out float swipe))
                    {
                        return Usage();
                    }
                    swipes[i] = swipe;
                }
            }
            // This is checked after the loop because, with no arguments, the loop does nothing and
            // nothing has been rejected yet.
            if (args.Length == 0)
            {
                return Usage();
            }

            Host.Clear();
            GameScene scene = SceneBuilder.Build();
            Host.Frame();
            for (int i = 0; i < args.Length; i++)
            {
                // Echoes the angle text as typed rather than the parsed float, so the line shows
                // exactly what was given.
                Console.WriteLine("-- round " + (i + 1) + ": aim at " + args[i].Split(':')[0] + " degrees"
                    + (swipes[i].HasValue ? ", swipe " + swipes[i] + " px" : string.Empty));
                if (!Round.Play(scene, angles[i], swipes[i]))
                {
                    Console.WriteLine("round " + (i + 1) + " has not ended after " + Round.MaxSeconds + " seconds of game time");
                    return 1;
                }
            }
            return 0;
        }

        private static bool TryParse(string text, out float value)
        {
            // The invariant culture makes "2.5" parse on any machine. NumberStyles.Float also
            // accepts a sign and an exponent, as in "-1e1".
            return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        private static int Usage()
        {
            Console.Error.WriteLine("usage: dotnet run --project example -- ANGLE[:SWIPE] ...  (ANGLE in degrees, SWIPE in pixels)");
            return 2;
        }
    }
}
