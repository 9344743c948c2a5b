/*
 * Lets the user give several raster layers of the ArcMap focus map the same legend as one chosen
 * template raster. On opening, the form lists each raster layer by display name, skips repeated
 * names, and records in m_LayerMap the map index of the layer behind each list row. The OK button
 * is enabled only while a list row is selected and the combo box reports a valid raster. On OK,
 * the template layer is found by file path, and each selected row's layer gets a new renderer
 * built from the template's stretch or classified color ramp, and optionally its transparency. The
 * view and table of contents are then redrawn.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geodatabase;

using FloodAreaExtension.Core;

namespace FloodAreaExtension.GUI
{
    /// <summary>
    /// List rows and m_LayerMap are filled together in legende_loadLayers and read by row position
    /// in legende_BtnOk_Click, so the two must stay aligned.
    /// </summary>
    public class legende_Legende : Form
    {
        /// <summary>
        /// Its Document is cast to IMxDocument to reach the focus map, the active view and the
        /// table of contents.
        /// </summary>
        private readonly IApplication m_application;

		/// <summary>
		/// Slot ij holds the index passed to Utils.GetLayerAtIndex for the layer shown in list row
		/// ij, and -1 where no row exists. There is room for 1000 rows; SetValue on a further row
		/// would throw, and the load would end in its catch block.
		/// </summary>
		private readonly int[] m_LayerMap = new int [1000];

        #region GUI

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Rows are raster layer display names; the designer sets MultiExtended selection so
        /// several target layers can be marked at once.
        /// </summary>
        private CustomForms.RasterListBox legende_ListBoxLayer;
        private Label legende_LabelMarkieren;
        private Label legende_LabelThemaWahl;
        /// <summary>
        /// Chooses the template raster; it needs the application set before use, and its
        /// validRaster() result gates the OK button.
        /// </summary>
        private CustomForms.RasterComboBox legende_rcBoxThemaWalh;
        /// <summary>
        /// When checked, the template layer's transparency is copied to every target layer.
        /// </summary>
        private CheckBox legende_CheckBoxTransparenz;
        private Button legende_BtnOk;
        private Button legende_BtnAbbrechen;
        #endregion GUI
        
        /// <summary>
        /// Order matters: the combo box gets the application before anything reads rasters from it,
        /// and the list is filled before legende_enableBtnOK checks it, which leaves OK disabled
        /// because no row is selected yet.
        /// </summary>
        public legende_Legende(IApplication application)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            m_application = application;

            legende_rcBoxThemaWalh.Application = m_application;

            updateLang();
            //
            //legende_loadLayers
            //
            legende_loadLayers();
            //
            //legende_enableBtnOK
            //
            legende_enableBtnOK();
        }

        /// <summary>
        /// Closes the dialog without changing any layer.
        /// </summary>
        private void legende_BtnAbbrechen_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Replaces the designer's German default texts with strings from the extension's resource
        /// manager; the cancel button reuses the "mail_CloseWindow" key.
        /// </summary>
        private void updateLang()
        {
            legende_LabelMarkieren.Text =
                FloodAreaExt.ResourceManager.GetString("legende_LabelMarkieren");
            legende_LabelThemaWahl.Text =
                FloodAreaExt.ResourceManager.GetString("legende_LabelThemaWahl");
            legende_CheckBoxTransparenz.Text =
                FloodAreaExt.ResourceManager.GetString("legende_CheckBoxTransparenz");
            legende_BtnAbbrechen.Text = FloodAreaExt.ResourceManager.GetString("mail_CloseWindow");
            Text = FloodAreaExt.ResourceManager.GetString("legende_Legende");
        }

        /// <summary>
        /// Layers are fetched by rising index until Utils.GetLayerAtIndex returns null, and only
        /// RasterLayer instances are listed. Example: index 0 raster A, 1 feature layer, 2 raster
        /// B, 3 another raster named A gives rows A and B with m_LayerMap[0]=0 and m_LayerMap[1]=2,
        /// while the second A is logged and skipped. Any exception shows a failure message and
        /// keeps the rows added so far.
        /// </summary>
        private void legende_loadLayers()
        {
            try
            {
                IMap pMap = ((IMxDocument)m_application.Document).FocusMap;
                bool bWarned = false;

                // Every slot starts at -1, so slots past the last row never hold a layer index.
                for (int n = 0; n <= 999; n++)
                {
                    //LayerMap aufbauen
                    m_LayerMap[n] = -1;
                }
                legende_ListBoxLayer.Items.Clear();

                int index = 0;
                int ij = 0;
                ILayer ilayer = Utils.GetLayerAtIndex(index, pMap);

                while (ilayer != null)
                {
                    if (ilayer is RasterLayer)
                    {
                        IRasterLayer rasterLayer = (IRasterLayer)ilayer;
                        string pName = Utils.GetLayerDisplayName(m_application, rasterLayer);

                        bool bFound = false;
                        // Names are compared as display strings; each duplicate is logged, but
                        // bWarned lets the message box appear only once per load.
                        foreach (object vName in legende_ListBoxLayer.Items)
                        {
                            if (pName == vName.ToString())
                            {
                                bFound = true;
                                Utils.Logger.Warn("legende.loadLayers() -> Layer mit identischen Namen " + rasterLayer.Name + "vorhanden!");
                                if (!bWarned)
                                {
                                    Utils.MsgWarning(FloodAreaExt.ResourceManager.GetString("duplicateLayers"));
                                }
                                bWarned = true;
                            }
                        }
                        if (!bFound)
                        {
                            // Appending at Count keeps row number and ij equal, so row ij and slot
                            // ij describe the same layer.
                            legende_ListBoxLayer.Items.Insert(legende_ListBoxLayer.Items.Count, pName);
                            // Array.SetValue takes the value first: this stores map index `index`
                            // in slot ij.
                            m_LayerMap.SetValue(index, ij);
                            ij++;
                        }
                    }
                    index++;
                    ilayer = Utils.GetLayerAtIndex(index, pMap);
                }
            }
            catch (Exception e)
            {
                Utils.MsgError("Loading Layers " + FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
                Utils.Logger.Error("legende->loadLayers(): " + e.Message);
            }
        }

        /// <summary>
        /// OK is enabled only when SelectedIndex is an existing row (it is -1 with no selection)
        /// and the combo box holds a valid raster; any error disables it.
        /// </summary>
        private void legende_enableBtnOK()
        {
            try
            {
                bool bEnableOK = false;
                for (int n=0;n<legende_ListBoxLayer.Items.Count;n++) 
                {
                    if (legende_ListBoxLayer.SelectedIndex == n)
                    {
                        bEnableOK = true;
                    }
                }

                if (!legende_rcBoxThemaWalh.validRaster()) bEnableOK = false;
                
                legende_BtnOk.Enabled = bEnableOK;
            }
            catch (Exception e)
            {
                Utils.MsgError(FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
                Utils.Logger.Error("legende->enableBtnOK: " + e.Message);
                legende_BtnOk.Enabled = false;
            }
        }

        /// <summary>
        /// Selection decides whether OK may be pressed, so it is rechecked on each click.
        /// </summary>
        private void legende_ListBoxLayer_Click(object sender, EventArgs e)
        {
            legende_enableBtnOK();
        }

        /// <summary>
        /// The combo box first handles its own selection, then OK is rechecked because the template
        /// raster may have changed.
        /// </summary>
        private void legende_rcBoxThemaWalh_SelectedIndexChanged(object sender, EventArgs e)
        {
            legende_rcBoxThemaWalh.Combo_Click();
            legende_enableBtnOK();
        }

        /// <summary>
        /// While it runs, OK is disabled and the cursor changed; both are reset at the end and in
        /// the catch blocks. Only stretch and classified color ramp templates are handled.
        /// </summary>
        private void legende_BtnOk_Click(object sender, EventArgs e)
        {
            IMouseCursor pMouseCursor = null;
            try
            {
                pMouseCursor = new MouseCursor();
                pMouseCursor.SetCursor(2);
                legende_BtnOk.Enabled = false;
                IMxDocument mxDocument = (IMxDocument)m_application.Document;
                IMap pMap = mxDocument.FocusMap;

                // A layer built from the chosen raster exists only to supply the file path by
                // which the template is found among the map's layers.
                IRasterLayer pRasterLayerSource = new RasterLayer();
                IRasterLayer pRLayer1 = new RasterLayer();

                ESRI.ArcGIS.Geodatabase.IRaster pRaster = legende_rcBoxThemaWalh.getRaster();

                pRasterLayerSource.CreateFromRaster(pRaster);
                int index = 0;
                // Map layers are scanned by rising index, stopping at the first raster layer whose
                // FilePath matches; pRLayer1 then holds the template.
                while (Utils.GetLayerAtIndex(index, pMap) != null)
                {
                    if (Utils.GetLayerAtIndex(index, pMap) is RasterLayer)
                    {
                        pRLayer1 = (IRasterLayer)Utils.GetLayerAtIndex(index, pMap);
                        if (pRLayer1.FilePath == pRasterLayerSource.FilePath)
                        {
                            break;
                        }
                    }
                    index++;
                }

                // Read once from the template and written to each target only when the checkbox is
                // checked.
                int pTransparency = ((ILayerEffects)pRLayer1).Transparency;

                if (pRLayer1.Renderer is RasterStretchColorRampRenderer)
                {
                    IRasterStretchColorRampRenderer pRenderSource = (IRasterStretchColorRampRenderer)pRLayer1.Renderer;

                    // Selected indices are walked in step with k: selRow is the next selected row
                    // and advances only once that row is handled. This needs them in ascending
                    // order, as a ListBox gives them; e.g. selection {1,3}: k=1 matches, selRow
                    // becomes 3, then k=3 matches.
                    System.Collections.IEnumerator enumSelected = legende_ListBoxLayer.SelectedIndices.GetEnumerator();

                    int selRow = -1;
                    if (enumSelected.MoveNext())
                    {
                        selRow = (int)enumSelected.Current;
                    }

                    // Each marked layer gets a renderer of its own, made anew below.
                    IRasterStretchColorRampRenderer pRender = new RasterStretchColorRampRenderer();

                    //Uebernehmen des ColorRampStretch
                    IRasterStretchMinMax pStretchSource = (IRasterStretchMinMax)pRenderSource;
                    IRasterStretch2 pRasterStretch2Draw = (IRasterStretch2)pRender;
                    IRasterStretch2 pStretch2Source = (IRasterStretch2)pRenderSource;

                    // Kept across rows: once a row's layer is missing at its slot, this row and
                    // every later one are read one slot further on.
                    int indexOffset = 0;

                    for (int k = 0; k < legende_ListBoxLayer.Items.Count; k++)
                    {
                        if ((selRow > -1 && selRow == k))
                        {
                            pRender = new RasterStretchColorRampRenderer();
                            pRasterStretch2Draw = (IRasterStretch2)pRender;
                            pRasterStretch2Draw.Invert = pStretch2Source.Invert;
                            IRasterStretchMinMax pStretchDraw = (IRasterStretchMinMax)pRasterStretch2Draw;

                            // The template's StretchMin and StretchMax become fixed bounds, so
                            // each target is stretched over the template's range rather than its
                            // own; e.g. bounds 0 to 5 on a target holding 0 to 10 draw every value
                            // from 5 up in the ramp's top color.
                            pRasterStretch2Draw.StretchType = esriRasterStretchTypesEnum.esriRasterStretch_MinimumMaximum;
                            pStretchDraw.UseCustomStretchMinMax = true;
                            pStretchDraw.CustomStretchMin = pStretchSource.StretchMin;
                            pStretchDraw.CustomStretchMax = pStretchSource.StretchMax;

                            IRasterRenderer pDrawRender = (IRasterRenderer)pRasterStretch2Draw;

                            //abhängig von indexOffset bearbeiten
                            pRLayer1 = (IRasterLayer)Utils.GetLayerAtIndex(m_LayerMap[k + indexOffset], pMap);
                            if (pRLayer1 == null)
                            {
                                indexOffset = indexOffset + 1;
                                pRLayer1 = (IRasterLayer)Utils.GetLayerAtIndex(m_LayerMap[k + indexOffset], pMap);
                            }

                            if (legende_CheckBoxTransparenz.Checked)
                            {
                                ((ILayerEffects)pRLayer1).Transparency = (short)pTransparency;
                            }

                            // The renderer is bound to the target's raster and updated before
                            // band, labels, ramp and scheme are copied onto it.
                            if (pRLayer1 != null)
                            {
                                pDrawRender.Raster = pRLayer1.Raster;
                                pDrawRender.Update();
                            }

                            pRender.BandIndex = pRenderSource.BandIndex;
                            pRender.LabelHigh = pRenderSource.LabelHigh;
                            pRender.LabelLow = pRenderSource.LabelLow;
                            pRender.ColorRamp = pRenderSource.ColorRamp;
                            pRender.ColorScheme = pRenderSource.ColorScheme;

                            // A new renderer for each target, so no two targets and not the
                            // template share one.
                            pRLayer1.Renderer = (IRasterRenderer)pRender;

                            // Moves selRow to the next selected row, or leaves it as is when none
                            // remain.
                            if (enumSelected.MoveNext())
                            {
                                selRow = (int)enumSelected.Current;
                            }
                        }
                    }
                }
                else if (pRLayer1.Renderer is RasterClassifyColorRampRenderer)
                {
                    IRasterClassifyColorRampRenderer pRenderSource = (IRasterClassifyColorRampRenderer)pRLayer1.Renderer;

                    System.Collections.IEnumerator enumSelected = legende_ListBoxLayer.SelectedIndices.GetEnumerator();
                    int selRow = -1;
                    if (enumSelected.MoveNext())
                    {
                        selRow = (int)enumSelected.Current;
                    }

                    for (int k = 0; k < legende_ListBoxLayer.Items.Count; k++)
                    {
                        if ((selRow > -1 && selRow == k))
                        {
                            // The equal-interval breaks, fill symbols and class count set first
                            // are placeholders; after Update they are overwritten with the
                            // template's breaks, labels and symbols.
                            IRasterClassifyColorRampRenderer pRender = new RasterClassifyColorRampRenderer();
                            IRasterRenderer pRasterRenderNew = (IRasterRenderer)pRender;

                            EqualInterval pEqualInterval = new EqualInterval();
                            IClassifyMinMax pClassifyMinMax = (IClassifyMinMax)pEqualInterval;

                            int pClassCount = pRenderSource.ClassCount;

                            // Equal intervals between fixed bounds 5 and 10: with 5 classes
                            // Classify gives breaks 5, 6, 7, 8, 9 and 10, that is ClassCount + 1
                            // values.
                            pClassifyMinMax.Maximum = 10;
                            pClassifyMinMax.Minimum = 5;

                            int classCount = pClassCount;
                            ((IClassify)pEqualInterval).Classify(ref classCount);

                            object pClassBreaks = ((IClassify)pEqualInterval).ClassBreaks;
                            UID pClassID = ((IClassify)pEqualInterval).ClassID;
                            ((IRasterClassifyUIProperties)pRender).ClassificationMethod = pClassID;

                            pRender.ClassCount = pClassCount;
                            pRender.ClassField = "Value";

                            // Breaks run from 0 to ClassCount inclusive, one more than there are
                            // classes.
                            for (int i1 = 0; i1 <= pClassCount; i1++)
                            {
                                pRender.set_Break(i1, ((double[])pClassBreaks)[i1]);
                            }
                            // One shared SimpleFillSymbol fills classes 0 to ClassCount - 2 until
                            // the template's symbols are copied.
                            IFillSymbol pSym = new SimpleFillSymbol();
                            for (int c = 0; c < pRenderSource.ClassCount - 1; c++)
                            {
                                pRender.set_Symbol(c, (ISymbol)pSym);
                            }
                            pRender.ClassCount = pRenderSource.ClassCount;

                            // Same row lookup as the stretch branch, but here the one-slot retry
                            // holds for this row only.
                            pRLayer1 = (IRasterLayer)Utils.GetLayerAtIndex(m_LayerMap[k], pMap);
                            int index_main = k;
                            if (pRLayer1 == null)
                            {
                                index_main = index_main + 1;
                                pRLayer1 = (IRasterLayer)Utils.GetLayerAtIndex(m_LayerMap[index_main], pMap);
                            }

                            // The renderer is set on the layer first, then bound to its raster and
                            // updated, and only then given the template's values.
                            pRLayer1.Renderer = (IRasterRenderer)pRender;

                            if (legende_CheckBoxTransparenz.Checked)
                            {
                                ((ILayerEffects)pRLayer1).Transparency = (short)pTransparency;
                            }

                            pRasterRenderNew.Raster = pRLayer1.Raster;
                            pRasterRenderNew.Update();

                            // Entries 0 to ClassCount - 1 are copied from the template, and the
                            // highest break, ClassCount, with them.
                            for (int i1 = 0; i1 < pRender.ClassCount; i1++)
                            {
                                pRender.set_Break(i1, pRenderSource.get_Break(i1));
                                pRender.set_Label(i1, pRenderSource.get_Label(i1));

                                pRender.set_Symbol(i1, pRenderSource.get_Symbol(i1));
                            }
                            // The loop stops before index ClassCount; e.g. with 4 classes it
                            // copies breaks 0 to 3, and this line copies break 4.
                            pRender.set_Break(pRender.ClassCount, pRenderSource.get_Break(pRenderSource.ClassCount));

                            if (enumSelected.MoveNext())
                            {
                                selRow = (int)enumSelected.Current;
                            }
                        }
                    }
                }
                else
                {
                    // Any other renderer type changes no layer; OK is re-enabled before leaving.
                    Utils.MsgError(FloodAreaExt.ResourceManager.GetString("legende_WongRenderer"));
                    legende_BtnOk.Enabled = true;
                    return;
                }

                //finish
                pMouseCursor.SetCursor(0);
                legende_BtnOk.Enabled = true;
                // Redraws the map and refreshes the table of contents so the new legends show.
                mxDocument.ActiveView.Refresh();
                mxDocument.UpdateContents();
            }
            catch (System.Runtime.InteropServices.COMException fehler)
            {
                // COM errors and all other exceptions get the same handling: message, log entry,
                // cursor reset if it was created, and OK enabled again.
                Utils.MsgError(FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
                Utils.Logger.Error("legende_BtnOk_Click() -> " + fehler.Message);
                if (pMouseCursor != null) pMouseCursor.SetCursor(0);
                legende_BtnOk.Enabled = true;
            }
            catch (Exception fehler)
            {
                Utils.MsgError(FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
                Utils.Logger.Error("legende_BtnOk_Click() -> " + fehler.Message);
                if (pMouseCursor != null) pMouseCursor.SetCursor(0);
                legende_BtnOk.Enabled = true;
            }
        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are disposed only on an explicit Dispose, not when called with
            // false; the base class is always called.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(legende_Legende));
            legende_ListBoxLayer = new CustomForms.RasterListBox();
            legende_LabelMarkieren = new Label();
            legende_LabelThemaWahl = new Label();
            legende_CheckBoxTransparenz = new CheckBox();
            legende_BtnOk = new Button();
            legende_BtnAbbrechen = new Button();
            legende_rcBoxThemaWalh = new CustomForms.RasterComboBox();
            SuspendLayout();
            // 
            // legende_ListBoxLayer
            // 
            legende_ListBoxLayer.FormattingEnabled = true;
            legende_ListBoxLayer.HorizontalScrollbar = true;
            legende_ListBoxLayer.ItemHeight = 16;
            legende_ListBoxLayer.Location = new System.Drawing.Point(16, 20);
            legende_ListBoxLayer.Margin = new Padding(4);
            legende_ListBoxLayer.Name = "legende_ListBoxLayer";
            legende_ListBoxLayer.SelectionMode = SelectionMode.MultiExtended;
            legende_ListBoxLayer.Size = new System.Drawing.Size(233, 340);
            legende_ListBoxLayer.TabIndex = 0;
            legende_ListBoxLayer.Click += legende_ListBoxLayer_Click;
            // 
            // legende_LabelMarkieren
            // 
            legende_LabelMarkieren.Location = new System.Drawing.Point(259, 20);
            legende_LabelMarkieren.Margin = new Padding(4, 0, 4, 0);
            legende_LabelMarkieren.Name = "legende_LabelMarkieren";
            legende_LabelMarkieren.Size = new System.Drawing.Size(248, 53);
            legende_LabelMarkieren.TabIndex = 1;
            legende_LabelMarkieren.Text = "Markieren Sie aus der Liste alle Grids, deren Legende angepasst werden soll.";
            // 
            // legende_LabelThemaWahl
            // 
            legende_LabelThemaWahl.Location = new System.Drawing.Point(259, 171);
            legende_LabelThemaWahl.Margin = new Padding(4, 0, 4, 0);
            legende_LabelThemaWahl.Name = "legende_LabelThemaWahl";
            legende_LabelThemaWahl.Size = new System.Drawing.Size(275, 53);
            legende_LabelThemaWahl.TabIndex = 2;
            legende_LabelThemaWahl.Text = "Wählen sie hier das Thema aus, dessen  Legende auch für die markierten Themen verwendet werden soll.";
            legende_LabelThemaWahl.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // legende_CheckBoxTransparenz
            // 
            legende_CheckBoxTransparenz.AutoSize = true;
            legende_CheckBoxTransparenz.Location = new System.Drawing.Point(263, 272);
            legende_CheckBoxTransparenz.Margin = new Padding(4);
            legende_CheckBoxTransparenz.Name = "legende_CheckBoxTransparenz";
            legende_CheckBoxTransparenz.Size = new System.Drawing.Size(195, 21);
            legende_CheckBoxTransparenz.TabIndex = 5;
            legende_CheckBoxTransparenz.Text = "Transparenz übernehmen";
            legende_CheckBoxTransparenz.UseVisualStyleBackColor = true;
            // 
            // legende_BtnOk
            // 
            legende_BtnOk.Enabled = false;
            legende_BtnOk.Location = new System.Drawing.Point(259, 335);
            legende_BtnOk.Margin = new Padding(4);
            legende_BtnOk.Name = "legende_BtnOk";
            legende_BtnOk.Size = new System.Drawing.Size(116, 26);
            legende_BtnOk.TabIndex = 6;
            legende_BtnOk.Text = "OK";
            legende_BtnOk.UseVisualStyleBackColor = true;
            legende_BtnOk.Click += legende_BtnOk_Click;
            // 
            // legende_BtnAbbrechen
            // 
            legende_BtnAbbrechen.Location = new System.Drawing.Point(383, 335);
            legende_BtnAbbrechen.Margin = new Padding(4);
            legende_BtnAbbrechen.Name = "legende_BtnAbbrechen";
            legende_BtnAbbrechen.Size = new System.Drawing.Size(139, 26);
            legende_BtnAbbrechen.TabIndex = 7;
            legende_BtnAbbrechen.Text = "Abbrechen";
            legende_BtnAbbrechen.UseVisualStyleBackColor = true;
            legende_BtnAbbrechen.Click += legende_BtnAbbrechen_Click;
            // 
            // legende_rcBoxThemaWalh
            // 
            legende_rcBoxThemaWalh.FormattingEnabled = true;
            legende_rcBoxThemaWalh.Location = new System.Drawing.Point(263, 226);
            legende_rcBoxThemaWalh.Margin = new Padding(4);
            legende_rcBoxThemaWalh.MIndex = 0;
            legende_rcBoxThemaWalh.Name = "legende_rcBoxThemaWalh";
            legende_rcBoxThemaWalh.Size = new System.Drawing.Size(257, 24);
            legende_rcBoxThemaWalh.TabIndex = 3;
            legende_rcBoxThemaWalh.SelectedIndexChanged += legende_rcBoxThemaWalh_SelectedIndexChanged;
            // 
            // legende_Legende
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(539, 373);
            Controls.Add(legende_BtnAbbrechen);
            Controls.Add(legende_BtnOk);
            Controls.Add(legende_CheckBoxTransparenz);
            Controls.Add(legende_rcBoxThemaWalh);
            Controls.Add(legende_LabelThemaWahl);
            Controls.Add(legende_LabelMarkieren);
            Controls.Add(legende_ListBoxLayer);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Margin = new Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "legende_Legende";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Gleiche Legende zuordnen";
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion GUI
    }
}
