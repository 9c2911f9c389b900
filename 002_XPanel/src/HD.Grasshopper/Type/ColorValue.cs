using System.Drawing;

namespace HD.Grasshopper.Type
{
    /// <summary>
    /// A named colour in a colour input's list.
    /// </summary>
    public class ColorValue
    {
        public ColorValue(Color color, string name)
        {
            Color = color;
            Name = name;
        }

        public Color Color { get; }

        public string Name { get; }
    }
}
