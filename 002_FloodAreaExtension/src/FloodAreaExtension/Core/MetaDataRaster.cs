/*
 * Loads a raster's sidecar metadata file into the metadata type with XmlSerializer.
 */
using System;
using FloodAreaXML;
using System.IO;
using System.Xml.Serialization;

namespace FloodAreaExtension.Core
{

    public class MetaDataRaster
    {
        String location = "";

        /// <summary>
        /// The location is normalized to end in .xml, checked without regard to case: "grids\dem"
        /// becomes "grids\dem.xml", while "a.XML" is kept as it is.
        /// </summary>
        public MetaDataRaster(String _location)
        {
            location = _location;
            if (!location.ToLower().EndsWith(".xml"))
            {
                location += ".xml";
            }
        }

        /// <summary>
        /// Reads the file again on every call; a missing file or a document that does not fit the
        /// type is logged and returns null.
        /// </summary>
        public metadata Load()
        {
            try
            {
                using (StreamReader reader = new StreamReader(location))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(metadata));
                    return (metadata)serializer.Deserialize(reader);
                }
            }
            catch (Exception e)
            {
                Utils.Logger.Error(e);
            }
            return null;
        }
    }
}
