using System;
using System.Linq;

namespace CalculationLibrary
{
	/// <summary>
	/// This Enumeration contains the atmosphere types.
	/// </summary>
	public enum AtmosphericClarity
	{
		Clear,
		Industrial
	}

	/// <summary>
	/// This Enumeration contains the months of the year.
	/// </summary>
	public enum Month
	{
		January = 1,
		February,
		March,
		April,
		May,
		June,
		July,
		August,
		September,
		October,
		November,
		December
	}

	/// <summary>The Steady State calculation library of IEEE STD 738-2006.
	/// <para>Has public procedures to calculate the Conductor's Thermal Rating for given temperatures and temperature for given current values.</para>
	/// </summary>
	public static class SteadyStateCalculation
	{
		/// <summary>
		/// This procedure calculates the thermal rating for a conductor.
		/// </summary>
		/// <param name="Tc">Conductor's Maximum Temperature in °C</param>
		/// <param name="Ta">Ambient Temperature in °C</param>
		/// <param name="D">Diameter of the Conductor</param>
		/// <param name="Vw">Wind Speed</param>
		/// <param name="Fi">Wind Direction in degrees (0-90)</param>
		/// <param name="He">Elevation</param>
		/// <param name="E">Emissivity</param>
		/// <param name="Atm">Atmospheric Type</param>
		/// <param name="Alfa">Absorbtivity</param>
		/// <param name="Lat">Latitude</param>
		/// <param name="Z1">Line AZ</param>
		/// <param name="Month">Month of the year</param>
		/// <param name="Day">Day of the month</param>
		/// <param name="Hour">Hour</param>
		/// <returns>The Thermal Rating for the given conductor condtions</returns>
		public static double GetConductorThermalRating(double Tc, double Ta, double D, double Vw, double Fi, double He, double E, AtmosphericClarity Atm, double Alfa, double Lat, double Z1, Month Month, double Day, double Hour)
		{
			// Both angles become radians here, so the helpers take Fi and Lat in radians while the
			// public signatures take degrees.
			double RFi = ToRadians(Fi);
			double RLat = ToRadians(Lat);

			double qc1, qrad, qs;
			qc1 = GetConvectionHeatLoss(D, Tc, Ta, Vw, RFi, He);
			qrad = GetRadiatedHeatLoss(D, Tc, Ta, E);
			qs = GetSolarHeatGain(Atm, He, Alfa, D, RLat, Month, Day, Hour, Z1);

			// Resistance per unit length is a straight line through two points, 0.00007283 at 25
			// °C and 0.00008688 at 75 °C, extended beyond them. At Tc = 100 it gives 0.00007283 +
			// 0.000000281 * 75 = 0.000093905.
			double RAg = GetRessistanceAt(Tc, 25, 0.00007283, 75, 0.00008688);
			// Steady state means I²R equals convection plus radiation minus solar gain. If solar
			// gain exceeds the losses the root argument is negative and the result is NaN.
			double I = Math.Sqrt((qc1 + qrad - qs) / RAg);
			return I;
		}

