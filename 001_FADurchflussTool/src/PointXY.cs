#region Usings


#endregion

namespace FADurchflussTool
{
    /// <summary>
    /// contains the coordinates of a point
    /// </summary>
    struct PointXY
    {
        #region Variables

        public double x, // x-Coordinate of the point
            y; // y-Coordinate of the point

        #endregion
    }
}
