/*
 * A dialog for choosing raster layers, exporting each one alone on the map as a numbered JPEG, and
 * encoding those JPEGs into an MP4. The constructor fills the name-to-layer map and the list of
 * available layers. The user then moves names into the selected list. The order of that list fixes
 * the frame numbering and the video order. outputName and jpegNames derive every file path from
 * the first selected layer's folder and the typed name, so both buttons agree on the file names.
 * The image button must run before the video button, because the video is built only from images
 * that already exist.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Output;
using FFMediaToolkit.Encoding;
using FFMediaToolkit.Graphics;

using FloodAreaExtension.Core;

namespace FloodAreaExtension.GUI
{
    /// <summary>
    /// Exports the selected raster layers one by one, each alone on the map and optionally with
    /// its simulation time, as JPEG images "&lt;name&gt;_001.jpg", ... in the folder of the first
    /// selected layer, and encodes these images into the video "&lt;name&gt;.mp4".
    /// </summary>
    public partial class animation_Animation : Form
    {
        /// <summary>
        /// The application; null when the project is not in order for an animation (no raster
        /// layers), so that the command does not show the dialog.
        /// </summary>
        public IApplication MApplication { get; private set; }

        /// <summary>The raster layers by the display names the lists show.</summary>
        private readonly Dictionary<string, IRasterLayer> m_layers = new Dictionary<string, IRasterLayer>();

        /// <summary>
        /// When no raster layers come back, the constructor warns and returns early, leaving
        /// MApplication null. MApplication is assigned last, so a non-null value means the lists
        /// were filled.
        /// </summary>
        public animation_Animation(IApplication application)
        {
            InitializeComponent();
            updateLang();

            List<IRasterLayer> layers = Utils.GetRasterLayerFromToc(application);
            if (layers == null)
            {
                Utils.MsgWarning(Res("loadLayers"));
                return;
            }
            foreach (IRasterLayer layer in layers)
            {
                string name = Utils.GetLayerDisplayName(application, layer);
                // Display names are the keys, so a later layer with the same name as an earlier
                // one is skipped and never offered.
                if (m_layers.ContainsKey(name)) continue;
                m_layers.Add(name, layer);
                animation_ListBoxAvailableLayer.Items.Add(name);
            }
            MApplication = application;
        }

        /// <summary>
        /// Prefixes every key, so Res("Animation") reads the resource "animation_Animation".
        /// </summary>
        private static string Res(string key)
        {
            return FloodAreaExt.ResourceManager.GetString("animation_" + key);
        }

        /// <summary>
        ///  Updates all texts in the dialog, depending on the set language
        /// </summary>
        private void updateLang()
        {
            Text = Res("Animation");
            animation_LabelAvailableLayer.Text = Res("LabelAvailableLayer");
            animation_LabelSelectedLayer.Text = Res("LabelSelectedLayer");
            animation_BtnSelectAll.Text = Res("BtnSelectAll");
            animation_BtnDeselectAll.Text = Res("BtnDeselectAll");
            animation_LabelOutputName.Text = Res("LabelOutputName");
            animation_GroupBoxJpegOpt.Text = Res("GroupBoxJpegOpt");
            animation_LabelAufloesung.Text = Res("LabelAufloesung");
            animation_LabelQuality.Text = Res("LabelQuality");
            animation_LabelBilderProSek.Text = Res("LabelBilderProSek");
            animation_BtnZeitEinblenden.Text = Res("BtnZeitEinblenden");
            animation_BtnBilderErzeugen.Text = Res("BtnBilderErzeugen");
            animation_BtnAnimationErzeugen.Text = Res("BtnAnimationErzeugen");
            animation_BtnAbbrechen.Text = Res("BtnAbbrechen");
        }

        /// <summary>
        /// Each item is removed from one list and appended to the end of the other, so moved layers
        /// go after the ones already there.
        /// </summary>
        private static void move(ListBox from, ListBox to, List<object> items)
        {
            foreach (object item in items)
            {
                from.Items.Remove(item);
                to.Items.Add(item);
            }
        }

        private void animation_BtnSelectAll_Click(object sender, EventArgs e)
        {
            // The items are copied with ToList first, because move removes from the collection it
            // would otherwise be enumerating.
            move(animation_ListBoxAvailableLayer, animation_ListBoxSelectedLayer, animation_ListBoxAvailableLayer.Items.Cast<object>().ToList());
        }

        private void animation_BtnDeselectAll_Click(object sender, EventArgs e)
        {
            move(animation_ListBoxSelectedLayer, animation_ListBoxAvailableLayer, animation_ListBoxSelectedLayer.Items.Cast<object>().ToList());
        }

        /// <summary>A double click moves the layer to the other list.</summary>
        private void animation_ListBoxLayer_DoubleClick(object sender, EventArgs e)
        {
            // One handler serves both lists; sender tells which list was double-clicked, and the
            // other list is the target.
            ListBox from = (ListBox)sender;
            if (from.SelectedItem != null)
                move(from, from == animation_ListBoxAvailableLayer ? animation_ListBoxSelectedLayer : animation_ListBoxAvailableLayer, new List<object> { from.SelectedItem });
        }

        private IRasterLayer selectedLayer(int index)
        {
            // The index refers to the selected list, and its display name is looked up in
            // m_layers.
            return m_layers[(string)animation_ListBoxSelectedLayer.Items[index]];
        }

        /// <summary>The output path without extension: the name in the folder of the first selected layer.</summary>
        private string outputName()
        {
            // Needs at least one selected layer; both callers reach this only after jpegNames has
            // confirmed that.
            return Path.Combine(Path.GetDirectoryName(selectedLayer(0).FilePath), animation_TextBoxOutputName.Text);
        }

        /// <summary>The images of the selected layers, in their order; null after the message when none is selected.</summary>
        private List<string> jpegNames()
        {
            if (animation_ListBoxSelectedLayer.Items.Count == 0)
            {
                Utils.MsgError(Res("LabelNoLayerSelected"));
                return null;
            }
            // For example, three selected layers in C:\data with the name "flood" give
            // C:\data\flood_001.jpg, flood_002.jpg and flood_003.jpg.
            return Enumerable.Range(1, animation_ListBoxSelectedLayer.Items.Count).Select(i => outputName() + "_" + i.ToString("000") + ".jpg").ToList();
        }

        private static bool doRewrite(string exists)
        {
            // Returns true only when the user answers Yes.
            return MessageBox.Show(Res(exists) + "\n" + Res("LabelExistDoRewrite"), Res("LabelWarnung"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
        }

        /// <summary>
        /// Exports each selected layer through the map's export, with only that layer visible and
        /// its simulation time as a text element in the upper left corner.
        /// </summary>
        private void animation_BtnBilderErzeugen_Click(object sender, EventArgs e)
        {
            List<string> jpegs = jpegNames();
            // Because && binds tighter than ||, the overwrite question is asked only when some
            // image already exists, and a null list returns without a prompt.
            if (jpegs == null || jpegs.Any(File.Exists) && !doRewrite("LabelJpegAllreadyExists")) return;

            IMxDocument mxDocument = (IMxDocument)MApplication.Document;
            IActiveView view = mxDocument.ActiveView;
            IGraphicsContainer graphics = (IGraphicsContainer)mxDocument.FocusMap.BasicGraphicsLayer;
            // Every listed layer's visibility is recorded before any change, so the finally block
            // can restore it even if an export fails.
            Dictionary<IRasterLayer, bool> visible = m_layers.Values.ToDictionary(l => l, l => l.Visible);
            int dpi = (int)animation_NumericAufloesung.Value;
            try
            {
                for (int i = 0; i < jpegs.Count; i++)
                {
                    IRasterLayer layer = selectedLayer(i);
                    // Only the current layer stays visible; layers that are not in m_layers keep
                    // their state.
                    foreach (IRasterLayer l in m_layers.Values) l.Visible = l == layer;

                    IElement time = null;
                    if (animation_BtnZeitEinblenden.Checked)
                    {
                        time = new TextElementClass();
                        ((ITextElement)time).Text = Res("LabelSimulationTime") + ": "
                            + MetaDataConfig.Read("FloodArea/OutputSettings/SimulationTimeString", layer.FilePath);
                        IPoint corner = new PointClass();
                        // The label is anchored at the upper left of the current extent (XMin,
                        // YMax).
                        corner.PutCoords(view.Extent.XMin, view.Extent.YMax);
                        time.Geometry = corner;
                        // The element is added to the map's graphics just for this export and
                        // deleted again after it, so each image shows only its own time.
                        graphics.AddElement(time, 0);
                    }

                    // The view's frame at screen resolution (96 dpi), enlarged to the chosen one.
                    IExport export = new ExportJPEGClass();
                    export.ExportFileName = jpegs[i];
                    export.Resolution = dpi;
                    ((IExportJPEG)export).Quality = (short)animation_NumericQuality.Value;
                    tagRECT frame = view.ExportFrame;
                    // Integer scaling, for example a frame right edge of 1000 at 300 dpi becomes
                    // 1000 * 300 / 96 = 3125 pixels.
                    frame.right = frame.right * dpi / 96;
                    frame.bottom = frame.bottom * dpi / 96;
                    IEnvelope pixelBounds = new EnvelopeClass();
                    pixelBounds.PutCoords(frame.left, frame.top, frame.right, frame.bottom);
                    export.PixelBounds = pixelBounds;
                    // The view draws itself into the export's device context at the chosen
                    // resolution, inside the scaled frame.
                    view.Output(export.StartExporting(), dpi, ref frame, null, null);
                    export.FinishExporting();

                    if (time != null) graphics.DeleteElement(time);
                }
                // This message appears only after every image has been written; any exception
                // jumps to the catch block instead.
                MessageBox.Show(Res("ImagesReady"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Utils.MsgError(FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
                Utils.Logger.Error("animation.BilderErzeugen(): " + ex);
            }
            finally
            {
                foreach (KeyValuePair<IRasterLayer, bool> v in visible) v.Key.Visible = v.Value;
                // The refresh redraws the map with the restored visibility.
                view.Refresh();
            }
        }

        /// <summary>Encodes the existing images of the selected layers, in their order, into the video.</summary>
        private void animation_BtnAnimationErzeugen_Click(object sender, EventArgs e)
        {
            List<string> jpegs = jpegNames();
            if (jpegs == null) return;
            // Missing images are dropped, so the video may have fewer frames than there are
            // selected layers, while keeping their order.
            jpegs = jpegs.Where(File.Exists).ToList();
            if (jpegs.Count == 0)
            {
                Utils.MsgError(Res("LabelNoJpegs"));
                return;
            }
            string video = outputName() + ".mp4";
            if (File.Exists(video))
            {
                if (!doRewrite("LabelAnimAllreadyExists")) return;
                // The existing video is deleted only after the user agrees to replace it.
                File.Delete(video);
            }
            try
            {
                Size size;
                // The frame size comes from the first image; the using block releases that file
                // before it is opened again below.
                using (Image first = Image.FromFile(jpegs[0])) size = first.Size;
                // H.264 takes an even width and height.
                VideoEncoderSettings settings = new VideoEncoderSettings(size.Width / 2 * 2, size.Height / 2 * 2, (int)animation_NumericBilderProSek.Value, VideoCodec.H264);
                // Disposing the MediaOutput finishes the container, which is why the file is
                // checked only after this statement ends.
                using (MediaOutput output = MediaBuilder.CreateContainer(video).WithVideo(settings).Create())
                    foreach (string jpeg in jpegs)
                        using (Bitmap image = new Bitmap(jpeg))
                        {
                            // The bitmap is locked as 24-bit RGB so that its memory layout matches
                            // the Bgr24 format passed to AddFrame.
                            BitmapData data = image.LockBits(new Rectangle(Point.Empty, image.Size), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                            output.Video.AddFrame(ImageData.FromPointer(data.Scan0, ImagePixelFormat.Bgr24, image.Size));
                            // The bits are unlocked only after AddFrame has read the frame through
                            // the pointer.
                            image.UnlockBits(data);
                        }

                // The video counts as ready only if the file exists after encoding; otherwise its
                // path is reported with an error.
                if (File.Exists(video))
                    MessageBox.Show(Res("AVIready"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    Utils.MsgError(Res("LabelDieDatei") + " " + video + ":\n" + Res("LabelAviNotExist"));
            }
            catch (Exception ex)
            {
                Utils.MsgError(FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
                Utils.Logger.Error("animation.AnimationErzeugen(): " + ex);
            }
        }

        private void animation_BtnAbbrechen_Click(object sender, EventArgs e)
        {
            // Closing without creating anything; files already written are kept.
            Close();
        }
    }
}
