#region Usings


#endregion

namespace FADurchflussTool
{
    /// <summary>
    /// contains the debug values of one flow calculation point
    /// </summary>
    struct DebugData
    {
		#region Variables

		public double speed, dir, depth, WNormale, flowWidth, flow;

		#endregion
    }
}
