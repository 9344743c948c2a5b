// Stand-in for OLE's stdole fonts as ArcObjects uses them (ArcGIS Desktop is not available
// here): only the types and members that the product calls.
namespace stdole
{
    public partial interface IFontDisp
    {
        string Name { get; set; }
        decimal Size { get; set; }
        bool Bold { get; set; }
        bool Italic { get; set; }
        bool Underline { get; set; }
        bool Strikethrough { get; set; }
    }

    public partial class StdFontClass : IFontDisp
    {
        public string Name { get; set; }
        public decimal Size { get; set; }
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public bool Underline { get; set; }
        public bool Strikethrough { get; set; }
    }
}
