/*
 * Runs the rating for a 100-degree conductor in 40-degree air, then the temperature search for a
 * fixed current; neither result is printed.
 */
using System;
namespace CalculationLibrary
{
    class Test
    {
        static void Main(string[] args)
        {
            double I= SteadyStateCalculation.GetConductorThermalRating(100,40,28.12,0.61,90,0,0.5,AtmosphericClarity.Clear,0.5,30,90, Month.June,10,11);
            double T = SteadyStateCalculation.GetConductorTemperature(991.9025, 40, 28.12, 0.61, 90, 0, 0.5, AtmosphericClarity.Clear, 0.5, 30, 90, Month.June, 10, 11);
            Console.ReadKey();
        }
    }
}
