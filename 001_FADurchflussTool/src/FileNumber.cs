namespace FADurchflussTool
{

    /// <summary>
    /// contains a number as string and as int and the extention
    /// </summary>
    struct FileNumber
    {
        #region Variables

        public string numberS;
        public string ext;
        public int numberI;

        #endregion
    }
}
