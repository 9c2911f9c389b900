using Grasshopper.Kernel.Special;

namespace HD.Grasshopper.Component
{
    /// <summary>
    /// A value list in check-list mode: each of its Values is selected through IsSelected, and
    /// the panel solves when an item is clicked.
    /// </summary>
    public class HDCheckListParam : HDParamBase
    {
        public HDCheckListParam(GH_ValueList list) : base(list)
        {
        }
    }
}
