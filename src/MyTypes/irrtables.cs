/*
 * Reads a value from a fixed 37-by-10 grid indexed by iDiffSouth and uiAzimut in 10-degree steps.
 * Angles between grid steps are blended linearly from the four surrounding grid points.
 */
using System;

namespace MyTypes
{
    public class IrrTables
    {
        /// <summary>
        /// Row r covers iDiffSouth = r*10-180, so row 0 is -180 and row 36 is +180. Column c covers
        /// uiAzimut = c*10, from 0 to 90. The first and last rows are equal, so -180 and 180 give
        /// the same result.
        /// </summary>
        public static double[][] IrrTable = new double[][]{
            new double[] { 88,82,74,66,56,48,42,38,34,31 },
            new double[] { 88,82.5,75.5,67.5,57,50.5,43.5,39,36,33 },
            new double[] { 88,83,76,68,60.5,52.5,46.5,42,38,35.5 },
            new double[] { 88,84,77.5,70,63,55,49.5,45,41.5,38 },
            new double[] { 88,84.5,78,72.5,66,59.5,53.5,48,44.5,40.5 },
            new double[] { 88,85,80,75,68.5,63,57,53,48.5,44 },
            new double[] { 88,86,82.5,77.5,72.5,67.5,62.5,58,53,48 },
            new double[] { 88,87,84,80.5,77,72,67.5,62.5,57.5,52.5 },
            new double[] { 88,87.5,86,83.5,80.5,77,72,67.5,62,56 },
            new double[] { 88,88,88,86.5,84,80.5,76,71,66,60 },
            new double[] { 88,89.5,90,89,87.5,84,80,75,69.5,63.5 },
            new double[] { 88,90,92,92,90,87.5,84,79,72.5,66 },
            new double[] { 88,91,93,93.5,92.5,90.5,87,82,75,68 },
            new double[] { 88,91.5,94,95.5,95.5,93,89.5,84.5,78,70 },
            new double[] { 88,91.5,95,96,96,95,91,85.5,79,70 },
            new double[] { 88,92,95.5,97,96.5,96,92.5,86,79.5,72 },
            new double[] { 88,92,96,97,97,96,93,87,80,72.5 },
            new double[] { 88,92,96.5,98,98,96,93.5,87.5,80,73 },
            new double[] { 88,92,96.5,100,100,97,94,87.5,80,73 },
            new double[] { 88,92.5,96,97.5,97.5,96,92.5,87,80,73 },
            new double[] { 88,92,96,97,97,96,92,86.5,80,72.5 },
            new double[] { 88,92,95,96.5,96,95,91,85,77.5,70 },
            new double[] { 88,92,94,96,95,92.5,89,83,76.5,68.5 },
            new double[] { 88,90,92.5,93,92.5,91,87,82,75,67 },
            new double[] { 88,90,92,92,90.5,87.5,84,79,72.5,67 },
            new double[] { 88,88,89,88.5,87,84,81,76,70.5,64 },
            new double[] { 88,87.5,87,86,83,80.5,76,72,66,60.5 },
            new double[] { 88,87,86,84,80.5,77,72.5,68,63,56 },
            new double[] { 88,86,83,80,76,72,68,63,58,54 },
            new double[] { 88,85,82,77.5,73,68,64,59,54.5,50 },
            new double[] { 88,84,80,75,70,64,59.5,55,50.5,46 },
            new double[] { 88,83,77.5,72,65.5,60.5,55,50,46,42.5 },
            new double[] { 88,82.5,76.5,70,62.5,56,50.5,45.5,42,37 },
            new double[] { 88,82.5,75.5,69,60,53,47,42.5,38,36 },
            new double[] { 88,82.5,75,67,57.5,50,44,39,36,30 },
            new double[] { 88,82,74.5,66.5,57,49,42.5,38,34.5,30 },
            new double[] { 88,82,74,66,56,48,42,38,34,31 }
        };


        /// <summary>
        /// Returns 0 when iDiffSouth is outside -180..180 or uiAzimut is above 90. Otherwise the
        /// result is truncated toward zero, not rounded.
        /// </summary>
        public static UInt32 GetIrrValue(Int32 iDiffSouth, UInt32 uiAzimut)
        {
            UInt32 uiRet = 0;

            if ( (iDiffSouth >= -180) && (iDiffSouth <= 180) && (uiAzimut <= 90) )
            {
                // Shifting to 0..360 makes the value non-negative before the cast to UInt32 and
                // turns it directly into a row position.
                iDiffSouth += 180;

                UInt32 uiIndex1 = (UInt32)iDiffSouth / 10;
                UInt32 uiIndex2 = (UInt32)iDiffSouth % 10;
                UInt32 uiIndex3;
                // At 180 the next row would be 37, past the end of the table, so the upper row is
                // clamped to 36. The remainder is then 0, so only row 36 counts.
                if (uiIndex1 < 36) uiIndex3 = uiIndex1 + 1; else uiIndex3 = uiIndex1;

                UInt32 uiIndex4 = uiAzimut / 10;
                UInt32 uiIndex5 = uiAzimut % 10;
                UInt32 uiIndex6;
                // Same clamp for an azimuth of 90, where column 10 does not exist.
                if (uiIndex4 < 9) uiIndex6 = uiIndex4 + 1; else uiIndex6 = uiIndex4;

                double a = IrrTable[uiIndex1][uiIndex6];
                double b = IrrTable[uiIndex3][uiIndex6];
                double c = IrrTable[uiIndex1][uiIndex4];
                double d = IrrTable[uiIndex3][uiIndex4];

                // Example: iDiffSouth 15 and uiAzimut 35 give rows 19 and 20, columns 3 and 4, and
                // fractions of 5 tenths. With a=97.5 and b=97, dim1 is 97.25, dim2 is also 97.25,
                // and the result is 97.
                double dim1 = a + (b - a) * uiIndex2 / 10;
                double dim2 = c + (d - c) * uiIndex2 / 10;

                uiRet = (UInt32)(dim2 + (dim1 - dim2) * uiIndex5 / 10);
            }

            return uiRet;
        }

    }
}
