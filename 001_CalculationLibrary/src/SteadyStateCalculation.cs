/*
 * Computes the steady-state heat balance of a bare overhead conductor, in which Joule heating plus
 * solar gain equals convective plus radiated loss. The rating methods solve that balance for
 * current at a given conductor temperature. The temperature methods solve it for temperature at a
 * given current, using a secant search. All four share the private convection, radiation, solar
 * and resistance helpers, and convert the wind angle and latitude to radians before calling them.
 * The "Full" variants return the component heat terms alongside the result.
 */
using System;
namespace CalculationLibrary
{
    /// <summary>
    /// Month values start at 1 so they match calendar numbering; GetSolarHeatGain maps each one to
    /// a day offset and throws for any other cast value.
    /// </summary>
    public enum Month {January=1,February,March,April,May,June,July,August,September,October,November,December}
    public enum AtmosphericClarity{Clear,Industrial}

    public static class SteadyStateCalculation
     {
         /// <summary>
         /// Rearranges I²R + Ws = Wc + Wr into I = sqrt((Wc + Wr − Ws) / R), with R interpolated at
         /// Tc. When solar gain exceeds the two losses, the square root argument is negative and
         /// the result is NaN.
         /// </summary>
         public static double GetConductorThermalRating(double Tc, double Ta, double D, double Vw, double Fi,double He, double E, AtmosphericClarity Atm, double Alfa, double Lat, double Z1, Month Month, double Day, double Hour)
         {
             double FiR = ToRadians(Fi);
             double LatR = ToRadians(Lat);
             double Wc = GetConvectionHeatLoss(D, Tc, Ta, Vw, FiR, He);
             double Wr = GetRadiatedHeatLoss(D, Tc, Ta, E);
             double Ws = GetSolarHeatGain(Atm, He, Alfa, D, LatR, Month, Day, Hour, Z1);
             // Resistance is a straight line through 0.00007283 at 25 and 0.00008688 at 75; at Tc
             // = 100 it gives 0.00007283 + 0.000000281·75 = 0.000093905.
             double R = GetRessistanceAt(Tc, 25, 0.00007283, 75, 0.00008688);

             double I = Math.Sqrt((Wc + Wr - Ws) / R);
             return I;

         }

         /// <summary>
         /// Finds the root of Y(T) = I²R(T) + Ws − Wc(T) − Wr(T) by the secant method, seeded with
         /// T = 25 and T = 75. Solar gain does not depend on T, so it is computed once, outside the
         /// loop.
         /// </summary>
         public static double GetConductorTemperature(double I, double Ta, double D, double Vw, double Fi, double He, double E, AtmosphericClarity Atm, double Alfa, double Lat, double Z1, Month Month, double Day, double Hour)
         {
             const double Epsilon = 0.005;
             double T1 = 25, T2 = 75;
             double FiR = ToRadians(Fi);
             double LatR = ToRadians(Lat);

             double IPowedTwo = Math.Pow(I, 2);
             double Ws = GetSolarHeatGain(Atm, He, Alfa, D, LatR, Month, Day, Hour, Z1);

             double Wc1 = GetConvectionHeatLoss(D, T1, Ta, Vw, FiR, He);
             double Wr1 = GetRadiatedHeatLoss(D, T1, Ta, E);

             double Wc2 = GetConvectionHeatLoss(D, T2, Ta, Vw, FiR, He);
             double Wr2 = GetRadiatedHeatLoss(D, T2, Ta, E);

             // These literals equal GetRessistanceAt at the seed temperatures 25 and 75, so the
             // first step is consistent with the later ones.
             double R1 = 0.00007283;
             double R2 = 0.00008688;

             double Y1, Y2;
             double T = 0;

             Y1 = IPowedTwo * R1 + Ws - Wc1 - Wr1;
             Y2 = IPowedTwo * R2 + Ws - Wc2 - Wr2;

             // Secant step: the line through (T1, Y1) and (T2, Y2) crosses zero at T. If Y1 equals
             // Y2, the division gives infinity or NaN; a NaN makes the loop test false, so NaN is
             // returned.
             T = T2 - (Y2 * (T2 - T1) / (Y2 - Y1));

             // The loop's only exit is this test: two successive estimates differing by no more
             // than 0.005.
             while (Math.Abs(T - T2) > Epsilon)
             {
                 // Shifts the window: the oldest point is dropped and the new estimate becomes T2.
                 // The losses and resistances at both points are then recomputed.
                 T1 = T2;
                 T2 = T;

                 Wc1 = GetConvectionHeatLoss(D, T1, Ta, Vw, FiR, He);
                 Wr1 = GetRadiatedHeatLoss(D, T1, Ta, E);

                 Wc2 = GetConvectionHeatLoss(D, T2, Ta, Vw, FiR, He);
                 Wr2 = GetRadiatedHeatLoss(D, T2, Ta, E);

                 R1 = GetRessistanceAt(T1, 25, 0.00007283, 75, 0.00008688);
                 R2 = GetRessistanceAt(T2, 25, 0.00007283, 75, 0.00008688);

                 Y1 = IPowedTwo * R1 + Ws - Wc1 - Wr1;
                 Y2 = IPowedTwo * R2 + Ws - Wc2 - Wr2;

                 T = T2 - (Y2 * (T2 - T1) / (Y2 - Y1));

             }
             return T;
         }


