/*
 * Runs a sample thermal-rating and conductor-temperature calculation with fixed inputs, ignores
 * both results, then waits for a key.
 */
using System;

namespace CalculationLibrary
{
	class Test
	{
		static void Main(string[] args)
		{
			SteadyStateCalculation.GetConductorThermalRating(100, 40, 28.1, 0.61, 90, 100, 0.5, AtmosphericClarity.Clear, 0.5, 30, 90, Month.June, 10, 11);
			SteadyStateCalculation.GetConductorTemperature(991.9025, 40, 28.12, 0.61, 90, 0, 0.5, AtmosphericClarity.Clear, 0.5, 30, 90, Month.June, 10, 11);
			Console.ReadKey();
		}
	}
}
