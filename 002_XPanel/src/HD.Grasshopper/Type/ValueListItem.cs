using Grasshopper.Kernel.Special;

namespace HD.Grasshopper.Type
{
    /// <summary>
    /// An item of a value list; IsSelected reads and writes the item's selection in the list.
    /// </summary>
    public class ValueListItem
    {
        private readonly GH_ValueListItem item;

        public ValueListItem(GH_ValueListItem item)
        {
            this.item = item;
        }

        public string Name => item.Name;

        public bool IsSelected
        {
            get { return item.Selected; }
            set { item.Selected = value; }
        }
    }
}