         /// <summary>
         /// Performs the same calculation as GetConductorThermalRating, but returns {Wc, Wr, Ws, I}
         /// so callers can inspect each heat term.
         /// </summary>
         public static double[] GetFullConductorThermalRating(double Tc, double Ta, double D, double Vw, double Fi, double He, double E, AtmosphericClarity Atm, double Alfa, double Lat, double Z1, Month Month, double Day, double Hour)
         {
             double FiR = ToRadians(Fi);
             double LatR = ToRadians(Lat);
             double Wc = GetConvectionHeatLoss(D, Tc, Ta, Vw, FiR, He);
             double Wr = GetRadiatedHeatLoss(D, Tc, Ta, E);
             double Ws = GetSolarHeatGain(Atm, He, Alfa, D, LatR, Month, Day, Hour, Z1);
             double R = GetRessistanceAt(Tc, 25, 0.00007283, 75, 0.00008688);

             double I = Math.Sqrt((Wc + Wr - Ws) / R);
             double[] result = {Wc,Wr,Ws,I};
             return result;

         }

         /// <summary>
         /// Runs the same secant search as GetConductorTemperature and returns the heat terms
         /// together with T.
         /// </summary>
         public static double[] GetFullConductorTemperature(double I, double Ta, double D, double Vw, double Fi, double He, double E, AtmosphericClarity Atm, double Alfa, double Lat, double Z1, Month Month, double Day, double Hour)
         {
             const double Epsilon = 0.005;
             double T1 = 25, T2 = 75;
             double FiR = ToRadians(Fi);
             double LatR = ToRadians(Lat);

             double IPowedTwo = Math.Pow(I, 2);
             double Ws = GetSolarHeatGain(Atm, He, Alfa, D, LatR, Month, Day, Hour, Z1);

             double Wc1 = GetConvectionHeatLoss(D, T1, Ta, Vw, FiR, He);
             double Wr1 = GetRadiatedHeatLoss(D, T1, Ta, E);

             double Wc2 = GetConvectionHeatLoss(D, T2, Ta, Vw, FiR, He);
             double Wr2 = GetRadiatedHeatLoss(D, T2, Ta, E);

             double R1 = 0.00007283;
             double R2 = 0.00008688;

             double Y1, Y2;
             double T = 0;

             Y1 = IPowedTwo * R1 + Ws - Wc1 - Wr1;
             Y2 = IPowedTwo * R2 + Ws - Wc2 - Wr2;

             T = T2 - (Y2 * (T2 - T1) / (Y2 - Y1));

             while (Math.Abs(T - T2) > Epsilon)
             {
                 T1 = T2;
                 T2 = T;

                 Wc1 = GetConvectionHeatLoss(D, T1, Ta, Vw, FiR, He);
                 Wr1 = GetRadiatedHeatLoss(D, T1, Ta, E);

                 Wc2 = GetConvectionHeatLoss(D, T2, Ta, Vw, FiR, He);
                 Wr2 = GetRadiatedHeatLoss(D, T2, Ta, E);

                 R1 = GetRessistanceAt(T1, 25, 0.00007283, 75, 0.00008688);
                 R2 = GetRessistanceAt(T2, 25, 0.00007283, 75, 0.00008688);

                 Y1 = IPowedTwo * R1 + Ws - Wc1 - Wr1;
                 Y2 = IPowedTwo * R2 + Ws - Wc2 - Wr2;

                 T = T2 - (Y2 * (T2 - T1) / (Y2 - Y1));

             }
             // Wc2 and Wr2 are evaluated at T2, the estimate just before the returned T, which
             // lies within 0.005 of it.
             double[] result = { Wc2,Wr2, Ws,T };
             return result;
         }
        //Breiskoj jednacini korektivni cinilac La se racuna po formuli

