// Stand-in for Nice Vibrations (MoreMountains.NiceVibrations): there is no device here, so a haptic
// is printed.
using System;

namespace MoreMountains.NiceVibrations
{
    public enum HapticTypes
    {
        HeavyImpact
    }

    public static class MMVibrationManager
    {
        public static void Haptic(HapticTypes type)
        {
            Console.WriteLine("[haptic] " + type);
        }
    }
}
