/*
 * Wraps a WPF LinearGradientBrush with a name and a numeric range MinValue..MaxValue, so that data
 * values can be turned into colors taken from the gradient. ColorAt maps a value into the 0..1
 * offset space and blends the two stops around it into a System.Drawing.Color. SubGradient builds
 * a new brush for part of the range and calls ColorAt for its two end colors, while Reverse
 * mirrors the stops by replacing Brush. All three read Brush, so it must be set, hold at least one
 * stop and keep its stops in ascending offset order before they are called. The static presets
 * build a fresh named instance on every read, and equality and hashing depend on Name alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using System.Windows;
using JALRINIX.UI;
using JALRINIX.UI.Extension;

namespace JALRINIX.UI.DataSource
{
    /// <summary>
    /// 渐变色画刷
    /// </summary>
    public sealed class HDLinearGradientBrush
    {
        /// <summary>
        /// 渐变色画刷
        /// </summary>
        public LinearGradientBrush Brush { get; set; }

        /// <summary>
        /// 渐变色画刷名称
        /// </summary>
        public String Name { get; set; } = "Untitle";

        /// <summary>
        /// 渐变色的结束值，默认值为1。
        /// </summary>
        public Double MaxValue { get; set; } = 1;

        /// <summary>
        /// 渐变色的开始值，默认值为0。
        /// </summary>
        public Double MinValue { get; set; } = 0;

        /// <summary>
        /// 渐变色画刷
        /// </summary>
        public HDLinearGradientBrush()
        {

        }

        /// <summary>
        /// 渐变色画刷
        /// </summary>
        public HDLinearGradientBrush(LinearGradientBrush brush) 
        {
            // The single-argument constructor keeps the default Name "Untitle" and the default
            // range 0..1. Until MinValue and MaxValue are changed, a value passed to ColorAt is
            // read directly as a stop offset.
            Brush = brush;
        }

        /// <summary>
        /// 渐变色画刷
        /// </summary>
        public HDLinearGradientBrush(LinearGradientBrush brush,String _Name) 
        {
            // The brush reference is stored as given. Stop changes the caller later makes on that
            // same object are therefore seen by ColorAt and SubGradient, while Reverse swaps in a
            // new object instead of editing the caller's brush.
            Brush = brush;
            // Name drives Equals and GetHashCode. Passing null here makes GetHashCode throw
            // NullReferenceException as soon as the instance is hashed, for example when it is
            // added to a dictionary or hash set.
            Name = _Name;
        }

        /// <summary>
        /// 从渐变色画刷构造HD渐变色画刷
        /// </summary>
        /// <param name="brush"></param>
        /// <returns></returns>
        public static  HDLinearGradientBrush FromLinearGradientBrush(LinearGradientBrush brush)
        {
            // Gives the same result as the one-argument constructor: Name stays "Untitle" and the
            // range stays 0..1. Because equality goes by Name, any two instances made this way
            // compare equal whatever their stops are.
            return new HDLinearGradientBrush(brush);

        }

        /// <summary>
        /// 反转渐变色。
        /// </summary>
        public void Reverse()
        {
            // Each stop keeps its color and moves from offset o to 1 - o. Stops are collected from
            // last to first, so the new list stays ascending whenever the old one was. Example
            // with the Red preset: the stop at 0.85 becomes the stop at 0.15, and the stop at 0.15
            // becomes the one at 0.85.
            var stops = new GradientStopCollection();
            // Walking backward is what keeps the order ascending. Walking forward would put the
            // mirrored offsets in descending order, which the pairwise scan in ColorAt would not
            // match correctly.
            for (int i = Brush.GradientStops.Count - 1; i >= 0; i--)
            {
                // A new GradientStop is made instead of changing the old stop's Offset, so the
                // previous brush object keeps its stops as they were. The mirroring assumes
                // offsets in 0..1: 0 becomes 1 and 1 becomes 0.
                var stop = new GradientStop(Brush.GradientStops[i].Color, 1 - Brush.GradientStops[i].Offset);
                stops.Add(stop);
            }
            // The new brush is built with angle 0 whatever the old brush's direction was, so a
            // vertical preset made with angle 90 comes back horizontal. Name, MinValue and
            // MaxValue are untouched, so a reversed instance still equals an unreversed one with
            // the same name. Code that kept the previous Brush reference still sees the old stop
            // order.
            Brush = new LinearGradientBrush(stops, 0);
        }

        /// <summary>
        /// 根据给定的值确定在渐变色中相应的颜色
        /// </summary>
        public System.Drawing.Color ColorAt(Double Value, bool IsReverse = false)
        {
            // Copies the stops into a List so that First, Last and index access can be used; the
            // list keeps the stored order, which the code treats as ascending offset order. With
            // an empty collection, every path through the method reaches First or Last, which
            // throw InvalidOperationException, so at least one stop is required.
            List<GradientStop> stops = Brush.GradientStops.ToList();
            // A single stop means a flat color. It is returned for every value without looking at
            // the range, which also avoids the pair loop below, since that loop needs two stops.
            if (stops.Count == 1)
            {
                Color c = stops[0].Color;
                // Copies the alpha, red, green and blue channels of the WPF color into a
                // System.Drawing.Color, the type every branch of this method returns.
                return System.Drawing.Color.FromArgb(c.A, c.R, c.G, c.B);
            }
            else if (Value >= MaxValue)
            {
                // Values at or above MaxValue take the last stop in list order. Because this check
                // and the MinValue check run before the division below, a range where MaxValue
                // equals MinValue never divides by zero. The same holds when MaxValue is below
                // MinValue: with MinValue 1 and MaxValue 0, any value of 0 or more takes the last
                // stop and any smaller value takes the first.
                Color c = stops.Last().Color;
                return System.Drawing.Color.FromArgb(c.A, c.R, c.G, c.B);
            }
            else if (Value <= MinValue)
            {
                // The MaxValue check runs first, so when MinValue equals MaxValue, a value equal
                // to both gets the last stop rather than the first.
                Color c = stops.First().Color;
                return System.Drawing.Color.FromArgb(c.A, c.R, c.G, c.B);
            }
            else
            {
                // Only values strictly between MinValue and MaxValue reach this line, so the
                // denominator is positive and stp lies strictly between 0 and 1. Example: with
                // MinValue 100 and MaxValue 300, a Value of 150 gives stp = (150 - 100) / 200 =
                // 0.25.
                double stp = (Value - MinValue) / (MaxValue - MinValue);

                // Scans adjacent pairs in list order and returns at the first pair whose offsets
                // enclose stp. When stp equals an offset shared by two pairs, the earlier pair
                // wins with p = 1, which yields exactly that stop's color.
                for (int i = 0; i < stops.Count - 1; i++)
                {
                    GradientStop T1 = stops[i];
                    GradientStop T2 = stops[i + 1];
                    // Both bounds are inclusive. Because T1.Offset <= stp <= T2.Offset, p stays
                    // within 0..1 and each blended channel stays within 0..255, which
                    // Convert.ToByte requires.
                    if (T1.Offset <= stp && T2.Offset >= stp)
                    {
                        Color CS = T1.Color;
                        Color CE = T2.Color;
                        // p is the position of stp inside the pair, from 0 at T1 to 1 at T2.
                        // Example with the GreenRed preset over 0..1 and a Value of 0.25: the
                        // enclosing pair is the stop at 0 and the stop at 0.5, so p = 0.25 / 0.5 =
                        // 0.5.
                        double p = (stp - T1.Offset) / (T2.Offset - T1.Offset);
                        // Each channel, alpha included, is blended linearly. Convert.ToByte rounds
                        // halves to the even integer. In the example above, red is 0 * 0.5 + 255 *
                        // 0.5 = 127.5, giving 128, and green is 128 * 0.5 + 255 * 0.5 = 191.5,
                        // giving 192. Blue stays 0 and alpha stays 255.
                        var a = Convert.ToByte(CS.A * (1 - p) + CE.A * p);
                        var r = Convert.ToByte(CS.R * (1 - p) + CE.R * p);
                        var g = Convert.ToByte(CS.G * (1 - p) + CE.G * p);
                        var b = Convert.ToByte(CS.B * (1 - p) + CE.B * p);
                        // The blend is returned straight away, so later pairs that might also
                        // enclose stp, such as a pair starting at the same offset, are never
                        // examined.
                        return System.Drawing.Color.FromArgb(a, r, g, b);
                    }
                }
                // Reached when no adjacent pair brackets stp. For example, with the Red preset
                // (stops at 0.15 and 0.85) a stp of 0.1 or 0.9 falls outside the first and last
                // stops, and the nearer end stop's color is returned, as the brush paints it.
                Color end = stp < stops.First().Offset ? stops.First().Color : stops.Last().Color;
                return System.Drawing.Color.FromArgb(end.A, end.R, end.G, end.B);
            }
        }

        /// <summary>
        /// 根据给定的区间获取区间内的渐变色
        /// </summary>
        public LinearGradientBrush SubGradient(Double left, Double right)
        {
            // An inverted interval is collapsed onto right, so SubGradient(5, 2) behaves like
            // SubGradient(2, 2). No interior stop qualifies, and both end stops get the color at
            // 2, which gives a flat brush.
            if (left > right) left = right;
            // Reads the live collection of the current Brush without copying it. Only the colors
            // and offsets of its stops are read, so Brush itself is never changed here.
            GradientStopCollection stops = Brush.GradientStops;
            // Turns left and right into offsets the same way ColorAt does. Example: MinValue 0,
            // MaxValue 1, left 0.5 and right 1 give minp 0.5 and maxp 1.
            Double minp = (left - MinValue) / (MaxValue - MinValue);
            Double maxp = (right - MinValue) / (MaxValue - MinValue);

            // Clamping to 0..1 keeps out-of-range arguments from rescaling interior stops beyond
            // the new ends; for example, right 1.4 over 0..1 gives maxp 1. The end colors still
            // come from the raw left and right, which ColorAt handles by returning its first or
            // last stop.
            minp = Math.Max(0, Math.Min(1, minp));
            maxp = Math.Max(0, Math.Min(1, maxp));

            // Collects the original stops that lie strictly inside the interval, keeping their
            // collection order. A stop exactly at minp or maxp is skipped: for an interval inside
            // the range, ColorAt returns that stop's own color at that point, so the end stop
            // added below already carries it.
            List<GradientStop> allSplit = new List<GradientStop>();
            for (var i = 0; i < stops.Count; i++)
            {
                var p = stops[i].Offset;
                // The strict comparisons also mean that when minp equals maxp nothing is added, so
                // the rescaling below never divides by zero.
                if (p > minp && p < maxp)
                    allSplit.Add(stops[i]);
            }
            // The end colors come from ColorAt as System.Drawing.Color values and go through the
            // ToMediaColor extension to build WPF stops at offsets 0 and 1. Example with the Red
            // preset over 0..1 and SubGradient(0.5, 1): ColorAt(0.5) blends the two stops with p =
            // 0.35 / 0.7 = 0.5, giving (255, 238, 65, 100) after rounding 237.5 and 99.5 to even,
            // and ColorAt(1) returns the last stop (255, 220, 0, 40).
            GradientStop split1 = new GradientStop(ColorAt(left, false).ToMediaColor(), 0.0);
            GradientStop split2 = new GradientStop(ColorAt(right, false).ToMediaColor(), 1.0);
            // The stops are added as the start stop, then the interior stops in their original
            // order, then the end stop, so the new offsets run from 0 to 1 in ascending order when
            // the source stops do. In the Red example, the stop at 0.85 is interior and moves to
            // (0.85 - 0.5) / 0.5 = 0.7.
            GradientStopCollection gsc = new GradientStopCollection();
            gsc.Add(split1);
            for (int i = 0; i < allSplit.Count; i++)
            {
                // The interior stops are rescaled from minp..maxp to the new 0..1 span. Example:
                // with minp 0.2, maxp 0.6 and a stop at 0.5, the stop moves to 0.75.
                gsc.Add(new GradientStop(allSplit[i].Color, (allSplit[i].Offset - minp) / (maxp - minp)));
            }
            gsc.Add(split2);
            // The result is built from the stop collection alone, without the angle argument that
            // Reverse and the presets pass. It is a plain LinearGradientBrush, so Name, MinValue
            // and MaxValue do not travel with it, and this instance's Brush is left as it was.
            LinearGradientBrush brush = new LinearGradientBrush(gsc);
            return brush;
        }

        /// <summary>
        /// 获取灰度渐变色GrayScaleGradientBrush。
        /// </summary>
        public static HDLinearGradientBrush GrayScaleGradientBrush
        {
            // Every read of a preset property runs its getter again and returns a new instance
            // with a new brush. A caller can therefore Reverse it or change its range without
            // affecting other callers, and repeated reads still compare equal because equality
            // compares Name only.
            get
            {
                string _Name = "Gray";
                // Uses the two-color constructor: Colors.White at offset 0 and Colors.Black at
                // offset 1, angle 0. Over the default 0..1 range, ColorAt(0.5) gives 255 * 0.5 =
                // 127.5 for each color channel, rounded to 128, with alpha 255.
                LinearGradientBrush linearGradientBrush = new LinearGradientBrush(Colors.White, Colors.Black, 0.0);
                // The Name given here is what Equals and GetHashCode use, so a user brush
                // constructed with the name "Gray" is equal to this preset.
                return new HDLinearGradientBrush(linearGradientBrush, _Name);
            }
        }

        /// <summary>
        /// 获取绿色渐变色画刷
        /// </summary>
        public static HDLinearGradientBrush GreenGradientBrush
        {
            get
            {
                string _Name = "Green";
                // Five stops at quarter steps. Example over 0..1: ColorAt(0.125) takes the first
                // pair with p = 0.5, so red is 81 / 2 = 40.5, rounded to the even 40, green is (98
                // + 175) / 2 = 136.5, rounded to 136, and blue is 17 / 2 = 8.5, rounded to 8.
                var stops = new GradientStopCollection()
                {
                    new GradientStop(Color.FromArgb(255, 0, 98, 0), 0.0),
                    new GradientStop(Color.FromArgb(255, 81, 175, 17), 0.25),
                    new GradientStop(Color.FromArgb(255, 159, 198, 146), 0.5),
                    new GradientStop(Color.FromArgb(255, 170, 235, 41), 0.75),
                    new GradientStop(Color.FromArgb(255, 221, 255, 53), 1.0)
                };
                // In WPF's LinearGradientBrush(stops, angle) the angle is in degrees, and 0 lays
                // the gradient horizontally; the V-prefixed presets below pass 90 with the same
                // stops.
                LinearGradientBrush linearGradientBrush = new LinearGradientBrush(stops, 0.0);
                return new HDLinearGradientBrush(linearGradientBrush, _Name);
            }
        }

        /// <summary>
        /// 获取红色渐变色画刷
        /// </summary>
        public static HDLinearGradientBrush RedGradientBrush
        {
            get
            {
                string _Name = "Red";
                // Neither stop sits at 0 or 1. Over 0..1, SubGradient(0, 0.1) finds no interior
                // stop, and both ends take the first stop's color: ColorAt(0) hits the MinValue
                // branch, and ColorAt(0.1) falls through the pair loop.
                var stops = new GradientStopCollection()
                {
                    new GradientStop(Color.FromArgb(255, 255, 130, 159), 0.15),
                    new GradientStop(Color.FromArgb(255, 220, 0, 40), 0.85)
                };
                // Reverse maps these offsets onto each other (0.15 to 0.85), so the reversed brush
                // keeps the same uncovered margins at both ends.
                LinearGradientBrush linearGradientBrush = new LinearGradientBrush(stops, 0.0);
                return new HDLinearGradientBrush(linearGradientBrush, _Name);
            }
        }

        /// <summary>
        /// 获取绿色-红色渐变色画刷
        /// </summary>
        public static HDLinearGradientBrush GreenRedGradientBrush
        {
            get
            {
                string _Name = "GreenRed";
                // The middle stop sits exactly at 0.5. With MinValue 0 and MaxValue 100, a Value
                // of 50 gives stp 0.5, which the first pair matches with p = 1, so ColorAt returns
                // that middle stop's color (255, 255, 255, 0) unblended.
                var stops = new GradientStopCollection()
                {
                    new GradientStop(Color.FromArgb(255, 0, 128, 0),0.0),
                    new GradientStop(Color.FromArgb(255, 255, 255, 0),0.5),
                    new GradientStop(Color.FromArgb(255, 255, 0, 0), 1.0)
                };
                LinearGradientBrush linearGradientBrush = new LinearGradientBrush(stops, 0.0);
                return new HDLinearGradientBrush(linearGradientBrush, _Name);
            }
        }

        /// <summary>
        /// 获取陆地渐变色画刷
        /// </summary>
        public static HDLinearGradientBrush TerrainGradientBrush
        {
            get
            {
                string _Name = "Terrain";
                // Five ascending stops at quarter steps; with the default range, ColorAt returns a
                // stop's exact color at 0, 0.25, 0.5, 0.75 and 1, and blends between them
                // elsewhere.
                var stops = new GradientStopCollection()
                {
                    new GradientStop(Color.FromArgb(255, 234, 038, 000), 0.0),
                    new GradientStop(Color.FromArgb(255, 234, 126, 000), 0.25),
                    new GradientStop(Color.FromArgb(255, 254, 244, 084), 0.5),
                    new GradientStop(Color.FromArgb(255, 173, 203, 249), 0.75),
                    new GradientStop(Color.FromArgb(255, 075, 107, 169), 1.0)
                };
                LinearGradientBrush linearGradientBrush = new LinearGradientBrush(stops, 0.0);
                return new HDLinearGradientBrush(linearGradientBrush, _Name);
            }
        }

        /// <summary>
        /// 获取wiki-Schwarzwald（黑森林）渐变色画刷
        /// </summary>
        public static HDLinearGradientBrush WikiSchwarzwaldGradientBrush
        {
            get
            {
                string _Name = "wiki-schwarzwald";
                // Holds a long run of closely spaced stops, about 0.0067 apart, with offsets
                // rising through the whole list, including the entries written as 0.83333 and
                // 0.933. ColorAt depends on that rise, and because it scans pairs from the start,
                // a value near MaxValue walks most of the list.
                var stops = new GradientStopCollection()
                {
                    new GradientStop(Color.FromArgb(255, 174, 239, 213), 0),
                    new GradientStop(Color.FromArgb(255, 175, 240, 211), 0.0067),
                    new GradientStop(Color.FromArgb(255, 176, 242, 208), 0.0133),
                    new GradientStop(Color.FromArgb(255, 176, 242, 202), 0.0200),
                    new GradientStop(Color.FromArgb(255, 177, 242, 196), 0.0267),
                    new GradientStop(Color.FromArgb(255, 176, 243, 190), 0.0333),
                    new GradientStop(Color.FromArgb(255, 176, 244, 186), 0.0400),
                    new GradientStop(Color.FromArgb(255, 178, 246, 181), 0.0467),
                    new GradientStop(Color.FromArgb(255, 181, 246, 178), 0.0533),
                    new GradientStop(Color.FromArgb(255, 186, 247, 178), 0.0600),
                    new GradientStop(Color.FromArgb(255, 192, 247, 178), 0.0667),
                    new GradientStop(Color.FromArgb(255, 198, 248, 178), 0.0733),
                    new GradientStop(Color.FromArgb(255, 204, 249, 178), 0.0800),
                    new GradientStop(Color.FromArgb(255, 210, 250, 177), 0.0867),
                    new GradientStop(Color.FromArgb(255, 217, 250, 178), 0.0933),
                    new GradientStop(Color.FromArgb(255, 224, 251, 178), 0.1000),
                    new GradientStop(Color.FromArgb(255, 231, 252, 178), 0.1067),
                    new GradientStop(Color.FromArgb(255, 238, 252, 179), 0.1133),
                    new GradientStop(Color.FromArgb(255, 245, 252, 179), 0.1200),
                    new GradientStop(Color.FromArgb(255, 250, 252, 178), 0.1267),
                    new GradientStop(Color.FromArgb(255, 248, 249, 172), 0.1333),
                    new GradientStop(Color.FromArgb(255, 238, 244, 162), 0.1400),
                    new GradientStop(Color.FromArgb(255, 226, 240, 151), 0.1467),
                    new GradientStop(Color.FromArgb(255, 213, 235, 140), 0.1533),
                    new GradientStop(Color.FromArgb(255, 198, 228, 128), 0.1600),
                    new GradientStop(Color.FromArgb(255, 184, 222, 118), 0.1667),
                    new GradientStop(Color.FromArgb(255, 170, 216, 108), 0.1733),
                    new GradientStop(Color.FromArgb(255, 154, 211, 098), 0.1800),
                    new GradientStop(Color.FromArgb(255, 140, 205, 089), 0.1867),
                    new GradientStop(Color.FromArgb(255, 125, 199, 082), 0.1933),
                    new GradientStop(Color.FromArgb(255, 110, 194, 074), 0.2000),
                    new GradientStop(Color.FromArgb(255, 094, 188, 066), 0.2067),
                    new GradientStop(Color.FromArgb(255, 077, 182, 057), 0.2133),
                    new GradientStop(Color.FromArgb(255, 062, 176, 050), 0.2200),
                    new GradientStop(Color.FromArgb(255, 049, 171, 044), 0.2267),
                    new GradientStop(Color.FromArgb(255, 039, 165, 042), 0.2333),
                    new GradientStop(Color.FromArgb(255, 030, 160, 043), 0.2400),
                    new GradientStop(Color.FromArgb(255, 024, 154, 046), 0.2467),
                    new GradientStop(Color.FromArgb(255, 018, 148, 049), 0.2533),
                    new GradientStop(Color.FromArgb(255, 014, 142, 052), 0.2600),
                    new GradientStop(Color.FromArgb(255, 009, 137, 056), 0.2667),
                    new GradientStop(Color.FromArgb(255, 007, 132, 060), 0.2733),
                    new GradientStop(Color.FromArgb(255, 012, 130, 063), 0.2800),
                    new GradientStop(Color.FromArgb(255, 024, 130, 063), 0.2867),
                    new GradientStop(Color.FromArgb(255, 040, 132, 061), 0.2933),
                    new GradientStop(Color.FromArgb(255, 052, 136, 060), 0.3000),
                    new GradientStop(Color.FromArgb(255, 064, 140, 059), 0.3067),
                    new GradientStop(Color.FromArgb(255, 076, 142, 059), 0.3133),
                    new GradientStop(Color.FromArgb(255, 087, 146, 056), 0.3200),
                    new GradientStop(Color.FromArgb(255, 099, 148, 054), 0.3267),
                    new GradientStop(Color.FromArgb(255, 110, 150, 052), 0.3333),
                    new GradientStop(Color.FromArgb(255, 120, 154, 050), 0.3400),
                    new GradientStop(Color.FromArgb(255, 128, 156, 048), 0.3467),
                    new GradientStop(Color.FromArgb(255, 137, 160, 046), 0.3533),
                    new GradientStop(Color.FromArgb(255, 147, 162, 043), 0.3600),
                    new GradientStop(Color.FromArgb(255, 156, 164, 041), 0.3667),
                    new GradientStop(Color.FromArgb(255, 166, 166, 039), 0.3733),
                    new GradientStop(Color.FromArgb(255, 176, 170, 036), 0.3800),
                    new GradientStop(Color.FromArgb(255, 187, 173, 034), 0.3867),
                    new GradientStop(Color.FromArgb(255, 197, 176, 030), 0.3933),
                    new GradientStop(Color.FromArgb(255, 207, 177, 028), 0.4000),
                    new GradientStop(Color.FromArgb(255, 218, 179, 024), 0.4067),
                    new GradientStop(Color.FromArgb(255, 228, 180, 020), 0.4133),
                    new GradientStop(Color.FromArgb(255, 238, 182, 014), 0.4200),
                    new GradientStop(Color.FromArgb(255, 246, 182, 008), 0.4267),
                    new GradientStop(Color.FromArgb(255, 248, 176, 004), 0.4333),
                    new GradientStop(Color.FromArgb(255, 244, 166, 002), 0.4400),
                    new GradientStop(Color.FromArgb(255, 238, 155, 002), 0.4467),
                    new GradientStop(Color.FromArgb(255, 232, 144, 002), 0.4533),
                    new GradientStop(Color.FromArgb(255, 226, 132, 002), 0.4600),
                    new GradientStop(Color.FromArgb(255, 220, 122, 002), 0.4667),
                    new GradientStop(Color.FromArgb(255, 216, 111, 002), 0.4733),
                    new GradientStop(Color.FromArgb(255, 211, 102, 002), 0.4800),
                    new GradientStop(Color.FromArgb(255, 206, 092, 002), 0.4867),
                    new GradientStop(Color.FromArgb(255, 200, 084, 002), 0.4933),
                    new GradientStop(Color.FromArgb(255, 192, 074, 002), 0.5000),
                    new GradientStop(Color.FromArgb(255, 186, 066, 002), 0.5067),
                    new GradientStop(Color.FromArgb(255, 180, 058, 002), 0.5133),
                    new GradientStop(Color.FromArgb(255, 174, 049, 002), 0.5200),
                    new GradientStop(Color.FromArgb(255, 169, 042, 002), 0.5267),
                    new GradientStop(Color.FromArgb(255, 163, 036, 002), 0.5333),
                    new GradientStop(Color.FromArgb(255, 157, 030, 002), 0.5400),
                    new GradientStop(Color.FromArgb(255, 151, 023, 002), 0.5467),
                    new GradientStop(Color.FromArgb(255, 146, 018, 001), 0.5533),
                    new GradientStop(Color.FromArgb(255, 141, 014, 001), 0.5600),
                    new GradientStop(Color.FromArgb(255, 135, 008, 000), 0.5667),
                    new GradientStop(Color.FromArgb(255, 130, 005, 000), 0.5733),
                    new GradientStop(Color.FromArgb(255, 125, 004, 000), 0.5800),
                    new GradientStop(Color.FromArgb(255, 122, 008, 002), 0.5867),
                    new GradientStop(Color.FromArgb(255, 119, 013, 002), 0.5933),
                    new GradientStop(Color.FromArgb(255, 118, 016, 002), 0.6000),
                    new GradientStop(Color.FromArgb(255, 117, 018, 004), 0.6067),
                    new GradientStop(Color.FromArgb(255, 117, 020, 004), 0.6133),
                    new GradientStop(Color.FromArgb(255, 117, 021, 004), 0.6200),
                    new GradientStop(Color.FromArgb(255, 116, 022, 004), 0.6267),
                    new GradientStop(Color.FromArgb(255, 116, 024, 005), 0.6333),
                    new GradientStop(Color.FromArgb(255, 114, 026, 006), 0.6400),
                    new GradientStop(Color.FromArgb(255, 114, 029, 006), 0.6467),
                    new GradientStop(Color.FromArgb(255, 112, 031, 007), 0.6533),
                    new GradientStop(Color.FromArgb(255, 111, 033, 008), 0.6600),
                    new GradientStop(Color.FromArgb(255, 110, 035, 008), 0.6667),
                    new GradientStop(Color.FromArgb(255, 110, 036, 008), 0.6733),
                    new GradientStop(Color.FromArgb(255, 109, 038, 009), 0.6800),
                    new GradientStop(Color.FromArgb(255, 108, 040, 010), 0.6867),
                    new GradientStop(Color.FromArgb(255, 108, 040, 010), 0.6933),
                    new GradientStop(Color.FromArgb(255, 108, 042, 010), 0.7000),
                    new GradientStop(Color.FromArgb(255, 107, 044, 011), 0.7067),
                    new GradientStop(Color.FromArgb(255, 106, 044, 012), 0.7133),
                    new GradientStop(Color.FromArgb(255, 106, 046, 012), 0.7200),
                    new GradientStop(Color.FromArgb(255, 107, 048, 014), 0.7267),
                    new GradientStop(Color.FromArgb(255, 110, 052, 018), 0.7333),
                    new GradientStop(Color.FromArgb(255, 113, 057, 023), 0.7400),
                    new GradientStop(Color.FromArgb(255, 116, 062, 028), 0.7467),
                    new GradientStop(Color.FromArgb(255, 118, 066, 032), 0.7533),
                    new GradientStop(Color.FromArgb(255, 121, 070, 037), 0.7600),
                    new GradientStop(Color.FromArgb(255, 125, 074, 043), 0.7667),
                    new GradientStop(Color.FromArgb(255, 128, 079, 050), 0.7733),
                    new GradientStop(Color.FromArgb(255, 131, 085, 056), 0.7800),
                    new GradientStop(Color.FromArgb(255, 135, 090, 063), 0.7867),
                    new GradientStop(Color.FromArgb(255, 138, 096, 069), 0.7933),
                    new GradientStop(Color.FromArgb(255, 140, 101, 076), 0.8000),
                    new GradientStop(Color.FromArgb(255, 144, 106, 084), 0.8067),
                    new GradientStop(Color.FromArgb(255, 147, 111, 090), 0.8133),
                    new GradientStop(Color.FromArgb(255, 150, 116, 096), 0.8200),
                    new GradientStop(Color.FromArgb(255, 152, 122, 104), 0.8267),
                    new GradientStop(Color.FromArgb(255, 156, 129, 112), 0.83333),
                    new GradientStop(Color.FromArgb(255, 158, 135, 120), 0.8400),
                    new GradientStop(Color.FromArgb(255, 160, 141, 130), 0.8467),
                    new GradientStop(Color.FromArgb(255, 163, 147, 139), 0.8533),
                    new GradientStop(Color.FromArgb(255, 166, 154, 147), 0.8600),
                    new GradientStop(Color.FromArgb(255, 167, 160, 156), 0.8667),
                    new GradientStop(Color.FromArgb(255, 170, 167, 164), 0.8733),
                    new GradientStop(Color.FromArgb(255, 172, 172, 171), 0.8800),
                    new GradientStop(Color.FromArgb(255, 174, 174, 174), 0.8867),
                    new GradientStop(Color.FromArgb(255, 178, 178, 178), 0.8933),
                    new GradientStop(Color.FromArgb(255, 181, 181, 181), 0.9000),
                    new GradientStop(Color.FromArgb(255, 184, 184, 184), 0.9067),
                    new GradientStop(Color.FromArgb(255, 188, 188, 188), 0.9133),
                    new GradientStop(Color.FromArgb(255, 192, 192, 192), 0.9200),
                    new GradientStop(Color.FromArgb(255, 196, 196, 196), 0.9267),
                    new GradientStop(Color.FromArgb(255, 200, 200, 200), 0.933),
                    new GradientStop(Color.FromArgb(255, 204, 204, 204), 0.9400),
                    new GradientStop(Color.FromArgb(255, 208, 206, 208), 0.9467),
                    new GradientStop(Color.FromArgb(255, 212, 210, 212), 0.9533),
                    new GradientStop(Color.FromArgb(255, 216, 214, 216), 0.9600),
                    new GradientStop(Color.FromArgb(255, 218, 216, 218), 0.9667),
                    new GradientStop(Color.FromArgb(255, 221, 219, 221), 0.9733),
                    new GradientStop(Color.FromArgb(255, 225, 223, 225), 0.9800),
                    new GradientStop(Color.FromArgb(255, 229, 227, 229), 0.9867),
                    new GradientStop(Color.FromArgb(255, 233, 231, 233), 0.9933),
                    new GradientStop(Color.FromArgb(255, 235, 233, 235), 1.0000)
                };
                // Built with angle 0 like the other horizontal presets; ColorAt and SubGradient
                // read only the stops, so the angle affects painting and nothing else.
                LinearGradientBrush linearGradientBrush = new LinearGradientBrush(stops, 0.0);
                return new HDLinearGradientBrush(linearGradientBrush, _Name);
            }
        }

        /// <summary>
        /// 获取热度/复杂渐变色画刷
        /// </summary>
        public static HDLinearGradientBrush ComplexGradientBrush
        {
            get
            {
                string _Name = "Complex";
                // Eleven stops at tenths, and the first and last share the color (243, 57, 0).
                // ColorAt therefore gives the same result at MinValue and at MaxValue, and Reverse
                // leaves both ends with that color.
                var stops = new GradientStopCollection()
                {
                    new GradientStop(Color.FromArgb(255, 243, 057, 000), 0.0),
                    new GradientStop(Color.FromArgb(255, 236, 027, 060), 0.1),
                    new GradientStop(Color.FromArgb(255, 210, 000, 118), 0.2),
                    new GradientStop(Color.FromArgb(255, 103, 000, 120), 0.3),
                    new GradientStop(Color.FromArgb(255, 039, 072, 161), 0.4),
                    new GradientStop(Color.FromArgb(255, 001, 192, 229), 0.5),
                    new GradientStop(Color.FromArgb(255, 018, 178, 090), 0.6),
                    new GradientStop(Color.FromArgb(255, 079, 186, 008), 0.7),
                    new GradientStop(Color.FromArgb(255, 220, 237, 032), 0.8),
                    new GradientStop(Color.FromArgb(255, 247, 159, 020), 0.9),
                    new GradientStop(Color.FromArgb(255, 243, 057, 000), 1.0)
                };
                // Each tenth step is one pair in ColorAt's scan. For example, stp 0.35 falls into
                // the pair at 0.3 and 0.4 with p = 0.5.
                LinearGradientBrush linearGradientBrush = new LinearGradientBrush(stops, 0.0);
                return new HDLinearGradientBrush(linearGradientBrush, _Name);
            }
        }

        /// <summary>
        /// 获取DEM渐变色画刷
        /// </summary>
        public static HDLinearGradientBrush DEMGradientBrush
        {
            get
            {
                string _Name = "DEM";
                // Three stops at 0, 0.5 and 1. Example over 0..1: ColorAt(0.25) uses p = 0.5 on
                // the first pair, giving red (122 + 255) / 2 = 188.5 rounded to 188, green (73 +
                // 255) / 2 = 164 and blue (38 + 255) / 2 = 146.5 rounded to 146.
                var stops = new GradientStopCollection()
                {
                    new GradientStop(Color.FromArgb(255, 122, 073, 038), 0.0),
                    new GradientStop(Color.FromArgb(255, 255, 255, 255), 0.5),
                    new GradientStop(Color.FromArgb(255, 023, 114, 023), 1.0)
                };
                // The horizontal DEM preset; VDEMGradientBrush below uses the same stops at angle
                // 90.
                LinearGradientBrush linearGradientBrush = new LinearGradientBrush(stops, 0.0);
                return new HDLinearGradientBrush(linearGradientBrush, _Name);
            }
        }

        /// <summary>
        /// 获取危险/警告渐变色画刷
        /// </summary>
        public static HDLinearGradientBrush DangerBrush
        {
            get
            {
                string _Name = "Danger";
                // Four stops at 0, 0.333, 0.6666 and 1, so the inner gaps are not quite thirds.
                // Over 0..1, ColorAt(0.5) lands in the second pair with p = 0.167 / 0.3336, about
                // 0.5006, giving green 255 - 153 * p, about 178.4, rounded to 178, so the result
                // is (255, 255, 178, 0).
                var stops = new GradientStopCollection()
                {
                    new GradientStop(Color.FromArgb(255, 000, 000, 255), 0.0),
                    new GradientStop(Color.FromArgb(255, 255, 255, 000), 0.333),
                    new GradientStop(Color.FromArgb(255, 255, 102, 000), 0.6666),
                    new GradientStop(Color.FromArgb(255, 255, 000, 000), 1.0)
                };
                // Horizontal at angle 0; the Name "Danger" is the only field Equals compares.
                LinearGradientBrush linearGradientBrush = new LinearGradientBrush(stops, 0.0);
                return new HDLinearGradientBrush(linearGradientBrush, _Name);
            }
        }

        /// <summary>
        /// 获取垂直(绿色)渐变色画刷
        /// </summary>
        public static HDLinearGradientBrush VGreenGradientBrush
        {
            get
            {
                string _Name = "Vertical Green Brush";
                // Uses the same stops as GreenGradientBrush. ColorAt and SubGradient ignore the
                // angle, so both return the same colors from either preset. Only the painted
                // direction differs, and the different Name makes the two presets unequal.
                var stops = new GradientStopCollection()
                {
                    new GradientStop(Color.FromArgb(255, 0, 98, 0), 0.0),
                    new GradientStop(Color.FromArgb(255, 81, 175, 17), 0.25),
                    new GradientStop(Color.FromArgb(255, 159, 198, 146), 0.5),
                    new GradientStop(Color.FromArgb(255, 170, 235, 41), 0.75),
                    new GradientStop(Color.FromArgb(255, 221, 255, 53), 1.0)
                };
                // Angle 90 lays the gradient vertically. Calling Reverse on this instance rebuilds
                // Brush at angle 0, so the vertical direction does not survive a reversal.
                LinearGradientBrush linearGradientBrush = new LinearGradientBrush(stops, 90);
                return new HDLinearGradientBrush(linearGradientBrush, _Name);
            }
        }

        /// <summary>
        /// 获取垂直(红色)渐变色画刷
        /// </summary>
        public static HDLinearGradientBrush VRedGradientBrush
        {
            get
            {
                string _Name = "Verical Red Brush";
                // Uses the same two inner stops as RedGradientBrush, so the color lookups match
                // that preset exactly; its Name differs from "Red", so the two are not equal.
                var stops = new GradientStopCollection()
                {
                    new GradientStop(Color.FromArgb(255, 255, 130, 159), 0.15),
                    new GradientStop(Color.FromArgb(255, 220, 0, 40), 0.85)
                };
                LinearGradientBrush linearGradientBrush = new LinearGradientBrush(stops, 90);
                return new HDLinearGradientBrush(linearGradientBrush, _Name);
            }
        }

        /// <summary>
        /// 获取垂直(绿色-红色)渐变色画刷
        /// </summary>
        public static HDLinearGradientBrush VGreenRedGradientBrush
        {
            get
            {
                string _Name = "Vertical GreenRed Brush";
                // Uses the same three stops as GreenRedGradientBrush. The worked values given
                // there, such as (255, 128, 192, 0) at stp 0.25, apply here unchanged.
                var stops = new GradientStopCollection()
                {
                    new GradientStop(Color.FromArgb(255, 0, 128, 0),0.0),
                    new GradientStop(Color.FromArgb(255, 255, 255, 0),0.5),
                    new GradientStop(Color.FromArgb(255, 255, 0, 0), 1.0)
                };
                LinearGradientBrush linearGradientBrush = new LinearGradientBrush(stops, 90);
                return new HDLinearGradientBrush(linearGradientBrush, _Name);
            }
        }

        /// <summary>
        /// 获取垂直(陆地)渐变色画刷
        /// </summary>
        public static HDLinearGradientBrush VTerrainGradientBrush
        {
            get
            {
                string _Name = "Vertical Terrain Brush";
                // Uses the same five quarter-step stops as TerrainGradientBrush, at angle 90.
                var stops = new GradientStopCollection()
                {
                    new GradientStop(Color.FromArgb(255, 234, 038, 000), 0.0),
                    new GradientStop(Color.FromArgb(255, 234, 126, 000), 0.25),
                    new GradientStop(Color.FromArgb(255, 254, 244, 084), 0.5),
                    new GradientStop(Color.FromArgb(255, 173, 203, 249), 0.75),
                    new GradientStop(Color.FromArgb(255, 075, 107, 169), 1.0)
                };
                LinearGradientBrush linearGradientBrush = new LinearGradientBrush(stops, 90);
                return new HDLinearGradientBrush(linearGradientBrush, _Name);
            }
        }

        /// <summary>
        /// 获取垂直(wiki-Schwarzwald黑森林)渐变色画刷
        /// </summary>
        public static HDLinearGradientBrush VWikiSchwarzwaldGradientBrush
        {
            get
            {
                string _Name = "Vertical Wiki-schwarzwald Brush";
                // Repeats the long stop list of WikiSchwarzwaldGradientBrush. A change to one list
                // is not picked up by the other, so the two have to be edited together to keep
                // their colors matching.
                var stops = new GradientStopCollection()
                {
                    new GradientStop(Color.FromArgb(255, 174, 239, 213), 0),
                    new GradientStop(Color.FromArgb(255, 175, 240, 211), 0.0067),
                    new GradientStop(Color.FromArgb(255, 176, 242, 208), 0.0133),
                    new GradientStop(Color.FromArgb(255, 176, 242, 202), 0.0200),
                    new GradientStop(Color.FromArgb(255, 177, 242, 196), 0.0267),
                    new GradientStop(Color.FromArgb(255, 176, 243, 190), 0.0333),
                    new GradientStop(Color.FromArgb(255, 176, 244, 186), 0.0400),
                    new GradientStop(Color.FromArgb(255, 178, 246, 181), 0.0467),
                    new GradientStop(Color.FromArgb(255, 181, 246, 178), 0.0533),
                    new GradientStop(Color.FromArgb(255, 186, 247, 178), 0.0600),
                    new GradientStop(Color.FromArgb(255, 192, 247, 178), 0.0667),
                    new GradientStop(Color.FromArgb(255, 198, 248, 178), 0.0733),
                    new GradientStop(Color.FromArgb(255, 204, 249, 178), 0.0800),
                    new GradientStop(Color.FromArgb(255, 210, 250, 177), 0.0867),
                    new GradientStop(Color.FromArgb(255, 217, 250, 178), 0.0933),
                    new GradientStop(Color.FromArgb(255, 224, 251, 178), 0.1000),
                    new GradientStop(Color.FromArgb(255, 231, 252, 178), 0.1067),
                    new GradientStop(Color.FromArgb(255, 238, 252, 179), 0.1133),
                    new GradientStop(Color.FromArgb(255, 245, 252, 179), 0.1200),
                    new GradientStop(Color.FromArgb(255, 250, 252, 178), 0.1267),
                    new GradientStop(Color.FromArgb(255, 248, 249, 172), 0.1333),
                    new GradientStop(Color.FromArgb(255, 238, 244, 162), 0.1400),
                    new GradientStop(Color.FromArgb(255, 226, 240, 151), 0.1467),
                    new GradientStop(Color.FromArgb(255, 213, 235, 140), 0.1533),
                    new GradientStop(Color.FromArgb(255, 198, 228, 128), 0.1600),
                    new GradientStop(Color.FromArgb(255, 184, 222, 118), 0.1667),
                    new GradientStop(Color.FromArgb(255, 170, 216, 108), 0.1733),
                    new GradientStop(Color.FromArgb(255, 154, 211, 098), 0.1800),
                    new GradientStop(Color.FromArgb(255, 140, 205, 089), 0.1867),
                    new GradientStop(Color.FromArgb(255, 125, 199, 082), 0.1933),
                    new GradientStop(Color.FromArgb(255, 110, 194, 074), 0.2000),
                    new GradientStop(Color.FromArgb(255, 094, 188, 066), 0.2067),
                    new GradientStop(Color.FromArgb(255, 077, 182, 057), 0.2133),
                    new GradientStop(Color.FromArgb(255, 062, 176, 050), 0.2200),
                    new GradientStop(Color.FromArgb(255, 049, 171, 044), 0.2267),
                    new GradientStop(Color.FromArgb(255, 039, 165, 042), 0.2333),
                    new GradientStop(Color.FromArgb(255, 030, 160, 043), 0.2400),
                    new GradientStop(Color.FromArgb(255, 024, 154, 046), 0.2467),
                    new GradientStop(Color.FromArgb(255, 018, 148, 049), 0.2533),
                    new GradientStop(Color.FromArgb(255, 014, 142, 052), 0.2600),
                    new GradientStop(Color.FromArgb(255, 009, 137, 056), 0.2667),
                    new GradientStop(Color.FromArgb(255, 007, 132, 060), 0.2733),
                    new GradientStop(Color.FromArgb(255, 012, 130, 063), 0.2800),
                    new GradientStop(Color.FromArgb(255, 024, 130, 063), 0.2867),
                    new GradientStop(Color.FromArgb(255, 040, 132, 061), 0.2933),
                    new GradientStop(Color.FromArgb(255, 052, 136, 060), 0.3000),
                    new GradientStop(Color.FromArgb(255, 064, 140, 059), 0.3067),
                    new GradientStop(Color.FromArgb(255, 076, 142, 059), 0.3133),
                    new GradientStop(Color.FromArgb(255, 087, 146, 056), 0.3200),
                    new GradientStop(Color.FromArgb(255, 099, 148, 054), 0.3267),
                    new GradientStop(Color.FromArgb(255, 110, 150, 052), 0.3333),
                    new GradientStop(Color.FromArgb(255, 120, 154, 050), 0.3400),
                    new GradientStop(Color.FromArgb(255, 128, 156, 048), 0.3467),
                    new GradientStop(Color.FromArgb(255, 137, 160, 046), 0.3533),
                    new GradientStop(Color.FromArgb(255, 147, 162, 043), 0.3600),
                    new GradientStop(Color.FromArgb(255, 156, 164, 041), 0.3667),
                    new GradientStop(Color.FromArgb(255, 166, 166, 039), 0.3733),
                    new GradientStop(Color.FromArgb(255, 176, 170, 036), 0.3800),
                    new GradientStop(Color.FromArgb(255, 187, 173, 034), 0.3867),
                    new GradientStop(Color.FromArgb(255, 197, 176, 030), 0.3933),
                    new GradientStop(Color.FromArgb(255, 207, 177, 028), 0.4000),
                    new GradientStop(Color.FromArgb(255, 218, 179, 024), 0.4067),
                    new GradientStop(Color.FromArgb(255, 228, 180, 020), 0.4133),
                    new GradientStop(Color.FromArgb(255, 238, 182, 014), 0.4200),
                    new GradientStop(Color.FromArgb(255, 246, 182, 008), 0.4267),
                    new GradientStop(Color.FromArgb(255, 248, 176, 004), 0.4333),
                    new GradientStop(Color.FromArgb(255, 244, 166, 002), 0.4400),
                    new GradientStop(Color.FromArgb(255, 238, 155, 002), 0.4467),
                    new GradientStop(Color.FromArgb(255, 232, 144, 002), 0.4533),
                    new GradientStop(Color.FromArgb(255, 226, 132, 002), 0.4600),
                    new GradientStop(Color.FromArgb(255, 220, 122, 002), 0.4667),
                    new GradientStop(Color.FromArgb(255, 216, 111, 002), 0.4733),
                    new GradientStop(Color.FromArgb(255, 211, 102, 002), 0.4800),
                    new GradientStop(Color.FromArgb(255, 206, 092, 002), 0.4867),
                    new GradientStop(Color.FromArgb(255, 200, 084, 002), 0.4933),
                    new GradientStop(Color.FromArgb(255, 192, 074, 002), 0.5000),
                    new GradientStop(Color.FromArgb(255, 186, 066, 002), 0.5067),
                    new GradientStop(Color.FromArgb(255, 180, 058, 002), 0.5133),
                    new GradientStop(Color.FromArgb(255, 174, 049, 002), 0.5200),
                    new GradientStop(Color.FromArgb(255, 169, 042, 002), 0.5267),
                    new GradientStop(Color.FromArgb(255, 163, 036, 002), 0.5333),
                    new GradientStop(Color.FromArgb(255, 157, 030, 002), 0.5400),
                    new GradientStop(Color.FromArgb(255, 151, 023, 002), 0.5467),
                    new GradientStop(Color.FromArgb(255, 146, 018, 001), 0.5533),
                    new GradientStop(Color.FromArgb(255, 141, 014, 001), 0.5600),
                    new GradientStop(Color.FromArgb(255, 135, 008, 000), 0.5667),
                    new GradientStop(Color.FromArgb(255, 130, 005, 000), 0.5733),
                    new GradientStop(Color.FromArgb(255, 125, 004, 000), 0.5800),
                    new GradientStop(Color.FromArgb(255, 122, 008, 002), 0.5867),
                    new GradientStop(Color.FromArgb(255, 119, 013, 002), 0.5933),
                    new GradientStop(Color.FromArgb(255, 118, 016, 002), 0.6000),
                    new GradientStop(Color.FromArgb(255, 117, 018, 004), 0.6067),
                    new GradientStop(Color.FromArgb(255, 117, 020, 004), 0.6133),
                    new GradientStop(Color.FromArgb(255, 117, 021, 004), 0.6200),
                    new GradientStop(Color.FromArgb(255, 116, 022, 004), 0.6267),
                    new GradientStop(Color.FromArgb(255, 116, 024, 005), 0.6333),
                    new GradientStop(Color.FromArgb(255, 114, 026, 006), 0.6400),
                    new GradientStop(Color.FromArgb(255, 114, 029, 006), 0.6467),
                    new GradientStop(Color.FromArgb(255, 112, 031, 007), 0.6533),
                    new GradientStop(Color.FromArgb(255, 111, 033, 008), 0.6600),
                    new GradientStop(Color.FromArgb(255, 110, 035, 008), 0.6667),
                    new GradientStop(Color.FromArgb(255, 110, 036, 008), 0.6733),
                    new GradientStop(Color.FromArgb(255, 109, 038, 009), 0.6800),
                    new GradientStop(Color.FromArgb(255, 108, 040, 010), 0.6867),
                    new GradientStop(Color.FromArgb(255, 108, 040, 010), 0.6933),
                    new GradientStop(Color.FromArgb(255, 108, 042, 010), 0.7000),
                    new GradientStop(Color.FromArgb(255, 107, 044, 011), 0.7067),
                    new GradientStop(Color.FromArgb(255, 106, 044, 012), 0.7133),
                    new GradientStop(Color.FromArgb(255, 106, 046, 012), 0.7200),
                    new GradientStop(Color.FromArgb(255, 107, 048, 014), 0.7267),
                    new GradientStop(Color.FromArgb(255, 110, 052, 018), 0.7333),
                    new GradientStop(Color.FromArgb(255, 113, 057, 023), 0.7400),
                    new GradientStop(Color.FromArgb(255, 116, 062, 028), 0.7467),
                    new GradientStop(Color.FromArgb(255, 118, 066, 032), 0.7533),
                    new GradientStop(Color.FromArgb(255, 121, 070, 037), 0.7600),
                    new GradientStop(Color.FromArgb(255, 125, 074, 043), 0.7667),
                    new GradientStop(Color.FromArgb(255, 128, 079, 050), 0.7733),
                    new GradientStop(Color.FromArgb(255, 131, 085, 056), 0.7800),
                    new GradientStop(Color.FromArgb(255, 135, 090, 063), 0.7867),
                    new GradientStop(Color.FromArgb(255, 138, 096, 069), 0.7933),
                    new GradientStop(Color.FromArgb(255, 140, 101, 076), 0.8000),
                    new GradientStop(Color.FromArgb(255, 144, 106, 084), 0.8067),
                    new GradientStop(Color.FromArgb(255, 147, 111, 090), 0.8133),
                    new GradientStop(Color.FromArgb(255, 150, 116, 096), 0.8200),
                    new GradientStop(Color.FromArgb(255, 152, 122, 104), 0.8267),
                    new GradientStop(Color.FromArgb(255, 156, 129, 112), 0.83333),
                    new GradientStop(Color.FromArgb(255, 158, 135, 120), 0.8400),
                    new GradientStop(Color.FromArgb(255, 160, 141, 130), 0.8467),
                    new GradientStop(Color.FromArgb(255, 163, 147, 139), 0.8533),
                    new GradientStop(Color.FromArgb(255, 166, 154, 147), 0.8600),
                    new GradientStop(Color.FromArgb(255, 167, 160, 156), 0.8667),
                    new GradientStop(Color.FromArgb(255, 170, 167, 164), 0.8733),
                    new GradientStop(Color.FromArgb(255, 172, 172, 171), 0.8800),
                    new GradientStop(Color.FromArgb(255, 174, 174, 174), 0.8867),
                    new GradientStop(Color.FromArgb(255, 178, 178, 178), 0.8933),
                    new GradientStop(Color.FromArgb(255, 181, 181, 181), 0.9000),
                    new GradientStop(Color.FromArgb(255, 184, 184, 184), 0.9067),
                    new GradientStop(Color.FromArgb(255, 188, 188, 188), 0.9133),
                    new GradientStop(Color.FromArgb(255, 192, 192, 192), 0.9200),
                    new GradientStop(Color.FromArgb(255, 196, 196, 196), 0.9267),
                    new GradientStop(Color.FromArgb(255, 200, 200, 200), 0.933),
                    new GradientStop(Color.FromArgb(255, 204, 204, 204), 0.9400),
                    new GradientStop(Color.FromArgb(255, 208, 206, 208), 0.9467),
                    new GradientStop(Color.FromArgb(255, 212, 210, 212), 0.9533),
                    new GradientStop(Color.FromArgb(255, 216, 214, 216), 0.9600),
                    new GradientStop(Color.FromArgb(255, 218, 216, 218), 0.9667),
                    new GradientStop(Color.FromArgb(255, 221, 219, 221), 0.9733),
                    new GradientStop(Color.FromArgb(255, 225, 223, 225), 0.9800),
                    new GradientStop(Color.FromArgb(255, 229, 227, 229), 0.9867),
                    new GradientStop(Color.FromArgb(255, 233, 231, 233), 0.9933),
                    new GradientStop(Color.FromArgb(255, 235, 233, 235), 1.0000)
                };
                // Angle 90 is the only difference in the brush itself; the Name given next keeps
                // this preset distinct under Equals.
                LinearGradientBrush linearGradientBrush = new LinearGradientBrush(stops, 90);
                return new HDLinearGradientBrush(linearGradientBrush, _Name);
            }
        }

        /// <summary>
        /// 获取垂直(热度/复杂)渐变色画刷
        /// </summary>
        public static HDLinearGradientBrush VComplexGradientBrush
        {
            get
            {
                string _Name = "Vertical Complex Brush";
                // Uses the same eleven stops as ComplexGradientBrush, with the same matching first
                // and last color.
                var stops = new GradientStopCollection()
                {
                    new GradientStop(Color.FromArgb(255, 243, 057, 000), 0.0),
                    new GradientStop(Color.FromArgb(255, 236, 027, 060), 0.1),
                    new GradientStop(Color.FromArgb(255, 210, 000, 118), 0.2),
                    new GradientStop(Color.FromArgb(255, 103, 000, 120), 0.3),
                    new GradientStop(Color.FromArgb(255, 039, 072, 161), 0.4),
                    new GradientStop(Color.FromArgb(255, 001, 192, 229), 0.5),
                    new GradientStop(Color.FromArgb(255, 018, 178, 090), 0.6),
                    new GradientStop(Color.FromArgb(255, 079, 186, 008), 0.7),
                    new GradientStop(Color.FromArgb(255, 220, 237, 032), 0.8),
                    new GradientStop(Color.FromArgb(255, 247, 159, 020), 0.9),
                    new GradientStop(Color.FromArgb(255, 243, 057, 000), 1.0)
                };
                LinearGradientBrush linearGradientBrush = new LinearGradientBrush(stops, 90);
                return new HDLinearGradientBrush(linearGradientBrush, _Name);
            }
        }

        /// <summary>
        /// 获取垂直DEM渐变色画刷
        /// </summary>
        public static HDLinearGradientBrush VDEMGradientBrush
        {
            get
            {
                string _Name = "Vertical DEM Brush";
                // Uses the same three stops as DEMGradientBrush.
                var stops = new GradientStopCollection()
                {
                    new GradientStop(Color.FromArgb(255, 122, 073, 038), 0.0),
                    new GradientStop(Color.FromArgb(255, 255, 255, 255), 0.5),
                    new GradientStop(Color.FromArgb(255, 023, 114, 023), 1.0)
                };
                LinearGradientBrush linearGradientBrush = new LinearGradientBrush(stops, 90);
                return new HDLinearGradientBrush(linearGradientBrush, _Name);
            }
        }

        /// <summary>
        /// 获取垂直危险/警告渐变色画刷
        /// </summary>
        public static HDLinearGradientBrush VDangerBrush
        {
            get
            {
                string _Name = "Vertical Danger Brush";
                // Uses the same four stops as DangerBrush, including the uneven 0.333 and 0.6666
                // offsets.
                var stops = new GradientStopCollection()
                {
                    new GradientStop(Color.FromArgb(255, 000, 000, 255), 0.0),
                    new GradientStop(Color.FromArgb(255, 255, 255, 000), 0.333),
                    new GradientStop(Color.FromArgb(255, 255, 102, 000), 0.6666),
                    new GradientStop(Color.FromArgb(255, 255, 000, 000), 1.0)
                };
                // Vertical at angle 90, like the other V-prefixed presets.
                LinearGradientBrush linearGradientBrush = new LinearGradientBrush(stops, 90);
                return new HDLinearGradientBrush(linearGradientBrush, _Name);
            }
        }
        /// <summary>
        /// 根据 Name 获取 HashCode
        /// </summary>
        public override int GetHashCode() => Name.GetHashCode();

        /// <summary>
        /// 对比两个HDLinearGradientBrush名称是否一致
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            // The as-cast yields null both for a null argument and for an object of any other
            // type, and either case returns false. GetHashCode, defined just above, also uses Name
            // only, so equal objects always share a hash code. Renaming an instance while it sits
            // in a hash-based collection leaves it filed under its old hash.
            HDLinearGradientBrush OBrush = obj as HDLinearGradientBrush;
            if (OBrush == null) return false;
            // Only Name is compared, using ordinal string equality, so stops, range and angle play
            // no part: a reversed Green preset equals a fresh one. Two instances whose Name is
            // null compare equal here, while GetHashCode would throw for them.
            return (OBrush.Name == Name);
        }
    }
}
