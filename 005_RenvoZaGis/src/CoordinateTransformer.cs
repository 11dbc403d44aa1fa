/*
 * Converts between latitude/longitude and plane rectangular coordinates in numbered zones using
 * transverse Mercator series. RectangularFromBL reads each zone origin from two string tables of
 * packed degree-minute-second text. BLFromRectangular instead takes the origin from two radian
 * lists that InitJpRectTbl fills on first use. Both index these with the 1-based zone number, so
 * zones 1 to 19 are valid. Each method picks ellipsoid constants by GeoditicSystemType and applies
 * a 0.9999 scale factor, and CalcBreit uses CalcMeridianLength to estimate the footpoint latitude
 * from X.
 */
using System;
using System.Collections.Generic;
using RenvoZa.Drawing;
using RenvoZa.MathLib;

namespace RenvoZa.Gis
{

    public class CoordinateTransformer
    {
        /// <summary>
        /// Used only for the final latitude conversion in BLFromRectangular; other steps use
        /// Math.PI or a fixed degrees-per-radian factor.
        /// </summary>
        private const double Pi = 3.1415926535;

        /// <summary>
        /// Origin latitudes per zone as DDMMSS.ssss text, indexed by zone number minus one;
        /// RectangularFromBL slices them by character position, so the two-digit degree width must
        /// be kept.
        /// </summary>
        private static string[] lat0List =
        {
            "330000.0000",
            "330000.0000",
            "360000.0000",
            "330000.0000",
            "360000.0000",
            "360000.0000",
            "360000.0000",
            "360000.0000",
            "360000.0000",
            "400000.0000",
            "440000.0000",
            "440000.0000",
            "440000.0000",
            "260000.0000",
            "260000.0000",
            "260000.0000",
            "260000.0000",
            "200000.0000",
            "260000.0000"
        };
        /// <summary>
        /// Origin longitudes use a three-digit degree field, DDDMMSS.ssss; for example 1293000.0000
        /// parses to 129°30′0″.
        /// </summary>
        private static string[] lng0List =
        {
            "1293000.0000",
            "1310000.0000",
            "1321000.0000",
            "1333000.0000",
            "1342000.0000",
            "1360000.0000",
            "1371000.0000",
            "1383000.0000",
            "1395000.0000",
            "1405000.0000",
            "1401500.0000",
            "1421500.0000",
            "1441500.0000",
            "1420000.0000",
            "1273000.0000",
            "1240000.0000",
            "1310000.0000",
            "1360000.0000",
            "1540000.0000"
        };

