/*
 * Lets the user choose a raster from a drop-down whose first two items are fixed entries and whose
 * remaining items are display names of raster layers in the map's table of contents. Setting
 * Application fills the list. Combo_Click then resolves the chosen item into a layer, either
 * through a file dialog at index 1 or by matching display names from index 2 up. It stores the
 * layer's name and path for rasterpath, getRasterName and validRaster. searchAndActivate selects
 * an item from a stored file path, and owner drawing shows a tooltip for item text too wide to
 * fit.
 */
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Framework;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace FloodAreaExtension.GUI.CustomForms
{
    /// <summary>
    /// custom combobox for simple access to rasterdata
    /// </summary>
    public class RasterComboBox : ComboBox
    {
        /// <summary>
        /// Null until the Application setter runs; loadDropDown returns early while it is null, but
        /// Combo_Click, getRaster and searchAndActivate dereference it.
        /// </summary>
        private IApplication m_application;
        /// <summary>
        /// The layer last resolved by Combo_Click or by the first pass of searchAndActivate;
        /// Combo_Click returns it and sets it to null when the file dialog yields no layer.
        /// </summary>
        private IRasterLayer m_layer;
        /// <summary>
        /// Name and path are set together by Combo_Click and searchAndActivate and emptied by
        /// clearRaster; rasterpath and validRaster treat an empty value as no raster.
        /// </summary>
        private string m_name;
        private string m_groupLayer;
        private string m_filePath;
        private int m_index;
        /// <summary>
        /// Balloon tooltip for the UNC-path warning; ttItem, created in InitializeComponent, shows
        /// item text that is too wide to fit.
        /// </summary>
        private ToolTip tooltip;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip ttItem;
        /// <summary>
        /// True only between DropDown and DropDownClosed, so the wide-item tooltip appears only
        /// while the list is open.
        /// </summary>
        private bool m_showItemToolTip;

        /// <summary>
        /// constructor of RasterCombobox
        /// </summary>
        public RasterComboBox()
        {
            // Any exception during setup shows the stuff_operationFailed message and is logged
            // instead of leaving the constructor.
            try
            {
                InitializeComponent();
                SelectedItem = 0;
                m_layer = null;
                m_name = "";
                m_filePath = "";
                m_application = null;
                m_groupLayer = "";
                // Created with the components container, so Dispose releases it together with
                // ttItem.
                this.tooltip = new System.Windows.Forms.ToolTip(components)
                {
                    IsBalloon = true
                };
            }
            catch (Exception e)
            {
                Core.Utils.MsgError(Core.FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
                Core.Utils.Logger.Error("constructor RasterComboBox() " + e.Message);
            }
        }

        /// <summary>
        /// describes properties of rastercombobox 
        /// </summary>
        public IApplication Application
        {
            // Setting the application fills the list at once, so the fixed entries and layer names
            // exist as soon as it is assigned.
            set
            {
                m_application = value;
                loadDropDown();
            }
        }

        /// <summary>
        /// describes index of combobox selection
        /// </summary>
        public int MIndex
        {
            get
            {
                return m_index;
            }
            set
            {
                m_index = value;
            }
        }

        /// <summary>
        /// mouse event for combobox
        /// </summary>
        /// <returns></returns>
        public IRasterLayer Combo_Click()
        {
            // Index 1 is the second fixed entry added by loadDropDown; choosing it opens a file
            // selector owned by this control's window handle instead of picking a map layer.
            if (this.SelectedIndex == 1)
            {

                try
                {
                    m_layer = Core.Utils.GetRasterWithFileselectorDialog(m_application, Handle.ToInt32());
                    if (m_layer != null)
                    {
                        m_filePath = m_layer.FilePath;
                        m_name = m_layer.Name;

                        string displayName = Core.Utils.GetLayerDisplayName(m_application, m_layer);

                        // A name already in the list is selected rather than added again, so
                        // picking the same file twice leaves one entry.
                        int idx = Items.IndexOf(displayName);
                        if (idx == -1)
                        {
                            Items.Add(displayName);
                            SelectedText = displayName;
                            // The appended item is the last one: with the two fixed entries and
                            // three layer names, it lands at index 5.
                            SelectedIndex = Items.Count - 1;
                        }
                        else
                        {
                            SelectedIndex = idx;
                        }
                    }
                    else
                    {
                        // When the dialog yields no layer, the selection falls back to index 0 and
                        // m_layer is null, while m_name and m_filePath keep their earlier values.
                        SelectedIndex = 0;
                    }
                }
                catch (ArgumentException e1)
                {
                    Core.Utils.Logger.Error("RasterComboBox:Combo_Click():selekt=1" + e1.Message);
                }
            }

            else if (this.SelectedIndex > 1)
            {
                try
                {
                    // Items from index 2 up are layer display names. Every table-of-contents
                    // raster is compared with the selected text, and because ForEach does not
                    // stop, the last layer with that name wins.
                    List<IRasterLayer> rasterList = Core.Utils.GetRasterLayerFromToc(m_application);
                    if (rasterList != null)
                    {
                        rasterList.ForEach(tmpLayer =>
                        {
                            if (Core.Utils.GetLayerDisplayName(m_application, tmpLayer).Equals(SelectedItem.ToString()))
                            {
                                m_layer = tmpLayer;
                                m_name = tmpLayer.Name;
                                m_filePath = tmpLayer.FilePath;
                            }
                        });
                        Focus();
                    }
                }
                catch (Exception e2)
                {
                    Core.Utils.Logger.Error("RasterComboBox:Combo_Click():select>1 " + e2.Message);
                }
            }

            // Runs after every selection, including index 0, so the colour reflects whatever path
            // is stored at that moment.
            checkForUNCPath();

            m_application.RefreshWindow();
            return m_layer;
        }

        /// <summary>
        /// Resets the background to white, then marks a path that begins with two backslashes pink
        /// and shows a three-second balloon; \\server\share\dem.tif is marked, C:\data\dem.tif is
        /// not.
        /// </summary>
        private void checkForUNCPath()
        {
            BackColor = System.Drawing.Color.White;

            if (!(m_filePath is null) && m_filePath.StartsWith("\\\\"))
            {
                BackColor = System.Drawing.Color.LightPink;

                tooltip.ToolTipTitle = Core.FloodAreaExt.ResourceManager.GetString("validatedTextBox_tooltipTitle");
                tooltip.Show("FloodArea does not support UNC paths", this, 30, -70, 3000);
            }
        }

        /// <summary>
        /// load all rasterdata from toc into dropdown
        /// </summary>
        public void loadDropDown()
        {
            try
            {
                int i;

                if (m_application == null)
                {
                    return;
                }
                List<IRasterLayer> rasterList = Core.Utils.GetRasterLayerFromToc(m_application);
                // On first load the list has fewer than two items, so the two fixed entries land
                // at indices 0 and 1 before any layer name; a later call does not add them again.
                if (rasterList == null || Items.Count < 2)
                {
                    if (Items.Count < 2)
                        Items.AddRange(new object[] {
                            Core.FloodAreaExt.ResourceManager.GetString("stuff_StSt"),
                            Core.FloodAreaExt.ResourceManager.GetString("stuff_VonFestplatte")});

                    // Without a raster list the selection is cleared to -1, only the fixed entries
                    // remain, and nothing else is added.
                    if (rasterList == null)
                    {
                        if (Items.Count > 0)
                        {
                            SelectedIndex = -1;
                        }
                        return;
                    }
                }

                // Only names not yet present are appended, so repeated calls add newly loaded
                // layers at the end without duplicates; nothing here removes a name whose layer
                // has gone.
                for (i = 0; i < rasterList.Count; ++i)
                {
                    IRasterLayer tmpLayer = rasterList[i];
                    String name = Core.Utils.GetLayerDisplayName(m_application, tmpLayer);
                    if (!Items.Contains(name))
                    {
                        Items.Add(name);
                    }
                }


            }
            catch (Exception e)
            {
                // Errors are only logged, so a failed load keeps whatever items were added before
                // it failed.
                Core.Utils.Logger.Error("RasterComboBox.loadDropDown() -> " + e.Message + " " + e.StackTrace);
            }
        }

        /// <summary>
        /// get selected raster's name
        /// </summary>
        /// <returns></returns>
        public String getRasterName()
        {
            return m_name;
        }

        /// <summary>
        /// get rasterpath
        /// </summary>
        /// <returns></returns>
        public string rasterpath()
        {
            // no raster selected
            if (SelectedIndex < 2)
            {
                return null;
            }

            // Below index 2 the result is null; otherwise it is the stored path when that is
            // non-empty, and an empty string when it is empty.
            FileInfo rasterpath;
            if (m_filePath != "")
            {
                rasterpath = new FileInfo(m_filePath);
            }
            else
            {
                rasterpath = null;
            }
            if (rasterpath != null) { return m_filePath; }

            return "";
        }

        /// <summary>
        /// check if raster is valid (aux file exists or the raster dataset can be opened)
        /// </summary>
        /// <returns>true, if vlaid</returns>
        public bool validRaster()
        {
            string auxFile;

            // Needs a layer item (index 2 or more) plus a stored name and path. A file with ".aux"
            // appended counts as valid without opening the dataset, e.g. D:\dem.tif.aux for
            // D:\dem.tif; otherwise the dataset itself must open.
            if ((SelectedIndex > 1) && m_name != "" && m_filePath != "")
            {

                auxFile = m_filePath + ".aux";
                if (new FileInfo(auxFile).Exists)
                {
                    return true;
                }

                if (Core.Utils.OpenRasterDataset(m_filePath) != null)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// loadgrid returns raster as ESRI Object from Raster
        /// </summary>
        /// <returns></returns>
        public ESRI.ArcGIS.Geodatabase.IRaster getRaster()
        {
            try
            {
                // Searches every map of the document, not only the focused one, and returns the
                // raster of the first layer whose display name equals the selected item's text;
                // any exception is reported to the user and logged, and the result is null.
                IMaps maps = ((IMxDocument)m_application.Document).Maps;
                // The braced GUID of the IRasterLayer interface limits get_Layers to raster
                // layers, and the true argument also descends into group layers.
                UID tmpUID = new ESRI.ArcGIS.esriSystem.UIDClass
                {
                    Value = typeof(IRasterLayer).GUID.ToString("B")
                };
                for (int i = 0; i < maps.Count; i++)
                {
                    IMap map = maps.get_Item(i);
                    if (map.LayerCount > 0)
                    {
                        IEnumLayer layers = map.get_Layers(tmpUID, true);
                        layers.Reset();
                        ILayer tmpLayer;
                        while ((tmpLayer = layers.Next()) != null)
                        {
                            IRasterLayer rasterLayer = (IRasterLayer)tmpLayer;
                            string displayedRasterLayerName = SelectedItem.ToString();
                            if ((Core.Utils.GetLayerDisplayName(m_application, rasterLayer).Equals(displayedRasterLayerName)))
                            {
                                return rasterLayer.Raster;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Core.Utils.MsgError(Core.FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
                Core.Utils.Logger.Error("rasterComboBox.getRaster() -> " + e.Message);
            }

            // Also null when no layer matches the selected text.
            return null;
        }

        /// <summary>
        /// remove selected raster
        /// </summary>
        public void clearRaster()
        {
            // Index 0 is the first fixed entry; emptying name and path makes rasterpath return
            // null and validRaster false, while m_layer keeps the last layer.
            SelectedIndex = 0;
            m_name = "";
            m_filePath = "";
        }

        /// <summary>
        /// key event to clear the selected raster in rastercombobox
        /// </summary>
        /// <param name="sender">rastercombobox</param>
        /// <param name="e">keyevent environment</param>
        public void ComboBox_KeyDown(object sender, KeyEventArgs e)
        {

            // The handler casts its sender, so it must only be attached to a RasterComboBox;
            // setting Handled keeps Delete and Backspace from being processed further once the
            // selection is cleared.
            if (e.KeyCode.Equals(Keys.Delete) || e.KeyCode.Equals(Keys.Back))  // Delete or BackSpace

            {
                RasterComboBox box = (RasterComboBox)sender;
                box.clearRaster();

                e.Handled = true;
            }
        }

        /// <summary>
        /// search for rasterdata and add to combobox list 
        /// serch in all grouped rasterdata elements and add to dropdown
        /// </summary>
        /// <param name="searchFilePath">rasterdata filepath in string format</param>
        public void searchAndActivate(string searchFilePath)
        {
            // Makes two passes over the focused map's layers by position. The first looks for a
            // raster layer whose file path equals the search path exactly; if none matched, the
            // second looks for one whose display name equals the path's file name.
            try
            {
                IMap pMap = ((IMxDocument)m_application.Document).FocusMap;
                IRasterLayer fngLayer;
                ILayer tmpLayer;
                bool isSearched = false;

                // Selecting index 0 first means that, when nothing matches, the first fixed entry
                // stays selected.
                SelectedIndex = 0;
                int i = 0;

                tmpLayer = Core.Utils.GetLayerAtIndex(i, pMap);
                while (tmpLayer != null)
                {


                    if (tmpLayer is RasterLayer)
                    {
                        fngLayer = (IRasterLayer)tmpLayer;
                        if (fngLayer.FilePath == searchFilePath)
                        {
                            m_name = fngLayer.Name;
                            m_filePath = fngLayer.FilePath;
                            m_layer = fngLayer;

                            string searchedLayerName = Core.Utils.GetLayerDisplayName(m_application, fngLayer);
                            // If the display name is not in the list, IndexOf gives -1 and setting
                            // SelectedIndex to -1 clears the selection, so the list must already
                            // hold the layer's name.
                            int index = Items.IndexOf(searchedLayerName);
                            try
                            {
                                SelectedItem = searchedLayerName;
                                SelectedIndex = index;
                                m_index = index;
                            }
                            catch (Exception ex)
                            {
                                // If assigning SelectedItem throws, the index is still applied and
                                // the exception is logged.
                                SelectedIndex = index;
                                m_index = index;
                                Core.Utils.Logger.Error(ex);
                            }
                            isSearched = true;
                            Update();
                            break;

                        }
                    }
                    else if (tmpLayer is GroupLayer)
                    {
                        ICompositeLayer compositeLayer = (ICompositeLayer)tmpLayer;
                    }

                    i++;
                    tmpLayer = Core.Utils.GetLayerAtIndex(i, pMap);

                }

                // The fallback compares file name with display name: a search for C:\data\dem.tif
                // selects the layer shown as dem.tif. It sets name and path but not m_layer, and
                // an empty search path skips it.
                i = 0;
                if (isSearched)
                {
                    return;
                }

                tmpLayer = Core.Utils.GetLayerAtIndex(i, pMap);
                while (tmpLayer != null)
                {
                    if (tmpLayer is RasterLayer)
                    {
                        fngLayer = (IRasterLayer)tmpLayer;

                        if (searchFilePath != "")
                        {
                            String fileName = Path.GetFileName(searchFilePath);
                            String displayName = Core.Utils.GetLayerDisplayName(m_application, fngLayer);
                            if (!String.IsNullOrEmpty(fileName) && fileName.Equals(displayName))
                            {
                                m_name = fngLayer.Name;
                                m_filePath = fngLayer.FilePath;
                                int index = Items.IndexOf(displayName);
                                SelectedIndex = index;
                                break;
                            }
                        }
                    }
                    i++;
                    tmpLayer = Core.Utils.GetLayerAtIndex(i, pMap);

                }
            }
            catch (Exception e)
            {
                Core.Utils.MsgError(Core.FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
                Core.Utils.Logger.Error("Fehler in RasterComboBox->searchAndActivate(): " + e.Message);
            }
        }

        /// <summary>
        /// event to automatically trigger tooltip for raster path in the combobox
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">drawItemEvent arguments</param>
        private void RasterComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index -1 means there is no item to draw, as when the edit area shows no selection,
            // so nothing is painted.
            if (e.Index < 0)
            {
                return;
            }

            var text = GetItemText(Items[e.Index]);

            // With OwnerDrawFixed the control draws nothing itself, so the background, text and
            // focus rectangle are all painted here.
            e.DrawBackground();
            using (var br = new SolidBrush(e.ForeColor))
                e.Graphics.DrawString(text, e.Font, br, e.Bounds);

            // Only the highlighted item gets a tooltip, and only while the list is open and its
            // measured text is wider than its bounds. A 250-pixel name in a 180-pixel row shows
            // the tip 4 pixels below the row; otherwise the tip is hidden so it does not linger
            // over another item.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                if (e.Graphics.MeasureString(text, e.Font).Width > e.Bounds.Width && m_showItemToolTip)
                {
                    ttItem.Show(text, this, e.Bounds.Left, e.Bounds.Bottom + 4);
                }
                else
                {
                    ttItem.Hide(this);
                }
            }
            else
            {
                ttItem.Hide(this);
            }

            e.DrawFocusRectangle();
        }

        /// <summary>
        /// event to execute when dropdown menu is closed
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">environmental event args</param>
        private void RasterComboBox_DropDownClosed(object sender, EventArgs e)
        {
            m_showItemToolTip = false;
            ttItem.Hide(this);
        }

        /// <summary>
        /// event to execute when dropdown menu is opened
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">environmental event args</param>
        private void RasterComboBox_DropDown(object sender, EventArgs e)
        {
            m_showItemToolTip = true;
        }

        /// <summary>
        /// system call to dispose component container and all underlaying slots
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components owns both tooltips, so disposing it releases them along with the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ttItem = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // RasterComboBox
            // 
            this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.RasterComboBox_DrawItem);
            this.DropDown += new System.EventHandler(this.RasterComboBox_DropDown);
            this.DropDownClosed += new System.EventHandler(this.RasterComboBox_DropDownClosed);
            this.ResumeLayout(false);

        }
    }
}
