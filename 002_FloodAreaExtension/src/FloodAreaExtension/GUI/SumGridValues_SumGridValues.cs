/*
 * A dialog that lets the user pick a raster layer and shows the sum of its cell values multiplied
 * by the cell area. Choosing a layer runs the selection handler. The handler reuses a total from
 * the per-form cache, or calls sumValues and caches the result unless it is NaN. sumValues walks
 * the raster block by block with a cursor and adds each valid cell of the four handled pixel
 * types. It reports progress in the application's status bar, scales the total by pixel height
 * times width, and returns NaN on any exception.
 */
using ESRI.ArcGIS.Carto;
using FloodAreaExtension.Core;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.esriSystem;
using System.Collections.Generic;

namespace FloodAreaExtension.GUI
{
    public class sumgridvalues_SumGridValues : Form
    {
        private readonly IApplication m_application;
        /// <summary>
        /// Layer from the latest selection that yielded one; sumValues reads it and needs it
        /// non-null.
        /// </summary>
        private IRasterLayer m_layer;
        /// <summary>
        /// Totals already computed while this form is open, so picking a layer again skips the full
        /// raster scan.
        /// </summary>
        private readonly IDictionary<IRasterLayer, double> cache;
        private IContainer components;
        private Label sumgridvalues_LabelEingaberaster;
        private FloodAreaExtension.GUI.CustomForms.RasterComboBox sumgridvalues_ComboBoxRaster;
        private Label sumgridvalues_LabelSumme;
        private TextBox sumgridvalues_TextBoxSumme;
        private Button sumgridvalues_BtnAbbrechen;
        private FloodAreaExtension.GUI.CustomForms.RasterComboBox rasterComboBox1;
        private ToolTip toolTip1;

        public sumgridvalues_SumGridValues(IApplication application)
        {
            this.cache = new Dictionary<IRasterLayer, double>();
            m_application = application;
            m_layer = null;
            InitializeComponent();
            // The combo box only exists after InitializeComponent, so it can receive the
            // application only here.
            sumgridvalues_ComboBoxRaster.Application = application;
            // Replaces the designer's default German texts with resource strings; it needs the
            // controls created above.
            updateLang();
        }

        /// <summary>
        /// The button is also the form's CancelButton, so Esc closes the dialog the same way.
        /// </summary>
        private void sumgridvalues_BtnAbbrechen_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void updateLang()
        {
            sumgridvalues_LabelEingaberaster.Text = FloodAreaExt.ResourceManager.GetString("sumgridvalues_LabelEingaberaster");
            sumgridvalues_LabelSumme.Text = FloodAreaExt.ResourceManager.GetString("sumgridvalues_LabelSumme");
            sumgridvalues_BtnAbbrechen.Text = FloodAreaExt.ResourceManager.GetString("sumgridvalues_BtnAbbrechen");
            Text = FloodAreaExt.ResourceManager.GetString("sumgridvalues_SumGridValues");
        }

        #region events
        private void sumgridvalues_ComboBoxRaster_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            m_layer = sumgridvalues_ComboBoxRaster.Combo_Click();
            toolTip1.SetToolTip(sumgridvalues_ComboBoxRaster, sumgridvalues_ComboBoxRaster.SelectedItem.ToString());

            // No layer means nothing to sum; the text box keeps its previous value.
            if (m_layer == null)
            {
                return;
            }

            m_application.RefreshWindow();

            sumgridvalues_TextBoxSumme.Text = "0";

            double summe;

            // check cache first
            if (cache.ContainsKey(m_layer))
            {
                summe = cache[m_layer];
            }
            else
            {
                summe = sumValues();
                // A failed sum is shown as such and not kept.
                if (!double.IsNaN(summe)) cache[m_layer] = summe;
            }

            // With comma grouping and a dot decimal, 12345.6789 shows as 12,345.679 and 5 shows as
            // 5.0.
            sumgridvalues_TextBoxSumme.Text = summe.ToString("#,0.0##", FloodAreaExt.Lang.NumberFormat);
        }
        #endregion

