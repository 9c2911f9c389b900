/*
 * Runs a Rhino object prompt through one shared helper, Pick, and returns what was picked as a
 * list of objects. Each public picker only chooses the geometry filter and, for GetGuidReference,
 * ids instead of geometry. Several shape-named pickers share the Curve, Surface or Brep filter, so
 * the pick is not narrowed to that shape. GetFilePath stands apart: it asks through Rhino's
 * open-file dialog and reports a cancel by throwing.
 */
using Rhino.DocObjects;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.UI;
using System;
using System.Collections.Generic;

namespace HD.Grasshopper
{
    /// <summary>
    /// Lets the user pick Rhino objects for a geometry input. Each picker gives back the picked
    /// geometry, or an empty list when the pick is cancelled.
    /// </summary>
    public static class XSelector
    {
        private static List<object> Pick(ObjectType filter, bool isSingle, bool ids = false)
        {
            GetObject getObject = new GetObject();
            getObject.SetCommandPrompt(isSingle ? "Select an object" : "Select objects");
            getObject.GeometryFilter = filter;
            List<object> picked = new List<object>();
            // The minimum is 1, and the maximum is 1 for a single pick, else 0, which sets no
            // upper limit. Any result other than picked objects, such as a cancel, returns the
            // empty list.
            if (getObject.GetMultiple(1, isSingle ? 1 : 0) != GetResult.Object)
                return picked;
            for (int i = 0; i < getObject.ObjectCount; i++)
            {
                ObjRef objRef = getObject.Object(i);
                // The cast gives both branches one type; with ids set the Guid is boxed, else the
                // object's geometry is taken.
                picked.Add(ids ? objRef.ObjectId : (object)objRef.Geometry());
            }
            return picked;
        }

        public static List<object> GetRectangleReference(bool isSingle) => Pick(ObjectType.Curve, isSingle);
        public static List<object> GetPointReference(bool isSingle) => Pick(ObjectType.Point, isSingle);
        public static List<object> GetPlaneReference(bool isSingle) => Pick(ObjectType.Surface, isSingle);
        public static List<object> GetMeshReference(bool isSingle) => Pick(ObjectType.Mesh, isSingle);
        public static List<object> GetBrepReference(bool isSingle) => Pick(ObjectType.Brep, isSingle);
        public static List<object> GetCurveReference(bool isSingle) => Pick(ObjectType.Curve, isSingle);
        public static List<object> GetSurfaceReference(bool isSingle) => Pick(ObjectType.Surface, isSingle);
        public static List<object> GetArcReference(bool isSingle) => Pick(ObjectType.Curve, isSingle);
        public static List<object> GetCircleReference(bool isSingle) => Pick(ObjectType.Curve, isSingle);
        /// <summary>
        /// A vector is picked as a curve, so the list holds curve geometry.
        /// </summary>
        public static List<object> GetVectorReference(bool isSingle) => Pick(ObjectType.Curve, isSingle);
        public static List<object> GetGuidReference(bool isSingle) => Pick(ObjectType.AnyObject, isSingle, true);
        public static List<object> GetGeometryReference(bool isSingle) => Pick(ObjectType.AnyObject, isSingle);
        public static List<object> GetBoxReference(bool isSingle) => Pick(ObjectType.Brep, isSingle);
        public static List<object> GetLineReference(bool isSingle) => Pick(ObjectType.Curve, isSingle);

        /// <summary>
        /// Asks for a file and gives back its path; a cancelled dialog throws, so the caller's
        /// data is left as it was.
        /// </summary>
        public static List<object> GetFilePath()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (!dialog.ShowOpenDialog())
                throw new OperationCanceledException("No file was chosen.");
            return new List<object> { dialog.FileName };
        }
    }
}
