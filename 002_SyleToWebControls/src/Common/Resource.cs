/*
 * Loads one text resource embedded in the assembly that defines Resource. Set both name parts
 * first, then call GetTxtResource, which joins them with a dot to form the manifest name.
 */
using System;
using System.IO;
using System.Reflection;

namespace SyleTo.WebControls.Common
{
    /// <summary>
    /// Reads a text resource embedded in the control's assembly, named DefaultNamespace + "." +
    /// ResourceName.
    /// </summary>
    public class Resource
    {
        public string DefaultNamespace { get; set; } = "";
        public string ResourceName { get; set; } = "";

        /// <summary>
        /// For example, DefaultNamespace "A" and ResourceName "B.xml" give "A.B.xml". A name that
        /// matches nothing yields a null stream, which becomes a FileNotFoundException that names
        /// the resource.
        /// </summary>
        public string GetTxtResource()
        {
            string name = DefaultNamespace + "." + ResourceName;
            using (Stream stream = typeof(Resource).Assembly.GetManifestResourceStream(name))
            {
                if (stream == null)
                {
                    throw new FileNotFoundException("Resource not found: " + name);
                }
                // StreamReader with no encoding argument reads UTF-8 unless a byte-order mark says
                // otherwise.
                using (StreamReader reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
