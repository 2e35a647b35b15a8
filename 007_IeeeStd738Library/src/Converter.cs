/*
 * Converts angles between degrees and radians by scaling with pi over 180, for the wind and solar
 * helpers.
 */
using System;

namespace IeeeStd738Library
{
    internal class Converter
    {
        public double ToRadians(double degrees)
        {
            return degrees * Math.PI / 180.0;
        }

        public double ToDegrees(double radians)
        {
            return radians * 180.0 / Math.PI;
        }
    }
}