        /// <summary>
		/// sums up all values in a raster
		/// Main function
		/// </summary>
        private double sumValues()
        {
            double summe = 0.0;

            try
            {
                #region start

                IMouseCursor cur = new MouseCursorClass();
                cur.SetCursor(2);
                // The do/while reads the current block before calling Next, so the first block is
                // summed before the cursor advances, and the loop ends when Next reports no
                // further block.
                IRasterCursor rasterCursor = m_layer.Raster.CreateCursor();
                IStatusBar statusBar = m_application.StatusBar;
                statusBar.set_Message(0, "");
                IStepProgressor pProgressBar = statusBar.ProgressBar;
                pProgressBar.Position = 0;
                pProgressBar.Show();
                IPixelBlock3 pBlock = null;

                #endregion

                do
                {
                    pBlock = rasterCursor.PixelBlock as IPixelBlock3;
                    #region progress

                    pProgressBar.MinRange = 0;
                    // The range is reset for each block to its cell count over all planes. For
                    // example, 128 × 128 × 1 gives 16,384, matching one Step per cell below.
                    pProgressBar.MaxRange = pBlock.Height * pBlock.Width * pBlock.Planes;
                    pProgressBar.StepValue = 1;

                    #endregion
                    for (int plane = 0; plane < pBlock.Planes; plane++)
                    {
                        // The returned array is indexed [col, row], which is the order used in
                        // every case below.
                        object px = pBlock.get_PixelDataByRef(plane);
                        rstPixelType pixelType = pBlock.get_PixelType(plane);

                        for (int row = 0; row < pBlock.Height; row++)
                        {
                            for (int col = 0; col < pBlock.Width; col++)
                            {
                                // A nonzero mask marks a valid cell. NoData cells add nothing but
                                // still advance the progress bar.
                                byte mask = (byte)pBlock.GetNoDataMaskVal(plane, col, row);
                                if (mask != 0)
                                {
                                    switch (pixelType)
                                    {
                                        case rstPixelType.PT_LONG:
                                            int[,] intPix = (int[,])px;
                                            summe += intPix[col, row];
                                            break;
                                        case rstPixelType.PT_UCHAR:
                                            byte[,] bytePix = (byte[,])px;
                                            summe += bytePix[col, row];
                                            break;
                                        case rstPixelType.PT_FLOAT:
                                            float[,] floatPix = (float[,])px;
                                            summe += floatPix[col, row];
                                            break;
                                        case rstPixelType.PT_DOUBLE:
                                            double[,] dPix = (double[,])px;
                                            summe += dPix[col, row];
                                            break;
                                        // Pixel types other than these four are skipped and
                                        // contribute nothing to the sum.
                                        default:
                                            break;
                                    }
                                }

                                pProgressBar.Step();
                            }
                        }
                    }
                } while (rasterCursor.Next());
                ESRI.ArcGIS.ADF.ComReleaser.ReleaseCOMObject(rasterCursor);

                // calculate pixel surface
                // if summe of values is not 0
                if (System.Math.Abs(summe - 0) > 0.00001)
                {
                    IRasterProps rasterProps = m_layer.Raster as IRasterProps;
                    summe *= ((IRasterAnalysisProps) rasterProps).PixelHeight * ((IRasterAnalysisProps) rasterProps).PixelWidth;
                }
                else
                {
                    Utils.Logger.Warn("sumGridValues.sumValues(): sum is 0 for raster " + m_layer.Name + ". Please check your raster data!");
                    summe = 0;
                }

                Thread.Sleep(10);
                pProgressBar.Hide();
            }
            catch (System.Exception ex)
            {
                // Any failure hides the progress bar, shows and logs the error, and yields NaN,
                // which the selection handler displays but does not cache.
                m_application.StatusBar.ProgressBar.Hide();
                Utils.MsgError(FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
                Utils.Logger.Error(ex.ToString(), ex);
                // A sum broken off gives no total.
                summe = double.NaN;
            }

            return summe;
        }

        protected override void Dispose(bool disposing)
        {
            // The components container owns toolTip1, so disposing it frees the tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. SuspendLayout and ResumeLayout bracket the property settings so
        /// layout runs once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(sumgridvalues_SumGridValues));
            this.sumgridvalues_LabelEingaberaster = new System.Windows.Forms.Label();
            this.sumgridvalues_LabelSumme = new System.Windows.Forms.Label();
            this.sumgridvalues_TextBoxSumme = new System.Windows.Forms.TextBox();
            this.sumgridvalues_BtnAbbrechen = new System.Windows.Forms.Button();
            this.sumgridvalues_ComboBoxRaster = new FloodAreaExtension.GUI.CustomForms.RasterComboBox();
            this.rasterComboBox1 = new FloodAreaExtension.GUI.CustomForms.RasterComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            SuspendLayout();
            //
            // sumgridvalues_LabelEingaberaster
            //
            this.sumgridvalues_LabelEingaberaster.AutoSize = true;
            this.sumgridvalues_LabelEingaberaster.Location = new System.Drawing.Point(16, 30);
            this.sumgridvalues_LabelEingaberaster.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.sumgridvalues_LabelEingaberaster.Name = "sumgridvalues_LabelEingaberaster";
            this.sumgridvalues_LabelEingaberaster.Size = new System.Drawing.Size(97, 17);
            this.sumgridvalues_LabelEingaberaster.TabIndex = 0;
            this.sumgridvalues_LabelEingaberaster.Text = "Eingaberaster";
            //
            // sumgridvalues_LabelSumme
            //
            this.sumgridvalues_LabelSumme.AutoSize = true;
            this.sumgridvalues_LabelSumme.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sumgridvalues_LabelSumme.Location = new System.Drawing.Point(16, 76);
            this.sumgridvalues_LabelSumme.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.sumgridvalues_LabelSumme.Name = "sumgridvalues_LabelSumme";
            this.sumgridvalues_LabelSumme.Size = new System.Drawing.Size(65, 17);
            this.sumgridvalues_LabelSumme.TabIndex = 2;
            this.sumgridvalues_LabelSumme.Text = "Summe:";
            //
            // sumgridvalues_TextBoxSumme
            //
            this.sumgridvalues_TextBoxSumme.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sumgridvalues_TextBoxSumme.Location = new System.Drawing.Point(172, 72);
            this.sumgridvalues_TextBoxSumme.Margin = new System.Windows.Forms.Padding(4);
            this.sumgridvalues_TextBoxSumme.Name = "sumgridvalues_TextBoxSumme";
            this.sumgridvalues_TextBoxSumme.ReadOnly = true;
            this.sumgridvalues_TextBoxSumme.Size = new System.Drawing.Size(219, 27);
            this.sumgridvalues_TextBoxSumme.TabIndex = 3;
            this.sumgridvalues_TextBoxSumme.Text = "0";
            this.sumgridvalues_TextBoxSumme.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // sumgridvalues_BtnAbbrechen
            //
            this.sumgridvalues_BtnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sumgridvalues_BtnAbbrechen.Location = new System.Drawing.Point(273, 119);
            this.sumgridvalues_BtnAbbrechen.Margin = new System.Windows.Forms.Padding(4);
            this.sumgridvalues_BtnAbbrechen.Name = "sumgridvalues_BtnAbbrechen";
            this.sumgridvalues_BtnAbbrechen.Size = new System.Drawing.Size(133, 36);
            this.sumgridvalues_BtnAbbrechen.TabIndex = 5;
            this.sumgridvalues_BtnAbbrechen.Text = "Abbrechen";
            this.sumgridvalues_BtnAbbrechen.UseVisualStyleBackColor = true;
            this.sumgridvalues_BtnAbbrechen.Click += new System.EventHandler(this.sumgridvalues_BtnAbbrechen_Click);
            //
            // sumgridvalues_ComboBoxRaster
            //
            this.sumgridvalues_ComboBoxRaster.FormattingEnabled = true;
            this.sumgridvalues_ComboBoxRaster.Location = new System.Drawing.Point(172, 27);
            this.sumgridvalues_ComboBoxRaster.Margin = new System.Windows.Forms.Padding(4);
            this.sumgridvalues_ComboBoxRaster.MIndex = 0;
            this.sumgridvalues_ComboBoxRaster.Name = "sumgridvalues_ComboBoxRaster";
            this.sumgridvalues_ComboBoxRaster.Size = new System.Drawing.Size(234, 24);
            this.sumgridvalues_ComboBoxRaster.TabIndex = 1;
            this.sumgridvalues_ComboBoxRaster.SelectedIndexChanged += new System.EventHandler(this.sumgridvalues_ComboBoxRaster_SelectedIndexChanged);
            //
            // rasterComboBox1
            //
            this.rasterComboBox1.Location = new System.Drawing.Point(0, 0);
            this.rasterComboBox1.MIndex = 0;
            this.rasterComboBox1.Name = "rasterComboBox1";
            this.rasterComboBox1.Size = new System.Drawing.Size(121, 24);
            this.rasterComboBox1.TabIndex = 0;
            //
            // sumgridvalues_SumGridValues
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.sumgridvalues_BtnAbbrechen;
            this.ClientSize = new System.Drawing.Size(415, 174);
            this.Controls.Add(this.sumgridvalues_BtnAbbrechen);
            this.Controls.Add(this.sumgridvalues_TextBoxSumme);
            this.Controls.Add(this.sumgridvalues_LabelSumme);
            this.Controls.Add(this.sumgridvalues_ComboBoxRaster);
            this.Controls.Add(this.sumgridvalues_LabelEingaberaster);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(650, 100);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "sumgridvalues_SumGridValues";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 123);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Summe aller Zellen eines Grids";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
