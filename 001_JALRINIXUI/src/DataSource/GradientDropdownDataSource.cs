/*
 * Keeps one shared, lazily filled list of eight gradient brushes for a dropdown and maps between
 * brushes and their list positions. IndexOf and Get read the DataSource getter before using the
 * backing list, so it is filled before it is indexed. IndexOf goes from a brush to a position, and
 * Get goes from a position back to a brush.
 */
using System;
using System.Collections.Generic;

namespace JALRINIX.UI.DataSource
{
    public class GradientDropdownDataSource
    {
        private static readonly List<HDLinearGradientBrush> _DataSource = new List<HDLinearGradientBrush>();

        public static List<HDLinearGradientBrush> DataSource
        {
            get
            {
                // The list fills on first read of DataSource, which IndexOf and Get also do.
                if (_DataSource.Count == 0)
                {
                    // This add order fixes each brush's index, so reordering changes stored or bound
                    // positions.
                    _DataSource.Add(HDLinearGradientBrush.GrayScaleGradientBrush);
                    _DataSource.Add(HDLinearGradientBrush.DEMGradientBrush);
                    _DataSource.Add(HDLinearGradientBrush.RedGradientBrush);
                    _DataSource.Add(HDLinearGradientBrush.TerrainGradientBrush);
                    _DataSource.Add(HDLinearGradientBrush.GreenGradientBrush);
                    _DataSource.Add(HDLinearGradientBrush.GreenRedGradientBrush);
                    _DataSource.Add(HDLinearGradientBrush.WikiSchwarzwaldGradientBrush);
                    _DataSource.Add(HDLinearGradientBrush.ComplexGradientBrush);


                    return _DataSource;
                }
                else
                {
                    return _DataSource;
                }
            }
        }

        /// <summary>
        /// Matches on Name rather than on the instance, so a different object with a listed name
        /// still finds its slot. A name not in the list returns -1.
        /// </summary>
        public static int IndexOf(HDLinearGradientBrush _HDLinearGradientBrush)
        {

            for (int i = 0; i < DataSource.Count; i++)
            {
                if (_HDLinearGradientBrush.Name == _DataSource[i].Name)
                {
                    return i;
                }
            }

            return -1;
        }

        public static HDLinearGradientBrush Get(int _Index)
        {

            if (DataSource.Count == 0)
            {
                return null;
            }
            // An out-of-range index, such as -1 from IndexOf or 8, lands in the catch and returns
            // the first brush added.
            try
            {
                return _DataSource[_Index];
            }
            catch (Exception)
            {
                return _DataSource[0];
            }


        }
    }
}
