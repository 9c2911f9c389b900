using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Special;
using HD.Grasshopper.Component;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace HD.Grasshopper
{
    /// <summary>
    /// A loaded definition: its inputs (objects with no incoming wire) and its outputs (parameters
    /// with a source and no recipient, and components with no output), both in document order.
    /// </summary>
    public class HGH_Document : IDisposable
    {
        private GH_Document doc;

        public List<HDParamBase> InputParams { get; } = new List<HDParamBase>();

        public List<OutputParam> OutputParams { get; } = new List<OutputParam>();

        internal HGH_Document(GH_Document doc)
        {
            this.doc = doc;
            foreach (IGH_DocumentObject obj in doc.Objects)
            {
                if (obj is IGH_Param param)
                {
                    if (param.SourceCount == 0)
                        InputParams.Add(CreateInput(obj));
                    else if (param.Recipients.Count == 0)
                        OutputParams.Add(new OutputParam(obj));
                }
                else if (obj is IGH_Component component && component.Params.Output.Count == 0)
                {
                    OutputParams.Add(new OutputParam(obj));
                }
            }
            doc.SolutionEnd += Doc_SolutionEnd;
            Preview(true);
        }

        private static HDParamBase CreateInput(IGH_DocumentObject obj)
        {
            if (obj is GH_ValueList list && list.ListMode == GH_ValueListMode.CheckList)
                return new HDCheckListParam(list);
            if (obj is GH_ValueList dropDown)
                return new HDValueListParam(dropDown);
            return new HDParamBase(obj);
        }

        private void Doc_SolutionEnd(object sender, EventArgs e)
        {
            foreach (OutputParam output in OutputParams)
                output.Refresh();
        }

        public IGH_DocumentObject FindObject(Guid id, bool topLevelOnly)
        {
            return doc?.FindObject(id, topLevelOnly);
        }

        /// <summary>
        /// Expires every object and solves on a worker thread, so changes that expire nothing
        /// (persistent data, a list item's selection) are taken in, and a caller on the UI
        /// thread may wait for it.
        /// </summary>
        public Task RunSolution()
        {
            GH_Document current = doc;
            return Task.Run(() => current?.NewSolution(true));
        }

        public void Preview(bool show)
        {
            if (doc != null)
                doc.PreviewMode = show ? GH_PreviewMode.Shaded : GH_PreviewMode.Disabled;
        }

        public void Dispose()
        {
            if (doc == null) return;
            doc.SolutionEnd -= Doc_SolutionEnd;
            doc.Dispose();
            doc = null;
        }

        /// <summary>
        /// Replaces the persistent data of a parameter.
        /// </summary>
        public static void SetParamData(IGH_DocumentObject obj, List<object> data)
        {
            ClearData(obj);
            Utility.InvokeMethod(obj, "Script_AddPersistentData", data);
        }

        public static void ClearData(IGH_DocumentObject obj)
        {
            Utility.InvokeMethod(obj, "Script_ClearPersistentData");
        }
    }
}
