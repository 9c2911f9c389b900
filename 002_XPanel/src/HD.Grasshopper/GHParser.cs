using Grasshopper.Kernel;
using System.IO;

namespace HD.Grasshopper
{
    /// <summary>
    /// Reads a Grasshopper definition file into a document that the panel can work with.
    /// </summary>
    public class GHParser
    {
        private readonly string path;

        public GHParser(string path)
        {
            this.path = path;
        }

        public HGH_Document Load()
        {
            GH_DocumentIO io = new GH_DocumentIO();
            if (!io.Open(path))
                throw new InvalidDataException("The file could not be read as a Grasshopper definition.");
            return new HGH_Document(io.Document);
        }
    }
}