        /// <summary>
        /// Forward conversion: X comes from the meridian arc difference plus even powers of the
        /// longitude offset, and Y from odd powers; both are scaled by 0.9999 and passed to
        /// MathTools.RoundOff with 3 digits. A keiNo outside 1 to 19 throws
        /// IndexOutOfRangeException at the table lookup.
        /// </summary>
        public static PointD RectangularFromBL(GeoditicSystemType geoditicSystemType, BLPoint blPoint, int keiNo)
        {
            // Example: 330000.0000 splits into 33, 00 and 00.0000, giving 33°0′0″.
            var c1 = new DMS(Convert.ToInt32(lat0List[keiNo - 1].Substring(0, 2)),
                Convert.ToInt32(lat0List[keiNo - 1].Substring(2, 2)),
                Convert.ToDouble(lat0List[keiNo - 1].Substring(4)));
            var c2 = new DMS(Convert.ToInt32(lng0List[keiNo - 1].Substring(0, 3)),
                Convert.ToInt32(lng0List[keiNo - 1].Substring(3, 2)),
                Convert.ToDouble(lng0List[keiNo - 1].Substring(5)));

            // a is the ellipsoid semi-major axis and f the flattening; any value other than World
            // takes the else branch, whereas BLFromRectangular throws for unknown values.
            double a, f;
            if (geoditicSystemType == GeoditicSystemType.World)
            {
                a = 6378137;
                f = 1 / 298.257223563;
            }
            else
            {
                a = 6377397.155;
                f = 1 / 299.152812779;
            }

            // e is the first eccentricity; v is sqrt(2f - f²)/(1 - f), the second eccentricity,
            // written in terms of 1/f.
            var e = Math.Sqrt(2 * f - Math.Pow(f, 2));
            var v = Math.Sqrt(2 / f - 1) / (1 / f - 1);
            // Point and origin are converted to radians; dlambda, the offset from the zone's
            // central meridian, drives every series term below.
            var b = blPoint.Latitude.ToDecimalNumber() * Math.PI / 180.0;
            var dL = blPoint.Longitude.ToDecimalNumber() * Math.PI / 180.0;
            var bt = c1.ToDecimalNumber() * Math.PI / 180.0;
            var lt = c2.ToDecimalNumber() * Math.PI / 180.0;
            var dlambda = dL - lt;
            // eta is v² times cos² of the point latitude, and nu is the prime vertical radius of
            // curvature at that latitude.
            var eta = Math.Pow(v, 2.0) * Math.Pow(Math.Cos(b), 2.0);
            var t = Math.Tan(b);
            const double m0 = 0.9999;
            var esq = 1.0 - Math.Pow(e, 2.0) * Math.Pow(Math.Sin(b), 2.0);
            var nu = a / Math.Sqrt(esq);
            // ca1 through ca16 are meridian arc series coefficients in powers of e², cut off at
            // e^16; CalcMeridianLength repeats this series, so the two must change together.
            var ca1 = 1.0 +
                      0.75 * Math.Pow(e, 2.0) +
                      0.703125 * Math.Pow(e, 4.0) +
                      0.68359375 * Math.Pow(e, 6.0) +
                      0.67291259765625 * Math.Pow(e, 8.0) +
                      0.6661834716796875 * Math.Pow(e, 10.0) +
                      0.6615571975708008 * Math.Pow(e, 12.0) +
                      0.65818190574646 * Math.Pow(e, 14.0) +
                      0.6556108826771379 * Math.Pow(e, 16.0);

            var ca2 = 0.75 * Math.Pow(e, 2.0) +
                      0.9375 * Math.Pow(e, 4.0) +
                      1.025390625 * Math.Pow(e, 6.0) +
                      1.07666015625 * Math.Pow(e, 8.0) +
                      1.1103057861328125 * Math.Pow(e, 10.0) +
                      1.1340980529785156 * Math.Pow(e, 12.0) +
                      1.151818335056305 * Math.Pow(e, 14.0) +
                      1.1655304580926895 * Math.Pow(e, 16.0);

            var ca4 = 0.234375 * Math.Pow(e, 4.0) +
                      0.41015625 * Math.Pow(e, 6.0) +
                      0.538330078125 * Math.Pow(e, 8.0) +
                      0.63446044921875 * Math.Pow(e, 10.0) +
                      0.7088112831115723 * Math.Pow(e, 12.0) +
                      0.7678788900375366 * Math.Pow(e, 14.0) +
                      0.8158713206648827 * Math.Pow(e, 16.0);

            var ca6 = 0.068359375 * Math.Pow(e, 6.0) +
                      0.15380859375 * Math.Pow(e, 8.0) +
                      0.23792266845703125 * Math.Pow(e, 10.0) +
                      0.31502723693847656 * Math.Pow(e, 12.0) +
                      0.3839394450187683 * Math.Pow(e, 14.0) +
                      0.44502072036266327 * Math.Pow(e, 16.0);

            var ca8 = 0.01922607421875 * Math.Pow(e, 8.0) +
                      0.0528717041015625 * Math.Pow(e, 10.0) +
                      0.09450817108154297 * Math.Pow(e, 12.0) +
                      0.13961434364318848 * Math.Pow(e, 14.0) +
                      0.1854253001511097 * Math.Pow(e, 16.0);

            var ca10 = 0.00528717041015625 * Math.Pow(e, 10.0) +
                       0.017183303833007812 * Math.Pow(e, 12.0) +
                       0.03490358591079712 * Math.Pow(e, 14.0) +
                       0.05705393850803375 * Math.Pow(e, 16.0);

            var ca12 = 0.0014319419860839844 * Math.Pow(e, 12.0) +
                       0.005369782447814941 * Math.Pow(e, 14.0) +
                       0.012225843966007233 * Math.Pow(e, 16.0);

            var ca14 = 0.00038355588912963867 * Math.Pow(e, 14.0) +
                       0.0016301125288009644 * Math.Pow(e, 16.0);

            var ca16 = 0.00010188203305006027 * Math.Pow(e, 16.0);

            // ro = a(1 - e²); the coef terms alternate in sign and divide by the sine multiple, so
            // arc length is coef1 times latitude plus sine terms.
            var ro = a * (1.0 - Math.Pow(e, 2.0));
            var coef1 = ro * ca1;
            var coef2 = ro * -ca2 / 2.0;
            var coef3 = ro * ca4 / 4.0;
            var coef4 = ro * -ca6 / 6.0;
            var coef5 = ro * ca8 / 8.0;
            var coef6 = ro * -ca10 / 10.0;
            var coef7 = ro * ca12 / 12.0;
            var coef8 = ro * -ca14 / 14.0;
            var coef9 = ro * ca16 / 16.0;
            // s1 is the arc length from the equator to the origin latitude and s2 the arc length
            // to the point latitude, so s2 - s1 is the distance north along the central meridian.
            var s1 = coef1 * bt +
                     coef2 * Math.Sin(2.0 * bt) +
                     coef3 * Math.Sin(4.0 * bt) +
                     coef4 * Math.Sin(6.0 * bt) +
                     coef5 * Math.Sin(8.0 * bt) +
                     coef6 * Math.Sin(10.0 * bt) +
                     coef7 * Math.Sin(12.0 * bt) +
                     coef8 * Math.Sin(14.0 * bt) +
                     coef9 * Math.Sin(16.0 * bt);

            var s2 = coef1 * b +
                     coef2 * Math.Sin(2.0 * b) +
                     coef3 * Math.Sin(4.0 * b) +
                     coef4 * Math.Sin(6.0 * b) +
                     coef5 * Math.Sin(8.0 * b) +
                     coef6 * Math.Sin(10.0 * b) +
                     coef7 * Math.Sin(12.0 * b) +
                     coef8 * Math.Sin(14.0 * b) +
                     coef9 * Math.Sin(16.0 * b);

            // With dlambda = 0 every correction term vanishes and X = 0.9999 × (s2 - s1), so a
            // point at the zone origin gives X = 0.
            var x = (s2 - s1 +
                     0.5 * nu * Math.Pow(Math.Cos(b), 2.0) * t * Math.Pow(dlambda, 2.0) +
                     ((5.0 - Math.Pow(t, 2.0) + 9.0 * eta + 4.0 * Math.Pow(eta, 2.0)) / 24) *
                     nu * Math.Pow(Math.Cos(b), 4.0) * t * Math.Pow(dlambda, 4.0) -
                     ((-61.0 + 58.0 * Math.Pow(t, 2.0) - Math.Pow(t, 4.0) - 270.0 * eta +
                       330.0 * Math.Pow(t, 2.0) * eta) / 720.0) * nu * Math.Pow(Math.Cos(b), 6.0) * t *
                     Math.Pow(dlambda, 6.0) -
                     ((-1385.0 + 3111.0 * Math.Pow(t, 2.0) - 543.0 * Math.Pow(t, 4.0) + Math.Pow(t, 6.0)) / 40320.0) *
                     nu * Math.Pow(Math.Cos(b), 8.0) * t * Math.Pow(dlambda, 8.0)) * m0;

            // Y is odd in dlambda, so points west of the central meridian get negative Y, and a
            // point on it gets Y = 0.
            var y =
                (nu * Math.Cos(b) * dlambda -
                 (1.0 / 6.0) * nu * Math.Pow(Math.Cos(b), 3.0) * (-1.0 + Math.Pow(t, 2.0) - eta) *
                 Math.Pow(dlambda, 3.0) -
                 ((-5.0 + 18.0 * Math.Pow(t, 2.0) -
                   Math.Pow(t, 4.0) - 14.0 * eta + 58.0 * Math.Pow(t, 2.0) * eta) / 120.0) * nu *
                 Math.Pow(Math.Cos(b), 5.0) * Math.Pow(dlambda, 5.0) - ((-61.0 + 479.0 * Math.Pow(t, 2.0) -
                                                                         179.0 * Math.Pow(t, 4.0) + Math.Pow(t, 6.0)) /
                                                                        5040.0) * nu *
                 Math.Pow(Math.Cos(b), 7.0) * Math.Pow(dlambda, 7.0)) * m0;
            return new PointD(MathTools.RoundOff(x, 3), MathTools.RoundOff(y, 3));
        }