		/// <summary>
		/// This procedure calculates the Temperature for given current values.
		/// </summary>
		/// <param name="I">Current Value in Amperes</param>
		/// <param name="Ta">Ambient Temperature in °C</param>
		/// <param name="D">Diameter of the Conductor</param>
		/// <param name="Vw">Wind Speed</param>
		/// <param name="Fi">Wind Direction in degrees (0-90)</param>
		/// <param name="He">Elevation</param>
		/// <param name="E">Emissivity</param>
		/// <param name="Atm">Atmospheric Type</param>
		/// <param name="Alfa">Absorbtivity</param>
		/// <param name="Z1">Line AZ</param>
		/// <param name="Month">Month of the year</param>
		/// <param name="Day">Day of the month</param>
		/// <param name="Hour">Hour</param>
		public static double GetConductorTemperature(double I, double Ta, double D, double Vw, double Fi, double He, double E, AtmosphericClarity Atm, double Alfa, double Lat, double Z1, Month Month, double Day, double Hour)
		{
			double RFi = ToRadians(Fi);
			double RLat = ToRadians(Lat);

			// Solar gain does not depend on conductor temperature, so it is worked out once before
			// the iteration.
			double qc1 = 0, qc2 = 0, qrad1 = 0, qrad2 = 0, qs = 0, Tc = 0;

			qs = GetSolarHeatGain(Atm, He, Alfa, D, RLat, Month, Day, Hour, Z1);

			// The secant search starts from 25 °C and 75 °C, the same two points that define the
			// resistance line.
			double Tcl = 25;
			double Tch = 75;

			qc1 = GetConvectionHeatLoss(D, Tcl, Ta, Vw, RFi, He);
			qrad1 = GetRadiatedHeatLoss(D, Tcl, Ta, E);
			qc2 = GetConvectionHeatLoss(D, Tch, Ta, Vw, RFi, He);
			qrad2 = GetRadiatedHeatLoss(D, Tch, Ta, E);
			double RAcl = GetRessistanceAt(Tcl, 25, 0.00007283, 75, 0.00008688);
			double RAch = GetRessistanceAt(Tch, 25, 0.00007283, 75, 0.00008688);

			// F is heat in minus heat out at a trial temperature. The conductor temperature is
			// where F reaches zero.
			double FValTcl = Math.Pow(I, 2) * RAcl + qs - qc1 - qrad1;
			double FValTch = Math.Pow(I, 2) * RAch + qs - qc2 - qrad2;

			// A secant step moves to where the straight line through the two (T, F) points crosses
			// zero. If both F values are equal the division by zero gives an infinite or NaN
			// temperature.
			Tc = Tch - FValTch * (Tch - Tcl) / (FValTch - FValTcl);

			// The loop stops once a step moves the estimate by 0.005 °C or less. The newest
			// estimate is always compared with the previous high point.
			while (Math.Abs(Tc - Tch) > 0.005)
			{
				// The oldest point is dropped, so each pass uses the two latest estimates, not a
				// bracketing pair.
				Tcl = Tch;
				Tch = Tc;

				qc1 = GetConvectionHeatLoss(D, Tcl, Ta, Vw, RFi, He);
				qrad1 = GetRadiatedHeatLoss(D, Tcl, Ta, E);
				qc2 = GetConvectionHeatLoss(D, Tch, Ta, Vw, RFi, He);
				qrad2 = GetRadiatedHeatLoss(D, Tch, Ta, E);
				RAcl = GetRessistanceAt(Tcl, 25, 0.00007283, 75, 0.00008688);
				RAch = GetRessistanceAt(Tch, 25, 0.00007283, 75, 0.00008688);

				FValTcl = Math.Pow(I, 2) * RAcl + qs - qc1 - qrad1;
				FValTch = Math.Pow(I, 2) * RAch + qs - qc2 - qrad2;

				Tc = Tch - FValTch * (Tch - Tcl) / (FValTch - FValTcl);
			}

			return Tc;
		}

