using Grasshopper.Kernel;
using Rhino;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace HD.Grasshopper
{
    /// <summary>
    /// An output of a definition: its data as text, and its geometry to bake.
    /// </summary>
    public class OutputParam : INotifyPropertyChanged
    {
        private readonly IGH_DocumentObject obj;
        private string data = "";

        public event PropertyChangedEventHandler PropertyChanged;

        internal OutputParam(IGH_DocumentObject obj)
        {
            this.obj = obj;
        }

        public Guid ComponentId => obj.InstanceGuid;

        public System.Type ComponentType => obj.GetType();

        public string NickName => obj.NickName;

        /// <summary>
        /// The current data, one item a line.
        /// </summary>
        public string Data
        {
            get { return data; }
            private set
            {
                data = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Data)));
            }
        }

        internal void Refresh()
        {
            IEnumerable<object> items = obj is IGH_Param param
                ? param.VolatileData
                : ((IGH_Component)obj).Params.Input.SelectMany(input => input.VolatileData);
            Data = string.Join(Environment.NewLine, items);
        }

        /// <summary>
        /// Adds the geometry to the active Rhino document and gives back the ids of the new objects.
        /// </summary>
        public List<Guid> BakeGeometry()
        {
            List<Guid> ids = new List<Guid>();
            (obj as IGH_BakeAwareObject)?.BakeGeometry(RhinoDoc.ActiveDoc, ids);
            return ids;
        }
    }
}