        /// <summary>
        /// Origin latitude and longitude per zone, in radians, paired by index with zone number
        /// minus one; both are null until InitJpRectTbl runs.
        /// </summary>
        private static List<double> _jpRectCenterBreit;
        private static List<double> _jpRectCenterLange;

        /// <summary>
        /// 秒テーブル初期化
        /// </summary>
        public static void InitJpRectTbl()
        {
            // Both lists are replaced outright, so calling this again rebuilds them rather than
            // appending; the Add order fixes the zone numbering at 19 entries each.
            _jpRectCenterBreit = new List<double>();
            _jpRectCenterLange = new List<double>();

            _jpRectCenterBreit.Add(+0.5759586531416667);
            _jpRectCenterLange.Add(+2.2602013812680557);
            _jpRectCenterBreit.Add(+0.5759586531416667);
            _jpRectCenterLange.Add(+2.2863813200472225);
            _jpRectCenterBreit.Add(+0.6283185307);
            _jpRectCenterLange.Add(+2.3067434946532406);
            _jpRectCenterBreit.Add(+0.5759586531416667);
            _jpRectCenterLange.Add(+2.3300145513458332);
            _jpRectCenterBreit.Add(+0.6283185307);
            _jpRectCenterLange.Add(+2.344558961778704);
            _jpRectCenterBreit.Add(+0.6283185307);
            _jpRectCenterLange.Add(+2.3736477826444444);
            _jpRectCenterBreit.Add(+0.6283185307);
            _jpRectCenterLange.Add(+2.394009957250463);
            _jpRectCenterBreit.Add(+0.6283185307);
            _jpRectCenterLange.Add(+2.4172810139430556);
            _jpRectCenterBreit.Add(+0.62831853071796);
            _jpRectCenterLange.Add(+2.4405520707054);
            _jpRectCenterBreit.Add(+0.6981317007777778);
            _jpRectCenterLange.Add(+2.4580053631550927);
            _jpRectCenterBreit.Add(+0.7679448708555556);
            _jpRectCenterLange.Add(+2.447824275852083);
            _jpRectCenterBreit.Add(+0.7679448708555556);
            _jpRectCenterLange.Add(+2.4827308608909724);
            _jpRectCenterBreit.Add(+0.7679448708555556);
            _jpRectCenterLange.Add(+2.517637445929861);
            _jpRectCenterBreit.Add(+0.4537856055055555);
            _jpRectCenterLange.Add(+2.478367537761111);
            _jpRectCenterBreit.Add(+0.4537856055055555);
            _jpRectCenterLange.Add(+2.225294796229167);
            _jpRectCenterBreit.Add(+0.4537856055055555);
            _jpRectCenterLange.Add(+2.1642082724111114);
            _jpRectCenterBreit.Add(+0.4537856055055555);
            _jpRectCenterLange.Add(+2.2863813200472225);
            _jpRectCenterBreit.Add(+0.3490658503888889);
            _jpRectCenterLange.Add(+2.3736477826444444);
            _jpRectCenterBreit.Add(+0.4537856055055555);
            _jpRectCenterLange.Add(+2.6878070479944447);
        }

