// Stand-in for ArcObjects' ESRI.ArcGIS.Display (ArcGIS Desktop is not available here): only the
// types and members that the product calls: colours, algorithmic colour ramps from the style
// gallery's "Color Ramps", fill and character marker symbols.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ESRI.ArcGIS.Display
{
    public partial interface IColor
    {
        /// <summary>The colour packed as 0x00BBGGRR, as ArcObjects does.</summary>
        int RGB { get; set; }
    }

    public partial class RgbColor : IColor
    {
        public int RGB { get; set; }
        internal static RgbColor From(Color c) { return new RgbColor { RGB = c.R | (c.G << 8) | (c.B << 16) }; }
        internal Color ToColor() { return Color.FromArgb(RGB & 0xFF, (RGB >> 8) & 0xFF, (RGB >> 16) & 0xFF); }
    }

    public partial interface IColorRamp
    {
        string Name { get; set; }
        int Size { get; set; }
        void CreateRamp(out bool ok);
        IColor get_Color(int index);
    }

    /// <summary>A ramp running through its colours in equal steps; CreateRamp makes Size colours.</summary>
    public partial class AlgorithmicColorRamp : IColorRamp
    {
        private readonly Color[] stops;
        private Color[] colors = new Color[0];

        internal AlgorithmicColorRamp(string name, params Color[] stops) { Name = name; this.stops = stops; }

        internal static AlgorithmicColorRamp BlackToWhite() { return new AlgorithmicColorRamp("Black to White", Color.Black, Color.White); }

        public string Name { get; set; }
        public int Size { get; set; }

        public void CreateRamp(out bool ok)
        {
            ok = Size > 0;
            colors = new Color[Math.Max(0, Size)];
            for (int i = 0; i < colors.Length; i++)
                colors[i] = ColorAt(colors.Length == 1 ? 0 : (double)i / (colors.Length - 1));
        }

        public IColor get_Color(int index) { return RgbColor.From(colors[index]); }

        /// <summary>The colour at a share (0..1) of the ramp.</summary>
        internal Color ColorAt(double share)
        {
            double position = share * (stops.Length - 1);
            int i = Math.Min((int)position, stops.Length - 2);
            double f = position - i;
            Color a = stops[i], b = stops[i + 1];
            return Color.FromArgb((int)(a.R + (b.R - a.R) * f), (int)(a.G + (b.G - a.G) * f), (int)(a.B + (b.B - a.B) * f));
        }
    }

    public partial interface IStyleGalleryItem
    {
        int ID { get; }
        string Name { get; }
        object Item { get; }
    }

    public partial interface IEnumStyleGalleryItem
    {
        IStyleGalleryItem Next();
        void Reset();
    }

    public partial interface IStyleGallery
    {
        IEnumStyleGalleryItem get_Items(string className, string styleSet, string category);
    }

    public partial interface IStyleGalleryStorage
    {
        string DefaultStylePath { get; }
    }

    public partial class StyleGalleryItem : IStyleGalleryItem
    {
        public int ID { get; internal set; }
        public string Name { get; internal set; }
        public object Item { get; internal set; }
    }

    public partial class EnumStyleGalleryItem : IEnumStyleGalleryItem
    {
        private readonly List<IStyleGalleryItem> items;
        private int position;
        internal EnumStyleGalleryItem(List<IStyleGalleryItem> items) { this.items = items; }
        public IStyleGalleryItem Next() { return position < items.Count ? items[position++] : null; }
        public void Reset() { position = 0; }
    }

    /// <summary>The style gallery of the ESRI style: its colour ramps, numbered from 1.</summary>
    public partial class StyleGalleryClass : IStyleGallery, IStyleGalleryStorage
    {
        private static readonly Color[][] Ramps =
        {
            new[] { Color.White, Color.Blue },
            new[] { Color.LightYellow, Color.DarkGreen },
            new[] { Color.Yellow, Color.Red },
            new[] { Color.Black, Color.White },
            new[] { Color.Cyan, Color.Navy },
            new[] { Color.Green, Color.Yellow, Color.Red },
            new[] { Color.Blue, Color.Cyan, Color.Yellow, Color.Red },
            new[] { Color.White, Color.Purple },
        };
        private static readonly string[] Names =
        {
            "White to Blue", "Yellow to Dark Green", "Yellow to Red", "Black to White",
            "Cyan to Dark Blue", "Green Yellow Red", "Blue Cyan Yellow Red", "White to Purple",
        };

        /// <summary>
        /// This gives the application's own folder, not the Styles folder of the ArcGIS
        /// installation that ArcObjects returns.
        /// </summary>
        public string DefaultStylePath { get { return AppDomain.CurrentDomain.BaseDirectory; } }

        /// <summary>Fresh items of a class of the style; only "Color Ramps" has any.</summary>
        public IEnumStyleGalleryItem get_Items(string className, string styleSet, string category)
        {
            // Here styleSet and category are ignored and the ramps are always these eight fixed
            // ones, whereas ArcObjects reads the items of the named style file and category.
            List<IStyleGalleryItem> items = new List<IStyleGalleryItem>();
            if (className == "Color Ramps")
                for (int i = 0; i < Ramps.Length; i++)
                    items.Add(new StyleGalleryItem { ID = i + 1, Name = Names[i], Item = new AlgorithmicColorRamp(Names[i], Ramps[i]) });
            return new EnumStyleGalleryItem(items);
        }
    }

    public partial interface ISymbol { }
    public partial interface IFillSymbol : ISymbol { IColor Color { get; set; } }
    public partial interface ISimpleFillSymbol : IFillSymbol { }

    public partial class SimpleFillSymbol : ISimpleFillSymbol
    {
        public IColor Color { get; set; }
        internal SimpleFillSymbol Copy() { return new SimpleFillSymbol { Color = Color }; }
    }

    public partial interface IMarkerSymbol : ISymbol
    {
        double Size { get; set; }
        double Angle { get; set; }
    }

    public partial interface ICharacterMarkerSymbol : IMarkerSymbol
    {
        stdole.IFontDisp Font { get; set; }
        int CharacterIndex { get; set; }
    }

    public partial class CharacterMarkerSymbolClass : ICharacterMarkerSymbol
    {
        public stdole.IFontDisp Font { get; set; }
        public int CharacterIndex { get; set; }
        public double Size { get; set; }
        public double Angle { get; set; }
    }
}
