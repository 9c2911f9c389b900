using Grasshopper.Kernel.Special;
using HD.Grasshopper.Type;
using System.Linq;

namespace HD.Grasshopper.Component
{
    /// <summary>
    /// A value list in drop-down mode: Value is the selected item, and setting it selects that
    /// item and solves.
    /// </summary>
    public class HDValueListParam : HDParamBase
    {
        public HDValueListParam(GH_ValueList list) : base(list)
        {
        }

        public override object Value
        {
            get { return Values.OfType<ValueListItem>().FirstOrDefault(item => item.IsSelected); }
            set
            {
                int index = Values.IndexOf(value);
                if (index < 0) return;
                ((GH_ValueList)Obj).SelectItem(index);
                Obj.ExpireSolution(true);
                OnPropertyChanged(nameof(Value));
            }
        }
    }
}
