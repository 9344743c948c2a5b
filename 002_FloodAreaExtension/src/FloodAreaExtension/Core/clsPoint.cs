using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geometry;
using System;
using System.Windows.Forms;

namespace FloodAreaExtension.Core
{
    /// <summary>
    /// definition of FngPoint
    /// </summary>
    public class clsPoint : PointClass
    {
        /// <summary>
        /// This is a point kept both in map coordinates and as fractional column and row indices of
        /// the raster selected in m_box.
        /// </summary>
        private double m_ReiheX;
        private double m_ReiheY;
        private int m_Zielkoordinate;
        private double m_MindestWasserstand;
        private int m_PumpFlag;
        private bool initX, initY;
        private bool visible;
        private IApplication m_app;
        private System.Windows.Forms.ComboBox m_box;
        private readonly IPoint m_point = new PointClass();
        private string m_RestString = "";
        private readonly IElement pElement = new MarkerElementClass();

        /// <summary>
        /// empty constructor with box and app defined
        /// </summary>
        /// <param name="box">box reference</param>
        /// <param name="app">applicaiton reference</param>
        public clsPoint(System.Windows.Forms.ComboBox box, IApplication app)
        {
            // No raster indices are computed here, and initX and initY stay false.
            m_point.X = 0;
            m_point.Y = 0;
            m_point.Z = 0;
            m_box = box;
            m_app = app;
        }

        /// <summary>
        /// constructor for FNGPoint class settings
        /// </summary>
        /// <param name="box">box definition</param>
        /// <param name="app">application reference</param>
        /// <param name="point">point information</param>
        /// <param name="zielKoord">pointer for target coordinates</param>
        /// <param name="pFlag">pump definitions</param>
        /// <param name="mindWasserStanfd">minimal wasterstand</param>
        /// <param name="restStr">string for remaining parameters</param>
        public clsPoint(System.Windows.Forms.ComboBox box, IApplication app,
                      IPoint point, int zielKoord, int pFlag,  
                      double mindWasserStanfd, String restStr)
        {
            setPoint(box, app, point, zielKoord, pFlag, mindWasserStanfd, restStr);
        }

        private void setPoint(System.Windows.Forms.ComboBox box, IApplication app,
                             IPoint point, int zielKoord, int pFlag,  
                             double mindWasserStand, String restStr)
        {
            // m_app and m_box must be set before the conversions, which read the raster through
            // them on each call.
            m_app = app;
            m_box = box;
            m_ReiheX = PointToRowX(point.X);
            m_ReiheY = PointToRowY(point.Y);
            m_Zielkoordinate = zielKoord;
            m_PumpFlag = pFlag;
            m_MindestWasserstand = mindWasserStand;
            m_RestString = restStr;
            m_point.X = point.X;
            m_point.Y = point.Y;
            this.initY = true;
            this.initX = true;


        }

        /// <summary>
        /// method to remove point from map
        /// </summary>
        public void unDrawPoint()
        {
            try
            {
                IMxDocument mxdoc = (IMxDocument)m_app.Document;
                IGraphicsContainer graphicsContainer = (IGraphicsContainer)mxdoc.FocusMap.BasicGraphicsLayer;

                // Deletion and refresh happen only while visible, and the flag is cleared either
                // way.
                if (visible)
                {
                    graphicsContainer.DeleteElement(pElement);
                    mxdoc.ActiveView.Refresh();
                }

                visible = false;
            }
            catch (Exception e)
            {
                Utils.Logger.Error(e.ToString(), e);
                Utils.MsgError("UndrawPoint " + Core.FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
            }
        }

        /// <summary>
        /// method to convert a real world x coordinate into
        /// a rastergrid column
        /// </summary>
        /// <param name="x">x coordinate to be converted</param>
        /// <returns>float rastergrid info x</returns>
        private double PointToRowX(double x)
        {
            try
            {
                IRasterProps rasterProps = (IRasterProps)Utils.GetRaster(m_app, m_box);
                rasterProps.Extent.QueryCoords(out double xMin, out double yMin, out double xMax, out double yMax);

                // The half-cell offset puts cell centres on whole numbers. With xMin 1000 and cell
                // 10, x 1025 gives (1025 - 1000 - 5) / 10 = 2.0. The result is not rounded and is
                // negative left of the first centre.
                return (x - xMin - rasterProps.MeanCellSize().X / 2d) / rasterProps.MeanCellSize().X;
            }
            catch (Exception e)
            {
                Utils.Logger.Error("clsPoint: PointToRowX(): RasterProperties are NULL!!", e);
                // -1 is returned when the raster or its properties cannot be read.
                return -1;
            }
        }

        /// <summary>
        /// method to convert a real world y coordinate into
        /// a rastergrid row
        /// </summary>
        /// <param name="y">y coordinate to be converted</param>
        /// <returns>float rastergrid info y</returns>
        private double PointToRowY(double y)
        {
            try
            {
                IRasterProps rasterProps = (IRasterProps)Utils.GetRaster(m_app, m_box);
                rasterProps.Extent.QueryCoords(out double xMin, out double yMin, out double xMax, out double yMax);
                // Rows count down from the top edge yMax. With yMax 2000 and cell 10, y 1975 gives
                // (-1975 - 5 + 2000) / 10 = 2.0.
                return (-y - rasterProps.MeanCellSize().Y / 2d + yMax) / rasterProps.MeanCellSize().Y;
            }
            catch (Exception e)
            {
                Utils.Logger.Error("clsPoint: PointToRowY(): RasterProperties are NULL!!", e);
                return -1;
            }
        }
    }
}