        /// <summary>
        /// 平面直角座標から経緯度を算出
        /// </summary>
        /// <param name="geoditicSystemType">測地系の種類</param>
        /// <param name="keiNo">系番号</param>
        /// <param name="rectPos">座標</param>
        /// <returns></returns>
        public static BLPoint BLFromRectangular(GeoditicSystemType geoditicSystemType, int keiNo, PointD rectPos)
        {
            // Setup runs only when both lists are null; CalcBreit below reads _jpRectCenterBreit
            // and depends on it.
            if (ReferenceEquals(_jpRectCenterBreit, null) && ReferenceEquals(_jpRectCenterLange, null))
            {
                InitJpRectTbl();
            }

            var keiIndex = keiNo - 1;
            double a, f;
            switch (geoditicSystemType)
            {
                case GeoditicSystemType.Japanese:
                    {
                        a = 6377397.155;
                        f = 1 / 299.152812779;
                        break;
                    }

                case GeoditicSystemType.World:
                    {
                        a = 6378137;
                        f = 1 / 298.257223563;
                        break;
                    }
                default:
                    throw new ArgumentOutOfRangeException("geoditicSystemType");
            }

            var origLng = _jpRectCenterLange[keiIndex];
            var e = Math.Sqrt(2 * f - f * f);
            var esq = e * e;
            var v = Math.Sqrt(2 / f - 1) / (1 / f - 1);
            var vsq = v * v;

            // 測地緯度
            var geoditLat = CalcBreit(keiNo, a, e, rectPos.X);

            // etaの算出
            var eta = vsq * Math.Cos(geoditLat) * Math.Cos(geoditLat);
            // lsq is the same eta value under a second name, and l4th is its square.
            var lsq = eta;
            var l4th = lsq * lsq;

            // tの算出
            var t = Math.Tan(geoditLat);
            var tsq = t * t;
            var t4th = tsq * tsq;
            var t6th = tsq * t4th;

            // nuの算出
            var esq2 = Math.Sqrt(1 - esq * Math.Sin(geoditLat) * Math.Sin(geoditLat));
            // nu is the prime vertical radius at the footpoint latitude; its powers up to the 8th
            // are precomputed for the series.
            var nu = a / esq2;
            var nusq = nu * nu;
            var nu3rd = nu * nusq;
            var nu4th = nu * nu3rd;
            var nu5th = nu * nu4th;
            var nu6th = nu * nu5th;
            var nu7th = nu * nu6th;
            var nu8th = nu * nu7th;


            // 平面直角座標のＹ、Ｘ座標
            var ysq = rectPos.Y / 0.9999;
            // ysq is Y with the 0.9999 scale removed, and its powers feed both the latitude and
            // longitude series.
            var y2th = ysq * ysq;
            var y3rd = ysq * y2th;
            var y4th = ysq * y3rd;
            var y5th = ysq * y4th;
            var y6th = ysq * y5th;
            var y7th = ysq * y6th;
            var y8th = ysq * y7th;

            // 緯度phi
            var innerFormula1 = t * (1 + lsq) * y2th / 2.0 / nusq;
            var innerFormula2 = t * (5 + 3 * tsq + 6 * lsq - 6 * tsq * lsq - 3 * l4th - 9 * tsq * l4th) * y4th /
                                 24.0 / nu4th;
            var innerFormula3 = t * (61 + 90 * tsq + 45 * t4th + 107 * lsq - 162 * tsq * lsq - 45 * t4th * lsq) *
                                 y6th /
                                 720.0 / nu6th;
            var innerFormula4 = t * (1385 + 3633 * tsq + 4095 * t4th + 1575 * t6th) * y8th / 40320.0 / nu8th;
            // Latitude is corrected from the footpoint using even powers of Y with alternating
            // signs; when Y = 0 every term vanishes and phi equals the footpoint latitude.
            var phi = geoditLat - innerFormula1 + innerFormula2 - innerFormula3 + innerFormula4;

            // 経度lmdの算出
            var innerFormula5 = (1 + 2 * tsq + lsq) * y3rd / (6 * nu3rd * Math.Cos(geoditLat));
            var innerFormula6 = (5 + 28 * tsq + 24 * t4th + 6 * lsq + 8 * tsq * lsq) * y5th / (120 * nu5th * Math.Cos(geoditLat));
            var innerFormula7 = (61 + 662 * tsq + 1320 * t4th + 720 * t6th) * y7th/(5040 * nu7th * Math.Cos(geoditLat));
            
            // The leading term divides the unscaled Y by nu times cos of the footpoint latitude;
            // the odd-power terms then refine the angular offset from the central meridian in
            // radians.
            var innerFormula8 = (rectPos.Y / 0.9999/ (nu*Math.Cos(geoditLat))) - innerFormula5 + innerFormula6 - innerFormula7;

            // origLng is in radians, so lmd is the absolute longitude in radians.
            var lmd = origLng + (innerFormula8);

            // Both values become decimal degrees and then DMS; BLPoint takes longitude first,
            // hence h before g.
            var g = phi*180/Pi;
            var h = lmd*57.29577951471995;

            return new BLPoint(new DMS(h), new DMS(g));
        }