		/// <summary>
		/// This procedure calculates the thermal rating for a conductor and returns all the Heat dynamic components.
		/// </summary>
		/// <param name="Tc">Conductor's Maximum Temperature in °C</param>
		/// <param name="Ta">Ambient Temperature in °C</param>
		/// <param name="D">Diameter of the Conductor</param>
		/// <param name="Vw">Wind Speed</param>
		/// <param name="Fi">Wind Direction in degrees (0-90)</param>
		/// <param name="He">Elevation</param>
		/// <param name="E">Emissivity</param>
		/// <param name="Atm">Atmospheric Type</param>
		/// <param name="Alfa">Absorbtivity</param>
		/// <param name="Lat">Latitude</param>
		/// <param name="Z1">Line AZ</param>
		/// <param name="Month">Month of the year</param>
		/// <param name="Day">Day of the month</param>
		/// <param name="Hour">Hour</param>
        /// <returns>Per Index: 0-Convection Heat Loss, 1-Radiated Heat Loss, 2-Solar Heat Gain, 3-Thermal Rating</returns>
		public static double[] GetFullConductorThermalRating(double Tc, double Ta, double D, double Vw, double Fi, double He, double E, AtmosphericClarity Atm, double Alfa, double Lat, double Z1, Month Month, double Day, double Hour)
		{
			double RFi = ToRadians(Fi);
			double RLat = ToRadians(Lat);

			double qc1, qrad, qs;
			qc1 = GetConvectionHeatLoss(D, Tc, Ta, Vw, RFi, He);
			qrad = GetRadiatedHeatLoss(D, Tc, Ta, E);
			qs = GetSolarHeatGain(Atm, He, Alfa, D, RLat, Month, Day, Hour, Z1);

			double RAg = GetRessistanceAt(Tc, 25, 0.00007283, 75, 0.00008688);
			double I = Math.Sqrt((qc1 + qrad - qs) / RAg);
			return new double[] { qc1, qrad, qs, I };
		}

        /// <summary>
        /// This procedure calculates the Temperature for given current values.
        /// </summary>
        /// <param name="I">Current Value in Amperes</param>
        /// <param name="Ta">Ambient Temperature in °C</param>
        /// <param name="D">Diameter of the Conductor</param>
        /// <param name="Vw">Wind Speed</param>
        /// <param name="Fi">Wind Direction in degrees (0-90)</param>
        /// <param name="He">Elevation</param>
        /// <param name="E">Emissivity</param>
        /// <param name="Atm">Atmospheric Type</param>
        /// <param name="Alfa">Absorbtivity</param>
        /// <param name="Z1">Line AZ</param>
        /// <param name="Month">Month of the year</param>
        /// <param name="Day">Day of the month</param>
        /// <param name="Hour">Hour</param>
        /// <returns>Per Index: 0-Convection Heat Loss, 1-Radiated Heat Loss, 2-Solar Heat Gain, 3-Temperature</returns>
        public static double[] GetFullConductorTemperature(double I, double Ta, double D, double Vw, double Fi, double He, double E, AtmosphericClarity Atm, double Alfa, double Lat, double Z1, Month Month, double Day, double Hour)
		{
			double RFi = ToRadians(Fi);
			double RLat = ToRadians(Lat);

			double qc1 = 0, qc2 = 0, qrad1 = 0, qrad2 = 0, qs = 0, Tc = 0;

			qs = GetSolarHeatGain(Atm, He, Alfa, D, RLat, Month, Day, Hour, Z1);

			double Tcl = 25;
			double Tch = 75;

			qc1 = GetConvectionHeatLoss(D, Tcl, Ta, Vw, RFi, He);
			qrad1 = GetRadiatedHeatLoss(D, Tcl, Ta, E);
			qc2 = GetConvectionHeatLoss(D, Tch, Ta, Vw, RFi, He);
			qrad2 = GetRadiatedHeatLoss(D, Tch, Ta, E);
			double RAcl = GetRessistanceAt(Tcl, 25, 0.00007283, 75, 0.00008688);
			double RAch = GetRessistanceAt(Tch, 25, 0.00007283, 75, 0.00008688);

			double FValTcl = Math.Pow(I, 2) * RAcl + qs - qc1 - qrad1;
			double FValTch = Math.Pow(I, 2) * RAch + qs - qc2 - qrad2;

			Tc = Tch - FValTch * (Tch - Tcl) / (FValTch - FValTcl);

			while (Math.Abs(Tc - Tch) > 0.005)
			{
				Tcl = Tch;
				Tch = Tc;

				qc1 = GetConvectionHeatLoss(D, Tcl, Ta, Vw, RFi, He);
				qrad1 = GetRadiatedHeatLoss(D, Tcl, Ta, E);
				qc2 = GetConvectionHeatLoss(D, Tch, Ta, Vw, RFi, He);
				qrad2 = GetRadiatedHeatLoss(D, Tch, Ta, E);
				RAcl = GetRessistanceAt(Tcl, 25, 0.00007283, 75, 0.00008688);
				RAch = GetRessistanceAt(Tch, 25, 0.00007283, 75, 0.00008688);

				FValTcl = Math.Pow(I, 2) * RAcl + qs - qc1 - qrad1;
				FValTch = Math.Pow(I, 2) * RAch + qs - qc2 - qrad2;

				Tc = Tch - FValTch * (Tch - Tcl) / (FValTch - FValTcl);
			}

			// The loss terms are those of the last Tch, not of the returned Tc. The two differ by
			// at most 0.005 °C.
			return new double[] { qc2, qrad2, qs, Tc };
		}

