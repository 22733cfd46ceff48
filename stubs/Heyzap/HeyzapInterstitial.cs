// A plain stand-in for the Heyzap ad service: no ad is fetched or shown; Show writes a line.
using System;

namespace Heyzap
{
    public static class HeyzapInterstitial
    {
        public static void Show()
        {
            Console.WriteLine("Heyzap interstitial shown");
        }
    }
}
