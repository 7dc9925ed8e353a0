/*
 * Maps a value linearly from one numeric range to another.
 */
using System;

namespace DravoRia.Components
{
    public static class _Utils
    {
        public static double Range(double inputMin, double inputMax, double outputMin, double outputMax, double inputValue)
        {
            // Slope times input plus offset: Range(0, 10, 0, 100, 5) gives 10*5 + 0 - 0 = 50.
            // Inputs outside the range extrapolate.
            return ((outputMax - outputMin) / (inputMax - inputMin)) * inputValue + outputMin - ((outputMax - outputMin) / (inputMax - inputMin)) * inputMin;
        }
    }
}