		/// <summary>
		/// This procedure calculates Convection Heat Loss.
		/// </summary>
		/// <param name="D">Diameter of the Conductor</param>
		/// <param name="Tc">Conductor's Temperature in °C</param>
		/// <param name="Ta">Ambient Temperature in °C</param>
		/// <param name="Vw">Wind Speed</param>
		/// <param name="Fi">Wind Direction in degrees (0-90)</param>
		/// <param name="He">Elevation</param>
		/// <returns>Convection Heat Loss in W/m</returns>
		private static double GetConvectionHeatLoss(double D, double Tc, double Ta, double Vw, double Fi, double He)
		{
			double qc1 = 0, qc2 = 0, qc3 = 0, qc = 0;
			double Tfilm, q, n, k;

			// Air properties are taken at the film temperature, the mean of conductor and ambient.
			Tfilm = (Tc + Ta) / 2.0;
			// This is air density, falling with elevation He and with film temperature.
			q = ((1.293 - 1.525 * 0.0001 * He + 6.379 * 0.000000001 * Math.Pow(He, 2)) / (1.0 + 0.00367 * Tfilm));
			// This is dynamic viscosity of air, from a power of the absolute film temperature.
			n = 0.000001458 * Math.Pow(Tfilm + 273, 1.5) / (Tfilm + 383.4);
			// This is thermal conductivity of air as a quadratic in film temperature.
			k = 0.02424 + 0.00007477 * Tfilm - 0.000000004407 * Math.Pow(Tfilm, 2);

			// This is natural convection. A negative Tc - Ta raised to the power 1.25 gives NaN.
			qc1 = 0.0205 * Math.Pow(q, 0.5) * Math.Pow(D, 0.75) * Math.Pow(Tc - Ta, 1.25);
			// This is one of the two forced convection forms, based on the Reynolds-like group
			// D*q*Vw/n. A negative wind speed makes the power NaN.
			qc2 = (1.01 + 0.0372 * Math.Pow((D * q * Vw) / n, 0.52)) * k * (Tc - Ta);
			qc3 = 0.0119 * Math.Pow((D * q * Vw) / n, 0.6) * k * (Tc - Ta);

			// The larger valid forced term is used, and any NaN term is skipped. If both are NaN,
			// MinValue lets the natural term win in the Max below.
			if (double.IsNaN(qc2) && !double.IsNaN(qc3))
				qc = qc3;
			else if (double.IsNaN(qc3) && !double.IsNaN(qc2))
				qc = qc2;
			else if (double.IsNaN(qc3) && double.IsNaN(qc2))
				qc = double.MinValue;
			else
				qc = Math.Max(qc2, qc3);

			// This is the wind direction factor of the forced convection, with Fi in radians. At
			// 90° it is 1.194 - 0 - 0.194 + 0 = 1.0. At 0° it is 1.194 - 1 + 0.194 = 0.388.
			double MD = 1.194 - Math.Cos(Fi) + (0.194 * Math.Cos(2 * Fi)) + (0.368 * Math.Sin(2 * Fi));
			qc = qc * MD;

			// The largest of natural and forced convection is used.
			if (!double.IsNaN(qc1))
			{
				qc = Math.Max(qc1, qc);
			}

			return qc;
		}