         private static double GetConvectionHeatLoss(double D, double Tc, double Ta, double Vw, double Fi,double He)
         {
             // Returns the larger of natural convection and direction-corrected forced convection.
             // Y is the midpoint of the conductor and air temperatures. ro, u and Kf are all
             // evaluated at Y, and ro also falls as He rises.
             double WcFinal = 0;
             double WcNatural = 0;
             double WcForced1 = 0;
             double WcForced2 = 0;
             double Y = (Tc + Ta) / 2;
             double ro= (1.293 - 0.0001525*He + 0.000000006379*He*He) / (1+0.00367 *Y);
             double u = 0.000001458 * Math.Pow((Y + 273), 3.0 / 2) / (Y + 383.4);
             double Kf = 0.02424 + 0.00007477 * Y - 0.000000004407 * (Y * Y);

             // Raising a negative Tc − Ta to the power 1.25 yields NaN, so a conductor cooler than
             // the air leaves WcNatural as NaN.
             WcNatural = 0.0205 * Math.Pow(ro, 0.5) * Math.Pow(D, 0.75) * Math.Pow(Tc - Ta, 1.25);

             // Both forced formulas use the ratio D·ro·Vw/u, and a negative ratio makes Pow return
             // NaN. Zero wind gives WcForced1 = 1.01·Kf·(Tc − Ta) and WcForced2 = 0.
             WcForced1 = (1.01 + 0.0372 * Math.Pow(D * ro * Vw / u, 0.52)) * Kf * (Tc - Ta);
             WcForced2 = 0.0119 * Math.Pow(D * ro * Vw / u, 0.6) * Kf * (Tc - Ta);

             // Uses whichever forced value is a number. When both are NaN it uses double.MinValue,
             // so the natural value wins the later Max. Otherwise it takes the larger of the two.
             if (double.IsNaN(WcForced1) && !double.IsNaN(WcForced2))
                 WcFinal = WcForced2;
             else
                 if (double.IsNaN(WcForced2) && !double.IsNaN(WcForced1))
                     WcFinal = WcForced1;
                 else
                     if (double.IsNaN(WcForced2) && double.IsNaN(WcForced1))
                         WcFinal = double.MinValue;
                     else
                         WcFinal = Math.Max(WcForced1, WcForced2);
             // Wind direction factor, for the forced convection only. Fi is already in radians. At
             // 90° it gives 1.194 + 0.194·(-1) = 1.0.
             double La = 1.194 - Math.Cos(Fi) + 0.194*Math.Cos(2*Fi) + 0.368 *Math.Sin(2*Fi);
             WcFinal = La*WcFinal;
             // The natural term is compared only when it is a number, so with Tc below Ta the
             // scaled forced value is returned as it stands.
             if (!double.IsNaN(WcNatural))
                 WcFinal = Math.Max(WcNatural, WcFinal);

             return WcFinal;


         }

