/*
 * Fills the shared pista01p array with the same 299 points that iniciaPista07 uses, but in reverse
 * index order: element k here equals element 298 - k there. The spline therefore runs the course
 * from the far end of the long straight back to the point next to the raw origin. The same z-up to
 * y-up conversion follows, and then the shared path spline is built and precomputed. Whichever
 * initializer runs last decides the track that both shared fields hold. iniAds touches neither
 * track field; it only forwards two id strings to the AdMob plugin.
 */
using UnityEngine;

public static partial class staticVars
{
    #region INICIACIONES

    /// <summary>
    /// Builds this track's centre line and the spline that cars follow. It writes into the shared
    /// pista01p and path fields, so each call replaces whatever track those fields held before.
    /// </summary>
    private static void iniciaPista08()
    {

        // The array has 299 slots, indices 0 to 298, and the lines below fill every one. Keep the
        // size equal to the highest index plus one. A slot left unset stays Vector3.zero, so the
        // spline would swing through the origin. An index of 299 or more throws
        // IndexOutOfRangeException.
        pista01p = new Vector3[299];
        // Points are written from the highest index down, but only array order matters. The path
        // starts at index 0 (x 4064.87) and ends at index 298, next to the origin (x 3.74).
        // Neighbouring points sit about 20 units apart on straights and bends alike. On the
        // diagonal run, steps of 13.83 in x and 14.45 in y give sqrt(191.2 + 208.8) = 20.
        // Coordinates here use the source layout, where z is height. Values such as 4e-06 lift a
        // point only a few millionths off the ground plane.
        pista01p[298] = new Vector3(3.744141f, 4e-06f, 0f);
        pista01p[297] = new Vector3(23.74414f, 4e-06f, 0f);
        pista01p[296] = new Vector3(43.74414f, 8e-06f, 0f);
        pista01p[295] = new Vector3(63.74414f, 8e-06f, 0f);
        pista01p[294] = new Vector3(83.74414f, 8e-06f, 0f);
        pista01p[293] = new Vector3(103.74414f, 8e-06f, 0f);
        pista01p[292] = new Vector3(123.74414f, 4e-06f, 0f);
        pista01p[291] = new Vector3(143.74414f, 0f, 0f);
        pista01p[290] = new Vector3(163.74414f, 0f, 0f);
        pista01p[289] = new Vector3(183.74414f, 0f, 0f);
        pista01p[288] = new Vector3(203.74414f, 0f, 0f);
        // [287] to [298] are the closing straight, with x falling by exactly 20 per step down to
        // 3.744141 at the last index and z at 0. The end at [298] and the start at [0] are more
        // than 4000 units apart in x, so the course begins and ends at opposite ends of the
        // layout.
        pista01p[287] = new Vector3(223.74414f, -4e-06f, 0f);
        // This is where the flat stretch ends. From here towards index 0, z (height) starts to
        // climb and y turns negative as the track bends away.
        pista01p[286] = new Vector3(243.74316f, -0.12249f, 0.022719f);
        // [280] to [286] bend back to heading -x and bring z down to about 0.02 at [286]. The last
        // drops per step shrink from about 0.5 to 0.33 to 0.17, so the descent eases onto the flat
        // end.
        pista01p[285] = new Vector3(263.71985f, -1.03624f, 0.192202f);
        pista01p[284] = new Vector3(283.63367f, -2.841465f, 0.527034f);
        pista01p[283] = new Vector3(303.44348f, -5.53381f, 1.026407f);
        pista01p[282] = new Vector3(323.10864f, -9.108387f, 1.689418f);
        pista01p[281] = new Vector3(342.58813f, -13.557747f, 2.514682f);
        pista01p[280] = new Vector3(361.8446f, -18.864182f, 3.498915f);
        pista01p[279] = new Vector3(381.0078f, -24.492733f, 4.542896f);
        pista01p[278] = new Vector3(400.17102f, -30.121313f, 5.58688f);
        pista01p[277] = new Vector3(419.33423f, -35.750015f, 6.63089f);
        pista01p[276] = new Vector3(438.49744f, -41.378624f, 7.674881f);
        pista01p[275] = new Vector3(457.66064f, -47.007217f, 8.718868f);
        pista01p[274] = new Vector3(476.82385f, -52.635864f, 9.762865f);
        pista01p[273] = new Vector3(495.98706f, -58.26447f, 10.806856f);
        pista01p[272] = new Vector3(515.15027f, -63.893074f, 11.850845f);
        pista01p[271] = new Vector3(534.3135f, -69.52167f, 12.894832f);
        pista01p[270] = new Vector3(553.4767f, -75.15027f, 13.93882f);
        pista01p[269] = new Vector3(572.6399f, -80.7789f, 14.982816f);
        pista01p[268] = new Vector3(591.8032f, -86.40752f, 16.02681f);
        pista01p[267] = new Vector3(610.96643f, -92.03612f, 17.070795f);
        pista01p[266] = new Vector3(630.12964f, -97.66476f, 18.114792f);
        // From [264] to [280] each step takes about 19.163 from x, adds about 5.629 to y and
        // lowers z by about 1.044. That is a descent of roughly 5.2 percent, the steepest of the
        // straight runs. The step length works out to sqrt(367.2 + 31.7 + 1.09) = 20.
        pista01p[265] = new Vector3(649.29285f, -103.293365f, 19.158783f);
        pista01p[264] = new Vector3(668.4562f, -108.921936f, 20.202768f);
        pista01p[263] = new Vector3(687.6732f, -114.36348f, 21.230309f);
        pista01p[262] = new Vector3(707.1051f, -118.99176f, 22.185816f);
        pista01p[261] = new Vector3(726.72815f, -122.74642f, 23.062891f);
        pista01p[260] = new Vector3(746.5027f, -125.62101f, 23.859867f);
        pista01p[259] = new Vector3(766.38904f, -127.609566f, 24.575136f);
        // [257] to [264] bend onto the steeper diagonal, and the drop per step grows from about
        // 0.55 at [258] to about 1.03 at [264].
        pista01p[258] = new Vector3(786.3473f, -128.70728f, 25.207174f);
        pista01p[257] = new Vector3(806.33704f, -128.9458f, 25.757957f);
        pista01p[256] = new Vector3(826.3301f, -128.9458f, 26.28602f);
        pista01p[255] = new Vector3(846.3231f, -128.9458f, 26.814093f);
        pista01p[254] = new Vector3(866.31616f, -128.9458f, 27.342175f);
        pista01p[253] = new Vector3(886.3092f, -128.9458f, 27.870243f);
        pista01p[252] = new Vector3(906.3021f, -128.9458f, 28.398314f);
        pista01p[251] = new Vector3(926.2952f, -128.9458f, 28.926386f);
        pista01p[250] = new Vector3(946.28815f, -128.9458f, 29.45445f);
        pista01p[249] = new Vector3(966.2812f, -128.9458f, 29.982523f);
        // From [247] to [257] y stays at -128.9458, x falls by about 19.993 per step and z drops
        // about 0.528, a downhill grade near 2.6 percent. Example: [248] to [249] moves x from
        // 986.2742 to 966.2812 and z from 30.510595 to 29.982523.
        pista01p[248] = new Vector3(986.2742f, -128.9458f, 30.510595f);
        pista01p[247] = new Vector3(1006.2671f, -128.9458f, 31.038664f);
        pista01p[246] = new Vector3(1026.2434f, -128.2883f, 31.566288f);
        pista01p[245] = new Vector3(1046.0842f, -125.88283f, 32.090343f);
        pista01p[244] = new Vector3(1065.6294f, -121.706024f, 32.606594f);
        pista01p[243] = new Vector3(1084.7175f, -115.78126f, 33.110752f);
        pista01p[242] = new Vector3(1103.1968f, -108.16586f, 33.598846f);
        pista01p[241] = new Vector3(1120.9197f, -98.92438f, 34.066963f);
        pista01p[240] = new Vector3(1137.7427f, -88.12947f, 34.511303f);
        pista01p[239] = new Vector3(1153.5383f, -75.88016f, 34.928513f);
        pista01p[238] = new Vector3(1168.1863f, -62.278236f, 35.315403f);
        pista01p[237] = new Vector3(1181.572f, -47.431606f, 35.668953f);
        pista01p[236] = new Vector3(1193.5887f, -31.455807f, 35.98635f);
        pista01p[235] = new Vector3(1204.1334f, -14.471481f, 36.264862f);
        pista01p[234] = new Vector3(1213.1138f, 3.389656f, 36.50206f);
        pista01p[233] = new Vector3(1220.4575f, 21.983955f, 36.696026f);
        pista01p[232] = new Vector3(1226.1024f, 41.163002f, 36.845123f);
        pista01p[231] = new Vector3(1229.9893f, 60.774384f, 36.94779f);
        // [229] to [247] turn from heading -y to heading -x while the track descends again, from z
        // 37.015 to about 31.04. The drop per step grows through the bend, so the slope builds up
        // gradually.
        pista01p[230] = new Vector3(1232.1094f, 80.65463f, 37.003784f);
        pista01p[229] = new Vector3(1232.5425f, 100.64575f, 37.015236f);
        pista01p[228] = new Vector3(1232.5427f, 120.64575f, 37.01522f);
        pista01p[227] = new Vector3(1232.5425f, 140.64577f, 37.01523f);
        pista01p[226] = new Vector3(1232.5425f, 160.64568f, 37.015232f);
        pista01p[225] = new Vector3(1232.5425f, 180.64569f, 37.015232f);
        pista01p[224] = new Vector3(1232.5425f, 200.64569f, 37.015232f);
        pista01p[223] = new Vector3(1232.5426f, 220.64551f, 37.01523f);
        pista01p[222] = new Vector3(1232.5425f, 240.64578f, 37.01523f);
        pista01p[221] = new Vector3(1232.5426f, 260.6457f, 37.01523f);
        // [219] to [229] run level along -y at x about 1232.54 and z about 37.015, with y falling
        // by 20 per step from 300.65 to 100.65.
        pista01p[220] = new Vector3(1232.5426f, 280.64578f, 37.01523f);
        pista01p[219] = new Vector3(1232.6013f, 300.64505f, 37.015232f);
        pista01p[218] = new Vector3(1233.9133f, 320.5954f, 37.01523f);
        pista01p[217] = new Vector3(1237.0046f, 340.34787f, 37.015224f);
        pista01p[216] = new Vector3(1241.8513f, 359.74454f, 37.015232f);
        pista01p[215] = new Vector3(1248.4363f, 378.62244f, 37.015232f);
        pista01p[214] = new Vector3(1256.689f, 396.83234f, 37.01523f);
        pista01p[213] = new Vector3(1266.5376f, 414.23135f, 37.015236f);
        pista01p[212] = new Vector3(1277.898f, 430.6835f, 37.015232f);
        pista01p[211] = new Vector3(1290.6793f, 446.0581f, 37.015236f);
        pista01p[210] = new Vector3(1304.7749f, 460.23694f, 37.015232f);
        pista01p[209] = new Vector3(1320.0715f, 473.11096f, 37.01523f);
        pista01p[208] = new Vector3(1336.4506f, 484.576f, 37.015232f);
        pista01p[207] = new Vector3(1353.7859f, 494.53674f, 37.01523f);
        pista01p[206] = new Vector3(1371.9447f, 502.9018f, 37.01523f);
        pista01p[205] = new Vector3(1390.7838f, 509.59662f, 37.01523f);
        pista01p[204] = new Vector3(1410.1476f, 514.57214f, 37.01523f);
        pista01p[203] = new Vector3(1429.8809f, 517.7853f, 37.01523f);
        // [201] to [219] turn from heading -x to heading -y over 18 steps, about 5 degrees each,
        // with no change in height. The bend ends at x about 1232.54.
        pista01p[202] = new Vector3(1449.8221f, 519.2202f, 37.01523f);
        pista01p[201] = new Vector3(1469.8215f, 519.3128f, 37.015232f);
        pista01p[200] = new Vector3(1489.8214f, 519.31274f, 37.015224f);
        pista01p[199] = new Vector3(1509.8213f, 519.3128f, 37.015232f);
        pista01p[198] = new Vector3(1529.8215f, 519.3128f, 37.015232f);
        pista01p[197] = new Vector3(1549.8213f, 519.31274f, 37.01523f);
        pista01p[196] = new Vector3(1569.8214f, 519.3128f, 37.01523f);
        pista01p[195] = new Vector3(1589.8213f, 519.31274f, 37.01523f);
        // [194] to [201] are a short level straight at y about 519.31. x falls by 20 per step, and
        // the coordinates differ by less than 0.0001 from an exact line.
        pista01p[194] = new Vector3(1609.8214f, 519.31274f, 37.01523f);
        pista01p[193] = new Vector3(1629.8135f, 518.9164f, 37.030926f);
        pista01p[192] = new Vector3(1649.7004f, 516.8596f, 37.112385f);
        pista01p[191] = new Vector3(1669.3217f, 513.0253f, 37.264233f);
        pista01p[190] = new Vector3(1688.518f, 507.44196f, 37.485344f);
        pista01p[189] = new Vector3(1707.1346f, 500.15845f, 37.773815f);
        pista01p[188] = new Vector3(1725.0209f, 491.23132f, 38.127357f);
        pista01p[187] = new Vector3(1742.0337f, 480.73785f, 38.54293f);
        pista01p[186] = new Vector3(1758.0452f, 468.77386f, 39.016747f);
        pista01p[185] = new Vector3(1772.9313f, 455.43805f, 39.54489f);
        pista01p[184] = new Vector3(1786.5765f, 440.83664f, 40.123154f);
        pista01p[183] = new Vector3(1798.8721f, 425.0833f, 40.747044f);
        pista01p[182] = new Vector3(1809.7096f, 408.29538f, 41.411903f);
        pista01p[181] = new Vector3(1819.0044f, 390.6081f, 42.11238f);
        pista01p[180] = new Vector3(1826.676f, 372.16022f, 42.842983f);
        pista01p[179] = new Vector3(1832.6584f, 353.09796f, 43.59791f);
        pista01p[178] = new Vector3(1836.8871f, 333.57254f, 44.37119f);
        // [176] to [194] turn from heading +y to heading -x and end the descent at z about 37.015.
        // The drop per step shrinks from about 0.79 at [177] to about 0.016 at [194].
        pista01p[177] = new Vector3(1839.3549f, 313.74783f, 45.156315f);
        pista01p[176] = new Vector3(1840.0596f, 293.78204f, 45.947037f);
        pista01p[175] = new Vector3(1840.0596f, 273.7976f, 46.73849f);
        pista01p[174] = new Vector3(1840.0596f, 253.81335f, 47.52993f);
        pista01p[173] = new Vector3(1840.0596f, 233.82892f, 48.321392f);
        pista01p[172] = new Vector3(1840.0596f, 213.84467f, 49.112843f);
        pista01p[171] = new Vector3(1840.0596f, 193.86024f, 49.904293f);
        pista01p[170] = new Vector3(1840.0596f, 173.876f, 50.695736f);
        pista01p[169] = new Vector3(1840.0596f, 153.89153f, 51.48719f);
        pista01p[168] = new Vector3(1840.0596f, 133.90726f, 52.278637f);
        pista01p[167] = new Vector3(1840.0596f, 113.922806f, 53.07009f);
        pista01p[166] = new Vector3(1840.0596f, 93.93851f, 53.86154f);
        // From [164] to [176] x stays at 1840.0596, y rises by about 19.984 per step and z falls
        // by about 0.7915, about 4 percent downhill. Example: [165] to [166] moves y from 73.95421
        // to 93.93851 and z from 54.65299 to 53.86154.
        pista01p[165] = new Vector3(1840.0596f, 73.95421f, 54.65299f);
        pista01p[164] = new Vector3(1840.0596f, 53.96975f, 55.44444f);
        pista01p[163] = new Vector3(1841.0406f, 34.02009f, 56.19391f);
        pista01p[162] = new Vector3(1844.4825f, 14.341988f, 56.830772f);
        pista01p[161] = new Vector3(1850.3485f, -4.757786f, 57.344376f);
        pista01p[160] = new Vector3(1858.5469f, -22.982014f, 57.72676f);
        pista01p[159] = new Vector3(1868.9485f, -40.047295f, 57.972065f);
        pista01p[158] = new Vector3(1881.395f, -55.685497f, 58.07619f);
        // [157] to [164] leave the diagonal and turn to heading +y as the descent begins. z drops
        // about 0.004 at [158] and about 0.75 at [164].
        pista01p[157] = new Vector3(1895.1724f, -70.18254f, 58.080048f);
        // From here down to index 132 the track runs straight and level at a height of 58.08. Each
        // step adds about 13.83 to x and takes about 14.45 from y.
        pista01p[156] = new Vector3(1908.9989f, -84.63359f, 58.080048f);
        pista01p[155] = new Vector3(1922.8252f, -99.08452f, 58.080044f);
        pista01p[154] = new Vector3(1936.6517f, -113.53557f, 58.080048f);
        pista01p[153] = new Vector3(1950.478f, -127.98649f, 58.080044f);
        pista01p[152] = new Vector3(1964.3046f, -142.43753f, 58.080044f);
        pista01p[151] = new Vector3(1978.1309f, -156.88846f, 58.080055f);
        pista01p[150] = new Vector3(1991.9573f, -171.3395f, 58.080055f);
        pista01p[149] = new Vector3(2005.7837f, -185.7904f, 58.08005f);
        pista01p[148] = new Vector3(2019.6099f, -200.24121f, 58.08005f);
        pista01p[147] = new Vector3(2033.4363f, -214.69226f, 58.08005f);
        pista01p[146] = new Vector3(2047.2628f, -229.1433f, 58.08005f);
        pista01p[145] = new Vector3(2061.0896f, -243.5946f, 58.08005f);
        pista01p[144] = new Vector3(2074.9158f, -258.0454f, 58.08005f);
        pista01p[143] = new Vector3(2088.742f, -272.49622f, 58.080048f);
        pista01p[142] = new Vector3(2102.5684f, -286.94727f, 58.080048f);
        pista01p[141] = new Vector3(2116.3948f, -301.3983f, 58.080048f);
        pista01p[140] = new Vector3(2130.2212f, -315.8491f, 58.080048f);
        pista01p[139] = new Vector3(2144.0476f, -330.3001f, 58.080048f);
        pista01p[138] = new Vector3(2157.874f, -344.7512f, 58.080048f);
        pista01p[137] = new Vector3(2171.7007f, -359.2025f, 58.080048f);
        pista01p[136] = new Vector3(2185.5269f, -373.6533f, 58.080044f);
        pista01p[135] = new Vector3(2199.353f, -388.1041f, 58.080048f);
        pista01p[134] = new Vector3(2213.1797f, -402.5551f, 58.080048f);
        pista01p[133] = new Vector3(2227.006f, -417.0062f, 58.080048f);
        pista01p[132] = new Vector3(2240.8325f, -431.45724f, 58.080048f);
        pista01p[131] = new Vector3(2255.123f, -445.43533f, 58.080044f);
        pista01p[130] = new Vector3(2271.0647f, -457.48828f, 58.08005f);
        pista01p[129] = new Vector3(2288.4634f, -467.32196f, 58.080055f);
        pista01p[128] = new Vector3(2307.0095f, -474.76794f, 58.080048f);
        pista01p[127] = new Vector3(2326.3787f, -479.69098f, 58.080048f);
        // [125] to [132] bend from heading -x onto the diagonal that follows, which moves about
        // -13.83 in x and +14.45 in y per step. The bend stays level at 58.08.
        pista01p[126] = new Vector3(2346.2297f, -482.0069f, 58.080048f);
        pista01p[125] = new Vector3(2366.2268f, -482.1931f, 58.080048f);
        pista01p[124] = new Vector3(2386.2268f, -482.19315f, 58.080048f);
        pista01p[123] = new Vector3(2406.2266f, -482.19315f, 58.080055f);
        pista01p[122] = new Vector3(2426.2266f, -482.19318f, 58.080055f);
        pista01p[121] = new Vector3(2446.2268f, -482.19315f, 58.080048f);
        pista01p[120] = new Vector3(2466.2266f, -482.1931f, 58.080048f);
        pista01p[119] = new Vector3(2486.226f, -482.1931f, 58.080048f);
        // [117] to [125] are the level straight at the top, with y about -482.19 and x falling by
        // 20 per step. These are the highest points of the course, at game height about 58.08
        // after conversion.
        pista01p[118] = new Vector3(2506.2266f, -482.1931f, 58.080048f);
        // The highest level stretch, at 58.08, ends here. From here towards index 0 the height
        // falls again, reaching 37.02 at the final straight.
        pista01p[117] = new Vector3(2526.2266f, -482.18753f, 58.07993f);
        pista01p[116] = new Vector3(2546.1975f, -481.24182f, 58.059864f);
        pista01p[115] = new Vector3(2566.005f, -478.52612f, 58.00226f);
        pista01p[114] = new Vector3(2585.488f, -474.04153f, 57.907124f);
        pista01p[113] = new Vector3(2604.4868f, -467.81686f, 57.77509f);
        pista01p[112] = new Vector3(2622.85f, -459.9123f, 57.607418f);
        pista01p[111] = new Vector3(2640.4321f, -450.39496f, 57.405533f);
        pista01p[110] = new Vector3(2657.0898f, -439.34113f, 57.17105f);
        pista01p[109] = new Vector3(2672.698f, -426.84967f, 56.906067f);
        pista01p[108] = new Vector3(2687.1372f, -413.02402f, 56.61279f);
        pista01p[107] = new Vector3(2700.2947f, -397.97385f, 56.293533f);
        pista01p[106] = new Vector3(2712.0645f, -381.81604f, 55.950783f);
        pista01p[105] = new Vector3(2722.3457f, -364.67255f, 55.58712f);
        pista01p[104] = new Vector3(2731.0469f, -346.67603f, 55.205368f);
        pista01p[103] = new Vector3(2738.0984f, -327.9717f, 54.808598f);
        pista01p[102] = new Vector3(2743.4412f, -308.7104f, 54.400017f);
        pista01p[101] = new Vector3(2747.0188f, -289.04462f, 53.982853f);
        // [99] to [117] bend from heading -y to heading -x while the climb flattens. z gains about
        // 0.42 at [100] and about 0.02 at [117], reaching the top height of about 58.08.
        pista01p[100] = new Vector3(2748.829f, -269.13803f, 53.56058f);
        pista01p[99] = new Vector3(2749.0732f, -249.14607f, 53.1365f);
        pista01p[98] = new Vector3(2749.0732f, -229.15047f, 52.712334f);
        pista01p[97] = new Vector3(2749.0732f, -209.15523f, 52.288193f);
        pista01p[96] = new Vector3(2749.0732f, -189.15964f, 51.864017f);
        pista01p[95] = new Vector3(2749.0732f, -169.16405f, 51.439865f);
        pista01p[94] = new Vector3(2749.0732f, -149.1688f, 51.01571f);
        pista01p[93] = new Vector3(2749.0732f, -129.17322f, 50.59155f);
        pista01p[92] = new Vector3(2749.0732f, -109.1776f, 50.167393f);
        pista01p[91] = new Vector3(2749.0732f, -89.18203f, 49.743233f);
        pista01p[90] = new Vector3(2749.0732f, -69.186775f, 49.319077f);
        pista01p[89] = new Vector3(2749.0732f, -49.191196f, 48.894917f);
        pista01p[88] = new Vector3(2749.0732f, -29.195606f, 48.470764f);
        pista01p[87] = new Vector3(2749.0732f, -9.20002f, 48.0466f);
        pista01p[86] = new Vector3(2749.0732f, 10.795273f, 47.622444f);
        pista01p[85] = new Vector3(2749.0732f, 30.79084f, 47.19828f);
        pista01p[84] = new Vector3(2749.0732f, 50.78647f, 46.774124f);
        pista01p[83] = new Vector3(2749.0732f, 70.78203f, 46.349957f);
        pista01p[82] = new Vector3(2749.0732f, 90.77727f, 45.925808f);
        pista01p[81] = new Vector3(2749.0732f, 110.77284f, 45.501644f);
        pista01p[80] = new Vector3(2749.0732f, 130.76842f, 45.077488f);
        pista01p[79] = new Vector3(2749.0732f, 150.76367f, 44.653336f);
        pista01p[78] = new Vector3(2749.0732f, 170.75923f, 44.22917f);
        pista01p[77] = new Vector3(2749.0732f, 190.75484f, 43.805016f);
        pista01p[76] = new Vector3(2749.0732f, 210.75046f, 43.38085f);
        pista01p[75] = new Vector3(2749.0732f, 230.74573f, 42.9567f);
        pista01p[74] = new Vector3(2749.0732f, 250.74136f, 42.532536f);
        // From [72] to [99] x stays at 2749.0732, y drops by about 19.996 per step and z climbs by
        // about 0.4242, about 2.1 percent uphill. Example: [73] to [74] moves y from 270.73688 to
        // 250.74136 and z from 42.108376 to 42.532536.
        pista01p[73] = new Vector3(2749.0732f, 270.73688f, 42.108376f);
        pista01p[72] = new Vector3(2749.1006f, 290.73224f, 41.684223f);
        pista01p[71] = new Vector3(2750.2874f, 310.68546f, 41.26096f);
        pista01p[70] = new Vector3(2753.239f, 330.4552f, 40.841587f);
        pista01p[69] = new Vector3(2757.967f, 349.8769f, 40.429604f);
        pista01p[68] = new Vector3(2764.42f, 368.79562f, 40.028294f);
        pista01p[67] = new Vector3(2772.5454f, 387.05872f, 39.64088f);
        pista01p[66] = new Vector3(2782.282f, 404.5172f, 39.270546f);
        pista01p[65] = new Vector3(2793.5378f, 421.0373f, 38.92011f);
        pista01p[64] = new Vector3(2806.2166f, 436.4926f, 38.592255f);
        pista01p[63] = new Vector3(2820.215f, 450.7635f, 38.28953f);
        pista01p[62] = new Vector3(2835.4238f, 463.73865f, 38.014294f);
        pista01p[61] = new Vector3(2851.7273f, 475.3092f, 37.768852f);
        pista01p[60] = new Vector3(2868.999f, 485.377f, 37.555283f);
        pista01p[59] = new Vector3(2887.102f, 493.8603f, 37.375336f);
        pista01p[58] = new Vector3(2905.8933f, 500.68597f, 37.23054f);
        pista01p[57] = new Vector3(2925.224f, 505.7882f, 37.122307f);
        pista01p[56] = new Vector3(2944.9355f, 509.12872f, 37.05145f);
        pista01p[55] = new Vector3(2964.867f, 510.70148f, 37.018085f);
        // From [54] to [72] the heading turns from -x to -y while the track begins to climb, from
        // z 37.015 to about 41.68. The gain per step grows from about 0.003 at [55] to about 0.42
        // at [72], so the slope builds up gradually.
        pista01p[54] = new Vector3(2984.8657f, 510.83612f, 37.015224f);
        pista01p[53] = new Vector3(3004.8657f, 510.83618f, 37.015232f);
        pista01p[52] = new Vector3(3024.8655f, 510.83618f, 37.015224f);
        pista01p[51] = new Vector3(3044.8657f, 510.83612f, 37.01523f);
        pista01p[50] = new Vector3(3064.8657f, 510.83624f, 37.01523f);
        pista01p[49] = new Vector3(3084.8657f, 510.83618f, 37.015232f);
        pista01p[48] = new Vector3(3104.8655f, 510.83612f, 37.01523f);
        pista01p[47] = new Vector3(3124.8657f, 510.83624f, 37.01523f);
        pista01p[46] = new Vector3(3144.8657f, 510.83624f, 37.015232f);
        pista01p[45] = new Vector3(3164.8655f, 510.83618f, 37.015232f);
        pista01p[44] = new Vector3(3184.8655f, 510.83624f, 37.015232f);
        pista01p[43] = new Vector3(3204.8657f, 510.83624f, 37.01523f);
        pista01p[42] = new Vector3(3224.8657f, 510.83624f, 37.015232f);
        pista01p[41] = new Vector3(3244.8655f, 510.83624f, 37.015232f);
        pista01p[40] = new Vector3(3264.8657f, 510.83624f, 37.015232f);
        pista01p[39] = new Vector3(3284.8657f, 510.83624f, 37.015232f);
        pista01p[38] = new Vector3(3304.8657f, 510.83624f, 37.015232f);
        pista01p[37] = new Vector3(3324.8655f, 510.83624f, 37.015232f);
        pista01p[36] = new Vector3(3344.8657f, 510.83624f, 37.015232f);
        pista01p[35] = new Vector3(3364.8657f, 510.83624f, 37.015232f);
        pista01p[34] = new Vector3(3384.8657f, 510.83624f, 37.015232f);
        pista01p[33] = new Vector3(3404.8655f, 510.83624f, 37.015232f);
        pista01p[32] = new Vector3(3424.8657f, 510.83624f, 37.015232f);
        pista01p[31] = new Vector3(3444.8657f, 510.83618f, 37.015232f);
        pista01p[30] = new Vector3(3464.8657f, 510.83624f, 37.015232f);
        pista01p[29] = new Vector3(3484.8655f, 510.83624f, 37.015232f);
        pista01p[28] = new Vector3(3504.8657f, 510.83624f, 37.015236f);
        pista01p[27] = new Vector3(3524.8657f, 510.83624f, 37.015236f);
        pista01p[26] = new Vector3(3544.8655f, 510.83624f, 37.015232f);
        pista01p[25] = new Vector3(3564.8657f, 510.83624f, 37.015232f);
        pista01p[24] = new Vector3(3584.8657f, 510.83624f, 37.01523f);
        pista01p[23] = new Vector3(3604.8657f, 510.83618f, 37.01523f);
        pista01p[22] = new Vector3(3624.8655f, 510.83618f, 37.01523f);
        pista01p[21] = new Vector3(3644.8657f, 510.83618f, 37.01523f);
        pista01p[20] = new Vector3(3664.8657f, 510.83612f, 37.01523f);
        pista01p[19] = new Vector3(3684.8657f, 510.83624f, 37.01523f);
        pista01p[18] = new Vector3(3704.8655f, 510.83618f, 37.01523f);
        pista01p[17] = new Vector3(3724.8657f, 510.83618f, 37.01523f);
        pista01p[16] = new Vector3(3744.8657f, 510.83618f, 37.01523f);
        pista01p[15] = new Vector3(3764.8657f, 510.83618f, 37.01523f);
        pista01p[14] = new Vector3(3784.8655f, 510.83618f, 37.015232f);
        pista01p[13] = new Vector3(3804.8657f, 510.83618f, 37.015224f);
        pista01p[12] = new Vector3(3824.8657f, 510.83618f, 37.01523f);
        pista01p[11] = new Vector3(3844.8655f, 510.83618f, 37.01523f);
        pista01p[10] = new Vector3(3864.8655f, 510.83618f, 37.01523f);
        pista01p[9] = new Vector3(3884.8657f, 510.83618f, 37.01523f);
        pista01p[8] = new Vector3(3904.8657f, 510.83618f, 37.01523f);
        pista01p[7] = new Vector3(3924.8655f, 510.83618f, 37.01523f);
        pista01p[6] = new Vector3(3944.8657f, 510.83618f, 37.01523f);
        pista01p[5] = new Vector3(3964.8657f, 510.83618f, 37.01523f);
        pista01p[4] = new Vector3(3984.8657f, 510.83618f, 37.01523f);
        pista01p[3] = new Vector3(4004.8657f, 510.83618f, 37.01523f);
        pista01p[2] = new Vector3(4024.8657f, 510.83618f, 37.01523f);
        pista01p[1] = new Vector3(4044.8657f, 510.83618f, 37.01523f);
        // Index 0 is where the spline starts. From [0] to [54], x falls by exactly 20 per step
        // from 4064.8657 to 2984.8657, with y about 510.836 and z about 37.015. The course
        // therefore opens with 1080 units of level straight.
        pista01p[0] = new Vector3(4064.8657f, 510.83618f, 37.01523f);

        // Holds the original y of the current point while y is being overwritten. Without it, the
        // old y would be lost before it could reach z.
        float pos_z = 0;

        // Converts every point from the source layout (z up) to Unity's layout (y up). x is
        // negated, the old z becomes y, and the negated old y becomes z. For example, index 0
        // (4064.8657, 510.83618, 37.01523) becomes (-4064.8657, 37.01523, -510.83618). The mapping
        // has determinant -1, so it mirrors the track rather than only rotating it: seen from
        // above, a left bend in the data turns into a right bend. Applying it twice gives (x, -y,
        // -z), not the original point. It must therefore run exactly once, and only on freshly
        // filled points.
        for (int i = 0; i < pista01p.Length; i++)
        {

            // Negating x touches neither y nor z, so its place in the body does not matter. Only
            // the y and z assignments depend on each other's order.
            pista01p[i].x = -pista01p[i].x;
            pos_z = pista01p[i].y;
            // These three assignments must stay in this order. y is overwritten here, so z has to
            // read the saved pos_z rather than pista01p[i].y.
            pista01p[i].y = pista01p[i].z;
            // After this line, game z is the negated raw y. Example: [229] at raw y 100.64575 ends
            // at game z -100.64575, and the opening straight at raw y 510.836 lies at game z
            // -510.836.
            pista01p[i].z = -pos_z;

        }

        // The spline is built only after the loop, so it works from the converted coordinates.
        // Passing false keeps curved interpolation between points instead of straight segments.
        path = new GoSpline(pista01p, false);
        // Does the spline's precomputation. Call it before the path is sampled.
        path.buildPath();

    }




    /// <summary>
    /// Starts the AdMob plugin with two ad unit ids, one for the banner and one for the
    /// interstitial.
    /// </summary>
    public static void iniAds()
    {
        // Both arguments receive the same literal. The call reads and writes neither pista01p nor
        // path, so its timing is independent of the track initializers.
        AdMob.init("YOUR_ADMOB_AD_UNIT_ID", "YOUR_ADMOB_AD_UNIT_ID");
    }

    #endregion



}