        /// <summary>
        /// 子午線弧長を求めます
        /// </summary>
        /// <param name="centerBreita">中心緯度</param>
        /// <param name="rr">楕円体の半径</param>
        /// <param name="e">離心率</param>
        /// <returns></returns>
        public static double CalcMeridianLength(double centerBreita, double rr, double e)
        {
            // Returns the meridian arc length from the equator to centerBreita (in radians), in
            // the units of rr; es through es8 are powers of e², so es8 is e^16. Example:
            // centerBreita = 0 makes every sine term zero, so s = 0.
            var es = e * e;
            var es2 = es * es;
            var es3 = es * es2;
            var es4 = es * es3;
            var es5 = es * es4;
            var es6 = es * es5;
            var es7 = es * es6;
            var es8 = es * es7;

            double ca1 = 1 + 0.75 * es + 0.703125 * es2 + 0.68359375 * es3 + 0.67291259765625 * es4 + 0.6661834716796875 * es5 + 0.6615571975708008 * es6 + 0.65818190574646 * es7 + 0.6556108826771379 * es8;
            double ca2 = 0.75 * es + 0.9375 * es2 + 1.025390625 * es3 + 1.07666015625 * es4 + 1.1103057861328125 * es5 + 1.1340980529785156 * es6 + 1.151818335056305 * es7 + 1.1655304580926895 * es8;
            double ca4 = 0.234375 * es2 + 0.41015625 * es3 + 0.538330078125 * es4 + 0.63446044921875 * es5 + 0.7088112831115723 * es6 + 0.7678788900375366 * es7 + 0.8158713206648827 * es8;
            double ca6 = 0.068359375 * es3 + 0.15380859375 * es4 + 0.23792266845703125 * es5 + 0.31502723693847656 * es6 + 0.3839394450187683 * es7 + 0.44502072036266327 * es8;
            double ca8 = 0.01922607421875 * es4 + 0.0528717041015625 * es5 + 0.09450817108154297 * es6 + 0.13961434364318848 * es7 + 0.1854253001511097 * es8;
            double ca10 = 0.00528717041015625 * es5 + 0.017183303833007812 * es6 + 0.03490358591079712 * es7 + 0.05705393850803375 * es8;
            double ca12 = 0.0014319419860839844 * es6 + 0.005369782447814941 * es7 + 0.012225843966007233 * es8;
            double ca14 = 0.00038355588912963867 * es7 + 0.0016301125288009644 * es8;
            double ca16 = 0.00010188203305006027 * es8;

            // Uses the same ro and alternating coefficients as RectangularFromBL, so both paths
            // agree on arc length.
            var ro = rr * (1 - es);
            var coef1 = ro * ca1;
            var coef2 = ro * -ca2 / 2.0;
            var coef3 = ro * ca4 / 4.0;
            var coef4 = ro * -ca6 / 6.0;
            var coef5 = ro * ca8 / 8.0;
            var coef6 = ro * -ca10 / 10.0;
            var coef7 = ro * ca12 / 12.0;
            var coef8 = ro * -ca14 / 14.0;
            var coef9 = ro * ca16 / 16.0;
            var s = coef1 * centerBreita +
                    coef2 * Math.Sin(2 * centerBreita) +
                    coef3 * Math.Sin(4 * centerBreita) +
                    coef4 * Math.Sin(6 * centerBreita) +
                    coef5 * Math.Sin(8 * centerBreita) +
                    coef6 * Math.Sin(10 * centerBreita) +
                    coef7 * Math.Sin(12 * centerBreita) +
                    coef8 * Math.Sin(14 * centerBreita) +
                    coef9 * Math.Sin(16 * centerBreita);

            return s;
        }