		/// <summary>
		/// This Procedure calculates Radiated Heat Loss.
		/// </summary>
		/// <param name="D">Diameter of the Conductor</param>
		/// <param name="Tc">Conductor's Temperature in °C</param>
		/// <param name="Ta">Ambient Temperature in °C</param>
		/// <param name="E">Emissivity</param>
		/// <returns>Radiated Heat Loss in W/m</returns>
		private static double GetRadiatedHeatLoss(double D, double Tc, double Ta, double E)
		{
			double qr = 0;

			// Temperatures are made absolute with +273 and scaled by 1/100 before the fourth
			// power. At Tc 100 and Ta 40 the bracket is 3.73⁴ - 3.13⁴ ≈ 193.6 - 96.0 = 97.6.
			qr = 0.0178 * D * E * (Math.Pow((Tc + 273) / 100, 4) - Math.Pow((Ta + 273) / 100, 4));

			return qr;
		}

		/// <summary>
		/// This procedure calculates Solar Heat Gain.
		/// </summary>
		/// <param name="Atm">Atmospheric Type</param>
		/// <param name="He">Elevation</param>
		/// <param name="Alfa">Absorbtivity</param>
		/// <param name="D">Conductor Diameter</param>
		/// <param name="Lat">Latitude</param>
		/// <param name="Month">Month of the Year</param>
		/// <param name="Day">Day of the Month</param>
		/// <param name="Hour">Hour</param>
		/// <param name="Z1">Line AZ</param>
		/// <returns>Solar Heat Gain in W/m</returns>
		private static double GetSolarHeatGain(AtmosphericClarity Atm, double He, double Alfa, double D, double Lat, Month Month, double Day, double Hour, double Z1)
		{
			double qs = 0;
			double qse, beta, Hc, Zc, Area, Dtotal;
			// Cumulative days before each month follow a non-leap year. For example, March starts
			// after 59 days.
			double dy = 0; // Complete days in the year.

			double dy1, delta, w;
			double H, zl, Zc1;

			switch (Month)
			{
				case Month.January:
					dy = 0;
					break;
				case Month.February:
					dy = 31;
					break;
				case Month.March:
					dy = 59;
					break;
				case Month.April:
					dy = 90;
					break;
				case Month.May:
					dy = 120;
					break;
				case Month.June:
					dy = 151;
					break;
				case Month.July:
					dy = 181;
					break;
				case Month.August:
					dy = 212;
					break;
				case Month.September:
					dy = 243;
					break;
				case Month.October:
					dy = 273;
					break;
				case Month.November:
					dy = 304;
					break;
				case Month.December:
					dy = 334;
					break;
				default:
					// An integer cast outside 1..12 is rejected.
					throw new ArgumentException("Month");
			}

			// Day is added without any range check. For example, 10 June gives day 161.
			dy += Day;

			dy1 = ToRadians((284.0 + dy) / 365.0 * 360.0);
			// This is the solar declination, with an amplitude of 23.4583°, peaking near the June
			// solstice.
			delta = ToRadians(23.4583 * Math.Sin(dy1));

			// The hour angle is 15° per hour from solar noon. Hour 11 gives -15°, and mornings are
			// negative.
			w = ToRadians((Hour - 12) * 15);

			// H is the solar altitude in degrees. Lat is already in radians at this point.
			H = ToDegrees(Math.Asin(Math.Cos(Lat) * Math.Cos(delta) * Math.Cos(w) + Math.Sin(Lat) * Math.Sin(delta)));
			// zl is the tangent of the solar azimuth before quadrant correction. Its denominator
			// can be zero, which gives ±infinity.
			zl = Math.Sin(w) / (Math.Sin(Lat) * Math.Cos(w) - Math.Cos(Lat) * Math.Tan(delta));

			// The offset puts Atan's ±90° result into the right quadrant, with morning and
			// afternoon split by the sign of w.
			if (w < 0)
			{
				if (zl >= 0)
				{
					Zc1 = 0;
				}
				else
				{
					Zc1 = 180;
				}
			}
			else if (zl >= 0)
			{
				Zc1 = 180;
			}
			else
			{
				Zc1 = 360;
			}

			Zc = Zc1 + ToDegrees(Math.Atan(zl));

			if (Atm == AtmosphericClarity.Clear)
			{
				// The total heat flux is a sixth-order polynomial in the altitude H in degrees,
				// with separate coefficients per atmosphere.
				Hc = -42.2391 + 63.8044 * H - 1.9220 * Math.Pow(H, 2) + 3.46921 * 0.01 * Math.Pow(H, 3) - 3.61118 * 0.0001 * Math.Pow(H, 4) + 1.94318 * 0.000001 * Math.Pow(H, 5) - 4.07608 * 0.000000001 * Math.Pow(H, 6);
			}
			else if (Atm == AtmosphericClarity.Industrial)
			{
				Hc = 53.1821 + 14.2110 * H + 6.6138 * 0.1 * Math.Pow(H, 2) - 3.1658 * 0.01 * Math.Pow(H, 3) + 5.4654 * 0.0001 * Math.Pow(H, 4) - 4.3446 * 0.000001 * Math.Pow(H, 5) + 1.3236 * 0.00000001 * Math.Pow(H, 6);
			}
			else
			{
				throw new ArgumentException("Atm");
			}

			// beta is the angle between the sun's rays and the line azimuth Z1. Only its sine, the
			// perpendicular part, heats the conductor.
			beta = Math.Acos(Math.Cos(ToRadians(H)) * Math.Cos(ToRadians(Zc) - ToRadians(Z1)));
			// This factor raises solar flux with elevation He.
			Dtotal = 1 + 1.148 * Math.Pow(10, -4) * He - 1.108 * Math.Pow(10, -8) * Math.Pow(He, 2);
			qse = Hc * Dtotal;

			// Dividing by 1000 treats D as millimetres, giving the projected area per metre of
			// line.
			Area = D / 1000.0;

			qs = Alfa * qse * Math.Sin(beta) * Area;

			return qs;
		}

