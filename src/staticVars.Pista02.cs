/*
 * Builds a fixed list of 428 control points and turns it into a spline stored in the static field
 * path of staticVars. iniciaPista02 first allocates a new pista01p array and writes each of its
 * 428 slots once with a literal Vector3. It then remaps every point in place: x is negated, the
 * third component moves into y, and the second component is negated into z. Only after that remap
 * does it pass the array to a new GoSpline and call buildPath, so the spline is built from the
 * converted coordinates. Both pista01p and path are shared static state, and every call replaces
 * them with new objects.
 */
using UnityEngine;

public static partial class staticVars {
	
	/// <summary>
	/// Being private, this can only be called from inside staticVars. It takes no input and returns
	/// nothing; its whole effect is the two static assignments to pista01p and path. The array is
	/// allocated fresh at the start, so a second call rebuilds the same points instead of remapping
	/// points that were already remapped. Any reference to an earlier array or spline taken before
	/// the call still points at the old object.
	/// </summary>
	private static void iniciaPista02()
		{
		// The length 428 must match the literal indices below, which run from 427 down to 0. An
		// index of 428 or more would throw IndexOutOfRangeException. Any slot left unwritten would
		// keep Vector3's default of (0, 0, 0) and be passed into the spline. The remap loop uses
		// pista01p.Length, so it follows this size on its own.
		pista01p = new Vector3[428];
		
		// Slots are written from the highest index down, but only index order matters afterwards.
		// The loop and the spline see the points as 0, 1, 2 … 427, so index 0 (first component
		// 5606.83) is the first point and index 427 (first component 3.18) is the last. These
		// literals are in the source axis layout and become final coordinates only after the remap
		// loop.
		pista01p[427]=new Vector3(3.182838f, 117.977806f, 22.832447f);
		// Here the first component steps by 20 per point while the third stays at about 22.83.
		// After the remap, that constant third component becomes the y of this stretch.
		pista01p[426]=new Vector3(23.182686f, 117.89945f, 22.83245f);
		pista01p[425]=new Vector3(43.18255f, 117.82518f, 22.832449f);
		pista01p[424]=new Vector3(63.18243f, 117.75798f, 22.832449f);
		pista01p[423]=new Vector3(83.18234f, 117.69995f, 22.83245f);
		pista01p[422]=new Vector3(103.18229f, 117.6524f, 22.83245f);
		pista01p[421]=new Vector3(123.18226f, 117.615746f, 22.832453f);
		pista01p[420]=new Vector3(143.18222f, 117.589935f, 22.832453f);
		pista01p[419]=new Vector3(163.18225f, 117.57456f, 22.83245f);
		pista01p[418]=new Vector3(183.18225f, 117.56897f, 22.83245f);
		pista01p[417]=new Vector3(203.18224f, 117.572426f, 22.832449f);
		pista01p[416]=new Vector3(223.18225f, 117.584305f, 22.832449f);
		pista01p[415]=new Vector3(243.18225f, 117.60375f, 22.83245f);
		pista01p[414]=new Vector3(263.18222f, 117.630196f, 22.83245f);
		pista01p[413]=new Vector3(283.1822f, 117.66303f, 22.832447f);
		pista01p[412]=new Vector3(303.18222f, 117.70169f, 22.832449f);
		pista01p[411]=new Vector3(323.18222f, 117.74563f, 22.83245f);
		pista01p[410]=new Vector3(343.18213f, 117.794525f, 22.832449f);
		pista01p[409]=new Vector3(363.18204f, 117.84786f, 22.83245f);
		pista01p[408]=new Vector3(383.18192f, 117.90533f, 22.832447f);
		pista01p[407]=new Vector3(403.18182f, 117.96661f, 22.832449f);
		// From here the third component begins to fall, reaching 0 at index 384, and the second
		// component drops by more than 100. Spacing between points stays close to 20. For example,
		// 405 to 404 differs by about 19.95, 1.41 and 0.29, which gives a length of sqrt(398.0 +
		// 2.0 + 0.08) ≈ 20.0.
		pista01p[406]=new Vector3(423.18127f, 117.90014f, 22.806839f);
		pista01p[405]=new Vector3(443.16824f, 117.221855f, 22.661215f);
		pista01p[404]=new Vector3(463.11478f, 115.808975f, 22.371632f);
		pista01p[403]=new Vector3(482.98563f, 113.59893f, 21.925909f);
		pista01p[402]=new Vector3(502.72943f, 110.48186f, 21.302677f);
		pista01p[401]=new Vector3(522.2894f, 106.40115f, 20.490997f);
		pista01p[400]=new Vector3(541.59686f, 101.29297f, 19.478626f);
		pista01p[399]=new Vector3(560.58356f, 95.13557f, 18.261576f);
		pista01p[398]=new Vector3(579.1972f, 87.964096f, 16.847095f);
		pista01p[397]=new Vector3(597.4192f, 79.88022f, 15.255469f);
		pista01p[396]=new Vector3(615.2838f, 71.05967f, 13.52151f);
		pista01p[395]=new Vector3(632.8878f, 61.746094f, 11.693292f);
		pista01p[394]=new Vector3(650.38586f, 52.24092f, 9.830137f);
		pista01p[393]=new Vector3(667.96204f, 42.875854f, 7.997187f);
		pista01p[392]=new Vector3(685.7949f, 33.99173f, 6.261273f);
		pista01p[391]=new Vector3(704.0116f, 25.8945f, 4.682206f);
		pista01p[390]=new Vector3(722.6715f, 18.837906f, 3.30946f);
		pista01p[389]=new Vector3(741.759f, 12.986282f, 2.174876f);
		pista01p[388]=new Vector3(761.2029f, 8.404099f, 1.290669f);
		pista01p[387]=new Vector3(780.90656f, 5.054413f, 0.649174f);
		pista01p[386]=new Vector3(800.7802f, 2.871918f, 0.237254f);
		pista01p[385]=new Vector3(820.7456f, 1.751556f, 0.034031f);
		// A run with the third component exactly 0 starts here and lasts down to index 372. After
		// the remap these points have y = 0, the lowest y in the data.
		pista01p[384]=new Vector3(840.743f, 1.493912f, 0f);
		pista01p[383]=new Vector3(860.74286f, 1.420441f, 0f);
		pista01p[382]=new Vector3(880.7428f, 1.364105f, 0f);
		pista01p[381]=new Vector3(900.74274f, 1.331787f, 0f);
		pista01p[380]=new Vector3(920.74274f, 1.335785f, 0f);
		pista01p[379]=new Vector3(940.7426f, 1.400162f, 0f);
		pista01p[378]=new Vector3(960.7418f, 1.572052f, 0f);
		pista01p[377]=new Vector3(980.7403f, 1.817627f, 0f);
		pista01p[376]=new Vector3(1000.74f, 1.915588f, 0f);
		pista01p[375]=new Vector3(1020.74f, 1.891693f, 0f);
		pista01p[374]=new Vector3(1040.7397f, 1.809296f, 0f);
		pista01p[373]=new Vector3(1060.7395f, 1.694687f, 0f);
		pista01p[372]=new Vector3(1080.739f, 1.560165f, 0f);
		// From index 371 the third component rises again, from 0.113 to 38.55344 at index 354.
		// Over the same stretch the second component falls from about 1.1 to about -217.8.
		pista01p[371]=new Vector3(1100.7318f, 1.116379f, 0.113212f);
		pista01p[370]=new Vector3(1120.665f, -0.392014f, 0.618667f);
		pista01p[369]=new Vector3(1140.4495f, -3.135117f, 1.555537f);
		pista01p[368]=new Vector3(1159.9574f, -7.290558f, 2.955459f);
		pista01p[367]=new Vector3(1179.0173f, -13.027695f, 4.835495f);
		pista01p[366]=new Vector3(1197.4113f, -20.494629f, 7.192503f);
		pista01p[365]=new Vector3(1214.8807f, -29.79692f, 9.995684f);
		pista01p[364]=new Vector3(1231.1416f, -40.975983f, 13.180325f);
		pista01p[363]=new Vector3(1245.926f, -53.97374f, 16.642487f);
		pista01p[362]=new Vector3(1259.0292f, -68.63092f, 20.247324f);
		pista01p[361]=new Vector3(1270.3375f, -84.716446f, 23.845709f);
		pista01p[360]=new Vector3(1279.8217f, -101.97423f, 27.289179f);
		pista01p[359]=new Vector3(1287.5557f, -120.13765f, 30.445318f);
		pista01p[358]=new Vector3(1293.6559f, -138.97707f, 33.201313f);
		pista01p[357]=new Vector3(1298.2648f, -158.30159f, 35.463017f);
		pista01p[356]=new Vector3(1301.5319f, -177.95592f, 37.151814f);
		pista01p[355]=new Vector3(1303.6023f, -197.81688f, 38.200962f);
		pista01p[354]=new Vector3(1304.6166f, -217.7849f, 38.55344f);
		// From 354 to 322 the third component holds at about 38.55 while the first two components
		// sweep through a wide arc. Index 338 has the most negative second component in the data,
		// -425.97632, which the remap turns into z = 425.97632.
		pista01p[353]=new Vector3(1306.074f, -237.72536f, 38.55344f);
		pista01p[352]=new Vector3(1309.2834f, -257.4594f, 38.55344f);
		pista01p[351]=new Vector3(1314.223f, -276.83276f, 38.55344f);
		pista01p[350]=new Vector3(1320.8615f, -295.6916f, 38.553444f);
		pista01p[349]=new Vector3(1329.1549f, -313.8833f, 38.553444f);
		pista01p[348]=new Vector3(1339.0488f, -331.25653f, 38.553444f);
		pista01p[347]=new Vector3(1350.4795f, -347.6595f, 38.553448f);
		pista01p[346]=new Vector3(1363.381f, -362.93243f, 38.553444f);
		pista01p[345]=new Vector3(1377.6648f, -376.9203f, 38.553444f);
		pista01p[344]=new Vector3(1393.2322f, -389.4629f, 38.55344f);
		pista01p[343]=new Vector3(1409.9673f, -400.39874f, 38.55344f);
		pista01p[342]=new Vector3(1427.7383f, -409.5545f, 38.553444f);
		pista01p[341]=new Vector3(1446.371f, -416.79504f, 38.55344f);
		pista01p[340]=new Vector3(1465.6722f, -421.99652f, 38.553444f);
		pista01p[339]=new Vector3(1485.4246f, -425.07086f, 38.55344f);
		pista01p[338]=new Vector3(1505.3944f, -425.97632f, 38.55344f);
		pista01p[337]=new Vector3(1525.3573f, -424.8628f, 38.553436f);
		pista01p[336]=new Vector3(1545.1656f, -422.13806f, 38.553444f);
		pista01p[335]=new Vector3(1564.6842f, -417.8031f, 38.55344f);
		pista01p[334]=new Vector3(1583.7656f, -411.8332f, 38.55344f);
		pista01p[333]=new Vector3(1602.2491f, -404.21228f, 38.553444f);
		pista01p[332]=new Vector3(1619.9551f, -394.92737f, 38.553444f);
		pista01p[331]=new Vector3(1636.6869f, -383.9862f, 38.553448f);
		pista01p[330]=new Vector3(1652.2391f, -371.42578f, 38.553444f);
		pista01p[329]=new Vector3(1666.392f, -357.30792f, 38.55344f);
		pista01p[328]=new Vector3(1678.9314f, -341.74054f, 38.55344f);
		pista01p[327]=new Vector3(1689.6677f, -324.87933f, 38.55344f);
		pista01p[326]=new Vector3(1698.4346f, -306.91528f, 38.55344f);
		pista01p[325]=new Vector3(1705.1409f, -288.0844f, 38.553444f);
		pista01p[324]=new Vector3(1709.7515f, -268.6333f, 38.55344f);
		pista01p[323]=new Vector3(1712.2937f, -248.80446f, 38.55344f);
		pista01p[322]=new Vector3(1712.8583f, -228.8203f, 38.55344f);
		// After index 322 the third component falls steadily, from 38.37 at 321 to exactly 0 at
		// index 300.
		pista01p[321]=new Vector3(1711.3201f, -208.89464f, 38.365498f);
		pista01p[320]=new Vector3(1707.55f, -189.2748f, 37.63681f);
		pista01p[319]=new Vector3(1702.2322f, -170.03221f, 36.504093f);
		pista01p[318]=new Vector3(1695.8262f, -151.14256f, 35.069138f);
		pista01p[317]=new Vector3(1688.6693f, -132.54222f, 33.407646f);
		pista01p[316]=new Vector3(1680.979f, -114.17265f, 31.565311f);
		pista01p[315]=new Vector3(1672.9307f, -95.972244f, 29.578695f);
		pista01p[314]=new Vector3(1664.6621f, -77.88338f, 27.474312f);
		pista01p[313]=new Vector3(1656.2913f, -59.853195f, 25.272465f);
		pista01p[312]=new Vector3(1647.927f, -41.83023f, 22.989779f);
		pista01p[311]=new Vector3(1639.6791f, -23.762405f, 20.640505f);
		pista01p[310]=new Vector3(1631.6654f, -5.596558f, 18.237944f);
		pista01p[309]=new Vector3(1624.0248f, 12.72377f, 15.795565f);
		pista01p[308]=new Vector3(1616.9377f, 31.261429f, 13.328782f);
		pista01p[307]=new Vector3(1610.6235f, 50.074814f, 10.858022f);
		pista01p[306]=new Vector3(1605.4298f, 69.2295f, 8.413095f);
		pista01p[305]=new Vector3(1601.8302f, 88.75129f, 6.042129f);
		pista01p[304]=new Vector3(1600.5891f, 108.57249f, 3.832004f);
		pista01p[303]=new Vector3(1602.7579f, 128.32637f, 1.934039f);
		pista01p[302]=new Vector3(1609.5284f, 147.02924f, 0.586327f);
		pista01p[301]=new Vector3(1621.273f, 163.11855f, 0.015578f);
		// Another run with the third component exactly 0 lasts from index 300 to 286. From 285 the
		// third component climbs again, slowly at first, from 0.016 to about 13.6 by index 261.
		pista01p[300]=new Vector3(1636.7657f, 175.70139f, 0f);
		pista01p[299]=new Vector3(1654.641f, 184.5819f, 0f);
		pista01p[298]=new Vector3(1673.9535f, 189.66563f, 0f);
		pista01p[297]=new Vector3(1693.8462f, 191.57236f, 0f);
		pista01p[296]=new Vector3(1713.8356f, 191.20425f, 0f);
		pista01p[295]=new Vector3(1733.7526f, 189.41118f, 0f);
		pista01p[294]=new Vector3(1753.5963f, 186.91849f, 0f);
		pista01p[293]=new Vector3(1773.4391f, 184.41656f, 0f);
		pista01p[292]=new Vector3(1793.361f, 182.68771f, 0f);
		pista01p[291]=new Vector3(1813.3466f, 182.82996f, 0f);
		pista01p[290]=new Vector3(1832.9606f, 186.50082f, 0f);
		pista01p[289]=new Vector3(1850.658f, 195.60022f, 0f);
		pista01p[288]=new Vector3(1864.1512f, 210.23099f, 0f);
		pista01p[287]=new Vector3(1872.9193f, 228.15384f, 0f);
		pista01p[286]=new Vector3(1878.1599f, 247.43474f, 0f);
		pista01p[285]=new Vector3(1881.41f, 267.16644f, 0.015902f);
		pista01p[284]=new Vector3(1885.8655f, 286.65625f, 0.15828f);
		pista01p[283]=new Vector3(1891.998f, 305.68378f, 0.43543f);
		pista01p[282]=new Vector3(1899.6997f, 324.1308f, 0.832856f);
		pista01p[281]=new Vector3(1908.8635f, 341.89465f, 1.335988f);
		pista01p[280]=new Vector3(1919.3456f, 358.91156f, 1.92763f);
		pista01p[279]=new Vector3(1931.0295f, 375.12506f, 2.592875f);
		pista01p[278]=new Vector3(1943.8153f, 390.48218f, 3.31799f);
		pista01p[277]=new Vector3(1957.5922f, 404.9546f, 4.088935f);
		pista01p[276]=new Vector3(1972.2659f, 418.515f, 4.893034f);
		pista01p[275]=new Vector3(1987.7534f, 431.13702f, 5.718526f);
		pista01p[274]=new Vector3(2003.9794f, 442.7942f, 6.554211f);
		pista01p[273]=new Vector3(2020.874f, 453.4596f, 7.389368f);
		pista01p[272]=new Vector3(2038.3726f, 463.104f, 8.213571f);
		pista01p[271]=new Vector3(2056.414f, 471.69153f, 9.016444f);
		pista01p[270]=new Vector3(2074.9363f, 479.1891f, 9.787795f);
		pista01p[269]=new Vector3(2093.8774f, 485.5586f, 10.517391f);
		pista01p[268]=new Vector3(2113.1746f, 490.7574f, 11.194816f);
		pista01p[267]=new Vector3(2132.7605f, 494.74042f, 11.809528f);
		pista01p[266]=new Vector3(2152.5632f, 497.46143f, 12.350798f);
		pista01p[265]=new Vector3(2172.5042f, 498.87457f, 12.807894f);
		// Index 264 holds the largest second component in the data, 498.937. The remap turns it
		// into the most negative z, -498.937.
		pista01p[264]=new Vector3(2192.4963f, 498.937f, 13.170171f);
		pista01p[263]=new Vector3(2212.4465f, 497.61206f, 13.427372f);
		pista01p[262]=new Vector3(2232.2522f, 494.87244f, 13.569942f);
		pista01p[261]=new Vector3(2251.8135f, 490.72742f, 13.602532f);
		pista01p[260]=new Vector3(2271.0974f, 485.43427f, 13.657783f);
		pista01p[259]=new Vector3(2290.0654f, 479.10278f, 13.774083f);
		pista01p[258]=new Vector3(2308.6677f, 471.7658f, 13.946307f);
		pista01p[257]=new Vector3(2326.8555f, 463.45593f, 14.169329f);
		pista01p[256]=new Vector3(2344.5818f, 454.20337f, 14.438045f);
		pista01p[255]=new Vector3(2361.7996f, 444.03717f, 14.747364f);
		pista01p[254]=new Vector3(2378.4607f, 432.98355f, 15.092229f);
		pista01p[253]=new Vector3(2394.516f, 421.06805f, 15.467538f);
		pista01p[252]=new Vector3(2409.9136f, 408.31476f, 15.868146f);
		pista01p[251]=new Vector3(2424.5981f, 394.74695f, 16.28881f);
		pista01p[250]=new Vector3(2438.5103f, 380.38916f, 16.724117f);
		pista01p[249]=new Vector3(2451.5862f, 365.26636f, 17.168472f);
		pista01p[248]=new Vector3(2463.757f, 349.4062f, 17.616024f);
		pista01p[247]=new Vector3(2474.949f, 332.84076f, 18.060635f);
		pista01p[246]=new Vector3(2485.0725f, 315.60156f, 18.49568f);
		pista01p[245]=new Vector3(2494.0513f, 297.73975f, 18.914337f);
		pista01p[244]=new Vector3(2501.8022f, 279.31143f, 19.309504f);
		pista01p[243]=new Vector3(2508.2405f, 260.38437f, 19.673817f);
		pista01p[242]=new Vector3(2513.2747f, 241.03598f, 19.999535f);
		pista01p[241]=new Vector3(2516.8306f, 221.36191f, 20.279146f);
		pista01p[240]=new Vector3(2518.8591f, 201.47202f, 20.505972f);
		pista01p[239]=new Vector3(2519.3196f, 181.4837f, 20.673714f);
		pista01p[238]=new Vector3(2518.194f, 161.5211f, 20.777046f);
		// From index 237 (third component 20.81) the third component climbs faster, reaching its
		// overall maximum at index 212, 25 points later.
		pista01p[237]=new Vector3(2515.4885f, 141.7096f, 20.812157f);
		pista01p[236]=new Vector3(2511.6924f, 122.07525f, 20.987623f);
		pista01p[235]=new Vector3(2507.3833f, 102.55166f, 21.476364f);
		pista01p[234]=new Vector3(2502.7178f, 83.11869f, 22.236132f);
		pista01p[233]=new Vector3(2497.8318f, 63.750557f, 23.232258f);
		pista01p[232]=new Vector3(2492.841f, 44.420914f, 24.437399f);
		pista01p[231]=new Vector3(2487.8564f, 25.102264f, 25.82958f);
		pista01p[230]=new Vector3(2482.9868f, 5.767151f, 27.39285f);
		pista01p[229]=new Vector3(2478.343f, -13.610001f, 29.11014f);
		pista01p[228]=new Vector3(2474.042f, -33.05301f, 30.967518f);
		pista01p[227]=new Vector3(2470.2173f, -52.582413f, 32.952873f);
		pista01p[226]=new Vector3(2467.023f, -72.21231f, 35.054005f);
		pista01p[225]=new Vector3(2464.6428f, -91.94563f, 37.257236f);
		pista01p[224]=new Vector3(2463.2974f, -111.76564f, 39.545578f);
		pista01p[223]=new Vector3(2463.2485f, -131.62233f, 41.896168f);
		pista01p[222]=new Vector3(2464.7974f, -151.41255f, 44.276913f);
		pista01p[221]=new Vector3(2468.3076f, -170.94899f, 46.641903f);
		pista01p[220]=new Vector3(2474.081f, -189.94594f, 48.928955f);
		pista01p[219]=new Vector3(2482.379f, -207.99886f, 51.058876f);
		pista01p[218]=new Vector3(2493.1926f, -224.69359f, 52.9552f);
		pista01p[217]=new Vector3(2506.3582f, -239.6408f, 54.55018f);
		pista01p[216]=new Vector3(2521.4465f, -252.68364f, 55.818607f);
		pista01p[215]=new Vector3(2538.011f, -263.83032f, 56.763832f);
		pista01p[214]=new Vector3(2555.6484f, -273.22076f, 57.410866f);
		pista01p[213]=new Vector3(2574.0403f, -281.05426f, 57.79393f);
		// Index 212 holds the largest third component in the data, 57.94828, so after the remap it
		// has the highest y of any point. From here the third component falls gradually over the
		// next ninety points.
		pista01p[212]=new Vector3(2592.9548f, -287.53967f, 57.94828f);
		pista01p[211]=new Vector3(2612.263f, -292.73303f, 57.944347f);
		pista01p[210]=new Vector3(2631.9731f, -296.05353f, 57.879032f);
		pista01p[209]=new Vector3(2651.9385f, -296.70312f, 57.738785f);
		pista01p[208]=new Vector3(2671.6533f, -293.61053f, 57.497772f);
		pista01p[207]=new Vector3(2689.9795f, -285.76526f, 57.13638f);
		pista01p[206]=new Vector3(2705.5505f, -273.3158f, 56.66818f);
		pista01p[205]=new Vector3(2717.8962f, -257.63293f, 56.133427f);
		pista01p[204]=new Vector3(2727.5598f, -240.14745f, 55.566418f);
		pista01p[203]=new Vector3(2735.4146f, -221.7693f, 54.984695f);
		pista01p[202]=new Vector3(2742.2544f, -202.98518f, 54.394726f);
		pista01p[201]=new Vector3(2748.7407f, -184.07567f, 53.798065f);
		pista01p[200]=new Vector3(2755.4836f, -165.25722f, 53.19451f);
		pista01p[199]=new Vector3(2763.148f, -146.79839f, 52.584187f);
		pista01p[198]=new Vector3(2772.5115f, -129.15004f, 51.97079f);
		pista01p[197]=new Vector3(2784.499f, -113.19136f, 51.368164f);
		pista01p[196]=new Vector3(2799.7517f, -100.35884f, 50.809933f);
		pista01p[195]=new Vector3(2817.9128f, -92.152664f, 50.344677f);
		pista01p[194]=new Vector3(2837.5957f, -88.88658f, 50.000404f);
		pista01p[193]=new Vector3(2857.5588f, -89.51915f, 49.764133f);
		pista01p[192]=new Vector3(2877.2568f, -92.909134f, 49.610584f);
		pista01p[191]=new Vector3(2896.5269f, -98.24068f, 49.51861f);
		pista01p[190]=new Vector3(2915.364f, -104.95055f, 49.47214f);
		pista01p[189]=new Vector3(2933.8218f, -112.647354f, 49.458157f);
		pista01p[188]=new Vector3(2952.2896f, -120.32091f, 49.41307f);
		pista01p[187]=new Vector3(2971.0242f, -127.31636f, 49.291336f);
		pista01p[186]=new Vector3(2990.0237f, -133.55464f, 49.085308f);
		pista01p[185]=new Vector3(3009.263f, -139.00346f, 48.792652f);
		pista01p[184]=new Vector3(3028.7183f, -143.61479f, 48.409447f);
		pista01p[183]=new Vector3(3048.3608f, -147.33766f, 47.93169f);
		pista01p[182]=new Vector3(3068.154f, -150.13536f, 47.356937f);
		pista01p[181]=new Vector3(3088.055f, -151.98842f, 46.684658f);
		pista01p[180]=new Vector3(3108.0173f, -152.89766f, 45.916336f);
		pista01p[179]=new Vector3(3127.9968f, -152.88496f, 45.05537f);
		pista01p[178]=new Vector3(3147.9531f, -151.99391f, 44.10696f);
		pista01p[177]=new Vector3(3167.8499f, -150.26027f, 43.075264f);
		pista01p[176]=new Vector3(3187.6658f, -147.79723f, 41.97141f);
		pista01p[175]=new Vector3(3207.3865f, -144.68321f, 40.80243f);
		pista01p[174]=new Vector3(3227.0168f, -141.05971f, 39.58093f);
		pista01p[173]=new Vector3(3246.5732f, -137.06609f, 38.31852f);
		pista01p[172]=new Vector3(3266.085f, -132.86531f, 37.02835f);
		pista01p[171]=new Vector3(3285.5908f, -128.64671f, 35.725628f);
		pista01p[170]=new Vector3(3305.1394f, -124.627335f, 34.42763f);
		pista01p[169]=new Vector3(3324.7761f, -121.0565f, 33.154804f);
		pista01p[168]=new Vector3(3344.5337f, -118.21715f, 31.931286f);
		pista01p[167]=new Vector3(3364.4167f, -116.42247f, 30.785576f);
		pista01p[166]=new Vector3(3384.3806f, -116.025986f, 29.752285f);
		pista01p[165]=new Vector3(3404.3105f, -117.3394f, 28.866396f);
		pista01p[164]=new Vector3(3424.0195f, -120.60649f, 28.16062f);
		pista01p[163]=new Vector3(3443.2712f, -125.96504f, 27.660942f);
		pista01p[162]=new Vector3(3461.8474f, -133.34291f, 27.37375f);
		pista01p[161]=new Vector3(3479.5977f, -142.54115f, 27.2889f);
		pista01p[160]=new Vector3(3496.9678f, -152.45445f, 27.214457f);
		pista01p[159]=new Vector3(3514.3513f, -162.34215f, 27.015823f);
		pista01p[158]=new Vector3(3531.7668f, -172.17073f, 26.696873f);
		pista01p[157]=new Vector3(3549.2346f, -181.90105f, 26.262297f);
		pista01p[156]=new Vector3(3566.7776f, -191.48946f, 25.71602f);
		pista01p[155]=new Vector3(3584.4214f, -200.88438f, 25.06312f);
		pista01p[154]=new Vector3(3602.1926f, -210.02773f, 24.30881f);
		pista01p[153]=new Vector3(3620.1218f, -218.84865f, 23.458857f);
		pista01p[152]=new Vector3(3638.2441f, -227.25502f, 22.518637f);
		pista01p[151]=new Vector3(3656.5935f, -235.14326f, 21.497332f);
		pista01p[150]=new Vector3(3675.2065f, -242.37672f, 20.40489f);
		pista01p[149]=new Vector3(3694.1162f, -248.78075f, 19.255013f);
		pista01p[148]=new Vector3(3713.3455f, -254.13719f, 18.066751f);
		pista01p[147]=new Vector3(3732.8948f, -258.15967f, 16.866741f);
		pista01p[146]=new Vector3(3752.7144f, -260.50482f, 15.692549f);
		pista01p[145]=new Vector3(3772.6711f, -260.76038f, 14.596067f);
		pista01p[144]=new Vector3(3792.5059f, -258.51764f, 13.643278f);
		pista01p[143]=new Vector3(3811.8264f, -253.47609f, 12.906639f);
		pista01p[142]=new Vector3(3830.1582f, -245.5431f, 12.451546f);
		pista01p[141]=new Vector3(3847.111f, -234.96724f, 12.307676f);
		pista01p[140]=new Vector3(3862.6533f, -222.39769f, 12.161181f);
		pista01p[139]=new Vector3(3876.6084f, -208.09648f, 11.748899f);
		pista01p[138]=new Vector3(3888.4175f, -191.99446f, 11.067873f);
		pista01p[137]=new Vector3(3897.362f, -174.16255f, 10.130206f);
		pista01p[136]=new Vector3(3902.573f, -154.92894f, 8.973347f);
		pista01p[135]=new Vector3(3903.3247f, -135.03218f, 7.677061f);
		pista01p[134]=new Vector3(3899.4453f, -115.50218f, 6.353539f);
		pista01p[133]=new Vector3(3891.4358f, -97.25597f, 5.107632f);
		pista01p[132]=new Vector3(3880.2285f, -80.7563f, 4.001305f);
		pista01p[131]=new Vector3(3866.6914f, -66.08473f, 3.05631f);
		pista01p[130]=new Vector3(3851.5212f, -53.091385f, 2.268115f);
		pista01p[129]=new Vector3(3835.19f, -41.574463f, 1.623619f);
		pista01p[128]=new Vector3(3818.02f, -31.33957f, 1.108008f);
		pista01p[127]=new Vector3(3800.2366f, -22.203918f, 0.705991f);
		pista01p[126]=new Vector3(3781.9934f, -14.018097f, 0.404472f);
		pista01p[125]=new Vector3(3763.3943f, -6.67247f, 0.19377f);
		pista01p[124]=new Vector3(3744.524f, -0.050766f, 0.06283f);
		// Index 123 has the smallest nonzero third component in the data, 0.004719. This dip stays
		// just above 0 instead of forming another exact-zero run, and the value rises again from
		// index 122.
		pista01p[123]=new Vector3(3725.437f, 5.921371f, 0.004719f);
		pista01p[122]=new Vector3(3706.317f, 11.777954f, 0.040637f);
		pista01p[121]=new Vector3(3687.8127f, 19.335602f, 0.285712f);
		pista01p[120]=new Vector3(3670.354f, 29.04715f, 0.795933f);
		pista01p[119]=new Vector3(3654.4832f, 41.151215f, 1.62039f);
		pista01p[118]=new Vector3(3640.8967f, 55.739754f, 2.800604f);
		pista01p[117]=new Vector3(3630.3835f, 72.64014f, 4.356554f);
		pista01p[116]=new Vector3(3623.5112f, 91.28586f, 6.260375f);
		pista01p[115]=new Vector3(3620.5623f, 110.912056f, 8.454481f);
		pista01p[114]=new Vector3(3621.4495f, 130.71776f, 10.864228f);
		pista01p[113]=new Vector3(3625.8564f, 150.0314f, 13.420158f);
		pista01p[112]=new Vector3(3633.4397f, 168.32149f, 16.06773f);
		pista01p[111]=new Vector3(3643.8918f, 185.13054f, 18.76337f);
		pista01p[110]=new Vector3(3656.9565f, 199.99713f, 21.467016f);
		pista01p[109]=new Vector3(3672.3867f, 212.39508f, 24.13324f);
		pista01p[108]=new Vector3(3689.8586f, 221.71262f, 26.702154f);
		pista01p[107]=new Vector3(3708.8674f, 227.32036f, 29.095121f);
		pista01p[106]=new Vector3(3728.663f, 228.75323f, 31.222488f);
		pista01p[105]=new Vector3(3748.343f, 225.9235f, 33.007126f);
		pista01p[104]=new Vector3(3767.1277f, 219.2987f, 34.421673f);
		pista01p[103]=new Vector3(3784.5303f, 209.54489f, 35.477066f);
		pista01p[102]=new Vector3(3800.3962f, 197.41675f, 36.218735f);
		pista01p[101]=new Vector3(3814.7424f, 183.50487f, 36.693787f);
		pista01p[100]=new Vector3(3827.7117f, 168.292f, 36.95182f);
		pista01p[99]=new Vector3(3839.4644f, 152.11484f, 37.03255f);
		pista01p[98]=new Vector3(3851.0164f, 135.79141f, 37.044785f);
		pista01p[97]=new Vector3(3863.3245f, 120.0305f, 37.081757f);
		pista01p[96]=new Vector3(3876.447f, 104.94204f, 37.146137f);
		pista01p[95]=new Vector3(3890.4316f, 90.64901f, 37.24049f);
		pista01p[94]=new Vector3(3905.3076f, 77.2883f, 37.367058f);
		pista01p[93]=new Vector3(3921.0918f, 65.01499f, 37.52803f);
		pista01p[92]=new Vector3(3937.781f, 54.00554f, 37.72529f);
		pista01p[91]=new Vector3(3955.3245f, 44.41954f, 37.959324f);
		pista01p[90]=new Vector3(3973.6392f, 36.406998f, 38.229664f);
		pista01p[89]=new Vector3(3992.6057f, 30.09343f, 38.53453f);
		pista01p[88]=new Vector3(4012.0723f, 25.550812f, 38.870583f);
		pista01p[87]=new Vector3(4031.8745f, 22.82129f, 39.233532f);
		pista01p[86]=new Vector3(4051.8406f, 21.84874f, 39.617577f);
		pista01p[85]=new Vector3(4071.8176f, 22.573364f, 40.016884f);
		pista01p[84]=new Vector3(4091.676f, 24.867996f, 40.425045f);
		pista01p[83]=new Vector3(4111.3145f, 28.60878f, 40.835728f);
		pista01p[82]=new Vector3(4130.658f, 33.66017f, 41.242233f);
		pista01p[81]=new Vector3(4149.658f, 39.883087f, 41.63705f);
		pista01p[80]=new Vector3(4168.2827f, 47.15631f, 42.01047f);
		pista01p[79]=new Vector3(4186.5234f, 55.346657f, 42.34804f);
		pista01p[78]=new Vector3(4204.394f, 64.318184f, 42.620216f);
		// Index 77 is a local maximum of the third component, 42.738297. On both sides of it the
		// value decreases: toward 0 near index 123 going up in index, and toward 0 at index 41
		// going down.
		pista01p[77]=new Vector3(4222.018f, 73.77377f, 42.738297f);
		pista01p[76]=new Vector3(4239.681f, 83.15502f, 42.719215f);
		pista01p[75]=new Vector3(4257.392f, 92.44529f, 42.667843f);
		pista01p[74]=new Vector3(4275.0835f, 101.77343f, 42.58245f);
		pista01p[73]=new Vector3(4292.643f, 111.3459f, 42.461548f);
		pista01p[72]=new Vector3(4309.88f, 121.48415f, 42.305283f);
		pista01p[71]=new Vector3(4326.441f, 132.68536f, 42.116985f);
		pista01p[70]=new Vector3(4341.6494f, 145.6463f, 41.9082f);
		pista01p[69]=new Vector3(4354.331f, 161.06216f, 41.706554f);
		pista01p[68]=new Vector3(4363.1494f, 178.95903f, 41.55528f);
		pista01p[67]=new Vector3(4367.738f, 198.38942f, 41.48593f);
		pista01p[66]=new Vector3(4370.6196f, 218.15727f, 41.255627f);
		pista01p[65]=new Vector3(4377.588f, 236.8216f, 40.138638f);
		pista01p[64]=new Vector3(4388.488f, 253.43594f, 38.245506f);
		pista01p[63]=new Vector3(4402.4634f, 267.48947f, 35.80919f);
		pista01p[62]=new Vector3(4418.7075f, 278.78278f, 33.052948f);
		pista01p[61]=new Vector3(4436.576f, 287.2394f, 30.166262f);
		pista01p[60]=new Vector3(4455.5635f, 292.7638f, 27.315353f);
		pista01p[59]=new Vector3(4475.217f, 295.16934f, 24.664389f);
		pista01p[58]=new Vector3(4495.0337f, 294.15717f, 22.397781f);
		pista01p[57]=new Vector3(4514.343f, 289.36398f, 20.734428f);
		pista01p[56]=new Vector3(4532.211f, 280.51822f, 19.91732f);
		pista01p[55]=new Vector3(4548.1562f, 268.46243f, 19.670929f);
		pista01p[54]=new Vector3(4563.5195f, 255.68445f, 18.85218f);
		pista01p[53]=new Vector3(4578.66f, 242.67813f, 17.592464f);
		pista01p[52]=new Vector3(4593.775f, 229.6745f, 16.032059f);
		pista01p[51]=new Vector3(4609.017f, 216.84647f, 14.271058f);
		pista01p[50]=new Vector3(4624.515f, 204.3472f, 12.384995f);
		pista01p[49]=new Vector3(4640.3765f, 192.3228f, 10.438729f);
		pista01p[48]=new Vector3(4656.6963f, 180.92964f, 8.490649f);
		pista01p[47]=new Vector3(4673.5586f, 170.3464f, 6.599097f);
		pista01p[46]=new Vector3(4691.021f, 160.76785f, 4.823958f);
		pista01p[45]=new Vector3(4709.1235f, 152.42708f, 3.230608f);
		pista01p[44]=new Vector3(4727.852f, 145.55898f, 1.885452f);
		pista01p[43]=new Vector3(4747.147f, 140.42801f, 0.860213f);
		pista01p[42]=new Vector3(4766.871f, 137.2385f, 0.21501f);
		// The last run, from index 41 to 0, has the third component exactly 0 and the first
		// component stepping by 20, from 4786.83 to 5606.83. The second component changes by only
		// about 0.01. After the remap, the spline therefore starts with a nearly straight stretch
		// at y = 0 beginning at x = -5606.83.
		pista01p[41]=new Vector3(4786.83f, 136.15186f, 0f);
		pista01p[40]=new Vector3(4806.8306f, 136.09508f, 0f);
		pista01p[39]=new Vector3(4826.8306f, 136.0438f, 0f);
		pista01p[38]=new Vector3(4846.8306f, 135.99757f, 0f);
		pista01p[37]=new Vector3(4866.8306f, 135.9561f, 0f);
		pista01p[36]=new Vector3(4886.8306f, 135.91919f, 0f);
		pista01p[35]=new Vector3(4906.83f, 135.88647f, 0f);
		pista01p[34]=new Vector3(4926.83f, 135.85767f, 0f);
		pista01p[33]=new Vector3(4946.83f, 135.8327f, 0f);
		pista01p[32]=new Vector3(4966.83f, 135.81114f, 0f);
		pista01p[31]=new Vector3(4986.83f, 135.79295f, 0f);
		pista01p[30]=new Vector3(5006.83f, 135.77785f, 0f);
		pista01p[29]=new Vector3(5026.83f, 135.76569f, 0f);
		pista01p[28]=new Vector3(5046.83f, 135.7563f, 0f);
		pista01p[27]=new Vector3(5066.83f, 135.74954f, 0f);
		pista01p[26]=new Vector3(5086.83f, 135.74521f, 0f);
		pista01p[25]=new Vector3(5106.8306f, 135.74324f, 0f);
		pista01p[24]=new Vector3(5126.8306f, 135.74341f, 0f);
		pista01p[23]=new Vector3(5146.8306f, 135.74571f, 0f);
		pista01p[22]=new Vector3(5166.83f, 135.7499f, 0f);
		pista01p[21]=new Vector3(5186.83f, 135.75594f, 0f);
		pista01p[20]=new Vector3(5206.83f, 135.76369f, 0f);
		pista01p[19]=new Vector3(5226.83f, 135.77301f, 0f);
		pista01p[18]=new Vector3(5246.83f, 135.78389f, 0f);
		pista01p[17]=new Vector3(5266.83f, 135.79616f, 0f);
		pista01p[16]=new Vector3(5286.83f, 135.80972f, 0f);
		pista01p[15]=new Vector3(5306.83f, 135.82455f, 0f);
		pista01p[14]=new Vector3(5326.83f, 135.84048f, 0f);
		pista01p[13]=new Vector3(5346.83f, 135.85745f, 0f);
		pista01p[12]=new Vector3(5366.8306f, 135.87541f, 0f);
		pista01p[11]=new Vector3(5386.8306f, 135.89426f, 0f);
		pista01p[10]=new Vector3(5406.8306f, 135.91388f, 0f);
		pista01p[9]=new Vector3(5426.83f, 135.93425f, 0f);
		pista01p[8]=new Vector3(5446.83f, 135.95526f, 0f);
		pista01p[7]=new Vector3(5466.83f, 135.97685f, 0f);
		pista01p[6]=new Vector3(5486.83f, 135.99895f, 0f);
		pista01p[5]=new Vector3(5506.83f, 136.02148f, 0f);
		pista01p[4]=new Vector3(5526.83f, 136.04436f, 0f);
		pista01p[3]=new Vector3(5546.83f, 136.06752f, 0f);
		pista01p[2]=new Vector3(5566.83f, 136.09091f, 0f);
		pista01p[1]=new Vector3(5586.83f, 136.11447f, 0f);
		// Index 0 is written last but is the spline's first point. The first and last points,
		// indices 0 and 427, differ by about 5600 in the first component, so the list does not
		// return to where it started.
		pista01p[0]=new Vector3(5606.83f, 136.13808f, 0f);
		
		// temp keeps the original y of each point. The swap needs that value after y has already
		// been overwritten.
		float temp=0;
		// Remaps every point in place with (x, y, z) → (−x, z, −y). Worked on index 427,
		// (3.182838, 117.977806, 22.832447) becomes (−3.182838, 22.832447, −117.977806). The
		// mapping has determinant −1, so it mirrors the shape as well as swapping axes. A second
		// pass over the same array would give (x, −y, −z), not the input. Running it once on a
		// freshly allocated array keeps the result correct.
		for (int i=0; i<pista01p.Length; i++)
			{
			// Writing through pista01p[i].x changes the stored element. Vector3 is a struct, but
			// an array element access is a variable rather than a copy, so the assignment
			// persists.
			pista01p[i].x=-pista01p[i].x;
			// This must be read before the next line overwrites y. Without temp, z would receive
			// the new y, which is the old z, instead of the old y.
			temp=pista01p[i].y;
			// The third source component becomes y, Unity's default up axis. Across the data those
			// values range from 0 to 57.95, so every point ends up with y ≥ 0.
			pista01p[i].y=pista01p[i].z;
			// The old second component, negated, becomes z. Source values run from −425.98 to
			// 498.94, so the final z spans −498.94 to 425.98.
			pista01p[i].z=-temp;
			}
		// This is created only after the loop finishes, so the spline is given the remapped points
		// in index order 0 to 427. Constructing it before the loop would hand it the source layout
		// instead. The second constructor argument is the literal false.
		path = new GoSpline(pista01p, false);
		// buildPath is the method's final step. path is assigned before this runs, so path already
		// refers to the new spline by the time buildPath executes on it.
		path.buildPath();
		}
	}