        /// <summary>
        /// 測地緯度φ1を求める
        /// </summary>
        /// <param name="keiNo">系番号</param>
        /// <param name="rr">楕円体の半径</param>
        /// <param name="e">離心率</param>
        /// <param name="xPos">X位置</param>
        /// <returns></returns>
        public static double CalcBreit(int keiNo, double rr, double e, double xPos)
        {
            // Requires _jpRectCenterBreit to be filled; called before InitJpRectTbl, this indexer
            // throws NullReferenceException.
            var es = e * e;
            var inBreita = _jpRectCenterBreit[keiNo - 1];
            // markNum minus meridiansKyoku equals xPos / 0.9999, the unscaled distance north of
            // the origin along the meridian.
            var markNum = CalcMeridianLength(inBreita, rr, e) + xPos / 0.9999;
            var meridiansKyoku = CalcMeridianLength(inBreita, rr, e);

            // The result is the origin latitude plus one correction n/m toward the latitude whose
            // arc length is markNum, and no further iteration follows. m holds the slope term with
            // a second-order factor. Example: xPos = 0 makes n zero, so the origin latitude is
            // returned.
            var n = 2 * (meridiansKyoku - markNum) * Math.Pow(1 - es * Math.Sin(inBreita) * Math.Sin(inBreita), 1.5);
            var m = 3 * e * e * (meridiansKyoku - markNum) *
                    Math.Sin(inBreita) * Math.Cos(inBreita) *
                    Math.Sqrt(1 - es * Math.Sin(inBreita) * Math.Sin(inBreita)) -
                    2 * rr * (1 - e * e);

            var c = inBreita + n / m;
            if (!(Math.Abs(c - inBreita) <= 0))
            {
                inBreita = c;
            }

            return inBreita;
        }
    }
}