		/// <summary>
		/// This procedure calculates the Resistance at some temperature.
		/// </summary>
		/// <param name="AtDegree">Temperature</param>
		/// <param name="Tl">Temperature of Testing</param>
		/// <param name="RTl">Resistance at Testing</param>
		/// <param name="Th">Temperature of Testing</param>
		/// <param name="RTh">Resistance at Testing</param>
		/// <returns>Extrapolated Resistance at Given Temperature</returns>
		private static double GetRessistanceAt(double AtDegree, double Tl, double RTl, double Th, double RTh)
		{
			double R = 0;

			// With Tl = 25 and Th = 75 the slope is (RTh - RTl)/50. Temperatures outside the range
			// are extrapolated linearly.
			R = RTl + ((RTh - RTl) / (Th - Tl)) * (AtDegree - Tl);

			return R;
		}

		/// <summary>
		/// Procedure to convert degrees to radians
		/// </summary>
		/// <param name="degrees">Degrees</param>
		/// <returns>Radiants</returns>
		private static double ToRadians(double degrees) { return degrees * (Math.PI / 180.0); }
		
		/// <summary>
		/// Procedure to convert radians to degrees
		/// </summary>
		/// <param name="radians">Radians</param>
		/// <returns>Degrees</returns>
		private static double ToDegrees(double radians) { return radians * (180.0 / Math.PI); }
	}
}