         /// <summary>
         /// The loss scales with D and E and with the difference of the fourth powers of (T +
         /// 273)/100. It is negative when Tc is below Ta.
         /// </summary>
         private static double GetRadiatedHeatLoss(double D, double Tc, double Ta, double E)
         {
             double Wr = 0;
             Wr = 0.0178 * D * E * ((Math.Pow(((Tc + 273) / 100), 4)) - (Math.Pow(((Ta + 273) / 100), 4)));

             return Wr; 
         }
         /// <summary>
         /// Lat arrives already in radians, while Z1 is in degrees. The method derives the sun's
         /// altitude Zs and azimuth Zt, picks the polynomial Is in Zs by Atm, and scales Is by N,
         /// Alfa, sin(Zc) and D in metres.
         /// </summary>
         private static double GetSolarHeatGain(AtmosphericClarity Atm, double He, double Alfa, double D, double Lat, Month Month, double Day, double Hour, double Z1)
         {
             double Ws = 0, Is, Zt, Zs, Ki, N = 0;
             double DayOfYear = 0; 
             switch (Month)
             {
                 // The offsets are the days before each month in a non-leap year; June 10 gives
                 // 151 + 10 = 161.
                 case Month.January: DayOfYear = 0;
                     break;
                 case Month.February: DayOfYear = 31;
                     break;
                 case Month.March: DayOfYear = 59;
                     break;
                 case Month.April: DayOfYear = 90;
                     break;
                 case Month.May: DayOfYear = 120;
                     break;
                 case Month.June: DayOfYear = 151;
                     break;
                 case Month.July: DayOfYear = 181;
                     break;
                 case Month.August: DayOfYear = 212;
                     break;
                 case Month.September: DayOfYear = 243;
                     break;
                 case Month.October: DayOfYear = 273;
                     break;
                 case Month.November: DayOfYear = 304;
                     break;
                 case Month.December: DayOfYear = 334;
                     break;
                 default:
                     throw new ArgumentException("Month");
             }
             DayOfYear += Day;
             // teta is (284 + day)/365·360 degrees, and fi swings between ±23.4583 degrees with
             // it. psi is 15 degrees per hour away from 12, so Hour 11 gives −15.
             double teta = ToRadians((284 + DayOfYear) / 365 * 360);
             double fi = ToRadians(23.4583 * Math.Sin(teta));
             double psi = ToRadians((Hour - 12) * 15);
             Zs = ToDegrees(Math.Asin(Math.Cos(Lat) * Math.Cos(fi) * Math.Cos(psi) + Math.Sin(Lat) * Math.Sin(fi)));
             double PomUgao = Math.Sin(psi) / (Math.Sin(Lat) * Math.Cos(psi) - Math.Cos(Lat) * Math.Tan(fi));
             double AddPart;
             // Atan returns only −90 to 90 degrees, so AddPart uses the signs of psi and PomUgao
             // to choose a quadrant and place Zt between 0 and 360.
             if (psi < 0)
                 if (PomUgao >= 0)
                     AddPart = 0;
                 else
                     AddPart = 180;
             else
                 if (PomUgao >= 0)
                     AddPart = 180;
                 else
                     AddPart = 360;
             Zt = AddPart + ToDegrees(Math.Atan(PomUgao));
             if (Atm == AtmosphericClarity.Clear)
             {
                 Is =  -42.2391 +  63.8044*Zs +  -1.922* Math.Pow(Zs, 2) +  0.0346921* Math.Pow(Zs, 3) +  -0.000361118* Math.Pow(Zs, 4) +  0.00000194318* Math.Pow(Zs, 5) +  -0.00000000407608* Math.Pow(Zs, 6);
             }
             else
             {
                 if (Atm == AtmosphericClarity.Industrial)
                 {
                     Is =  53.1821 +  14.211*Zs +  0.66138* Math.Pow(Zs, 2) +  -0.031658* Math.Pow(Zs, 3) +  0.00054654* Math.Pow(Zs, 4) +  -0.0000043446* Math.Pow(Zs, 5) +  0.000000013236* Math.Pow(Zs, 6);
                 }
                 else
                     throw new ArgumentException("Atm");
             }
             // When Zt equals Z1, the cosine factor is 1 and Zc equals Zs in radians, for Zs
             // between 0 and 180.
             double Zc = Math.Acos(Math.Cos(ToRadians(Zs)) * Math.Cos(ToRadians(Zt) - ToRadians(Z1)));
             // At He = 0, N is 1 and leaves Is unchanged; N grows for small positive He.
             N = 1 + 0.0001148* He - 0.00000001108* Math.Pow(He,2);

             Ki = Is * N;
             double Area = D / 1000;//Transform the diameter of cover from mm to m.
             Ws = Alfa * Ki * Math.Sin(Zc) * Area;

             return Ws;
         }
         /// <summary>
         /// Straight-line interpolation through (Tl, RTl) and (Th, RTh); it also extrapolates
         /// outside the range Tl to Th.
         /// </summary>
         private static double GetRessistanceAt(double AtDegree, double Tl, double RTl, double Th, double RTh)
         {
             //start Thermal resistance:
             double R = 0;
             R = RTl + ((RTh - RTl) / (Th - Tl)) * (AtDegree - Tl);
             return R;
         }
         private static double ToRadians(double degrees)
         {
             return (degrees * Math.PI) / 180;
         }

         private static double ToDegrees(double radians)
         {
             return (radians * 180) / Math.PI;
         }


    }
}
