namespace JALRINIX.UI.Extension
{
    public static class ColorExtension
    {
        /// <summary>
        /// Turns a System.Drawing colour into the WPF colour with the same alpha, red, green and blue.
        /// </summary>
        public static System.Windows.Media.Color ToMediaColor(this System.Drawing.Color color)
        {
            return System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
        }
    }
}
