/*
 * Estimates how much RAM a chosen raster layer would need and compares that with the machine's
 * physical memory. Picking a raster in the combo box stores it in layer and runs Calculate.
 * Calculate walks every pixel block of the raster with a cursor and counts the NoData cells. It
 * then derives the needed memory from the remaining cells and fills the result text boxes, the red
 * warning label and the memory bar. The constructor must call InitializeComponent before it
 * touches memavailable_gridAuswahl or calls updateLang, since both use controls created there.
 */
#region

using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Output;
using ESRI.ArcGIS.esriSystem;
using FloodAreaExtension.Core;

#endregion

namespace FloodAreaExtension.GUI
{
	public partial class memavailable_MemAvailable : Form
	{
		private readonly IApplication m_application;
		/// <summary>
		/// Raster chosen in the combo box, or null until a selection returns a layer; Calculate
		/// reads it.
		/// </summary>
		private IRasterLayer layer;

		public memavailable_MemAvailable(IApplication application)
		{
			m_application = application;

			layer = null;

			InitializeComponent();

			memavailable_gridAuswahl.Application = application;

			updateLang();
		}

		public struct MEMORYSTATUS
		{
			public UInt32 dwLength;
			public UInt32 dwMemoryLoad;
			public UInt32 dwTotalPhys;
			public UInt32 dwAvailPhys;
			public UInt32 dwTotalPageFile;
			public UInt32 dwAvailPageFile;
			public UInt32 dwTotalVirtual;
			public UInt32 dwAvailVirtual;
		}

		private void abbrechenSpeicher_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void gridAuswahl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A null result returns before Calculate, so the results from the previous selection
			// stay on screen.
			layer = memavailable_gridAuswahl.Combo_Click();
			if (layer == null)
				return;
			Calculate();
			m_application.RefreshWindow();
		}

		/// <summary>
		///  Updates all texts in the dialog, depending on the set language
		/// </summary>
		private void updateLang()
		{
			memavailable_BtnCancel.Text = FloodAreaExt.ResourceManager.GetString("erstellinfo_CloseWindow");

			memavailable_Label1.Text = FloodAreaExt.ResourceManager.GetString("memavailable_Label1");
			memavailable_Label2.Text = FloodAreaExt.ResourceManager.GetString("memavailable_Label2");

			memavailable_GroupBoxResults.Text = FloodAreaExt.ResourceManager.GetString("memavailable_GroupBoxResults");
			// These text boxes only hold their resource text until Calculate overwrites them with
			// MB values.
			memavailable_TextBoxMemFree.Text = FloodAreaExt.ResourceManager.GetString("memavailable_TextBoxMemFree");
			memavailable_TextBoxMemNeeded.Text = FloodAreaExt.ResourceManager.GetString("memavailable_TextBoxMemNeeded");
			memavailable_TextBoxMemAvailable.Text =
				FloodAreaExt.ResourceManager.GetString("memavailable_TextBoxMemAvailable");
			memavailable_TextBoxMemTotal.Text = FloodAreaExt.ResourceManager.GetString("memavailable_TextBoxMemTotal");
			memavailable_LabelMemFree.Text = FloodAreaExt.ResourceManager.GetString("memavailable_LabelMemFree");
			memavailable_LabelMemNeeded.Text = FloodAreaExt.ResourceManager.GetString("memavailable_LabelMemNeeded");
			memavailable_LabelMemAvailable.Text =
				FloodAreaExt.ResourceManager.GetString("memavailable_LabelMemAvailable");
			memavailable_LabelMemTotal.Text = FloodAreaExt.ResourceManager.GetString("memavailable_LabelMemTotal");
			// Uses the same resource key as the total label, so both show the same text.
			memavailable_LabelCurrent.Text = FloodAreaExt.ResourceManager.GetString("memavailable_LabelMemTotal");
			memavailable_LabelFree.Text = FloodAreaExt.ResourceManager.GetString("memavailable_LabelFree");
			memavailable_LabelNeeded.Text = FloodAreaExt.ResourceManager.GetString("memavailable_LabelNeeded");
			memavailable_LabelBelegt.Text = FloodAreaExt.ResourceManager.GetString("memavailable_LabelBelegt");

			Text = FloodAreaExt.ResourceManager.GetString("memavailable_MemAvailable");
		}

		/// <summary>
		/// Calculates the amount of memory required
		/// </summary>
		private void Calculate()
		{
			// Reset the display of the free memory before each calculation
			memavailable_TextBoxMemFree.ForeColor = Color.Black;
			memavailable_TextBoxMemFree.BackColor = Color.WhiteSmoke;
			labelRamWarning.Visible = false;

			// Supplies total and available physical memory in bytes.
			Microsoft.VisualBasic.Devices.ComputerInfo info = new Microsoft.VisualBasic.Devices.ComputerInfo();
			// The selection handler never calls this method with a null layer, so this branch only
			// reports if another caller does.
			if (layer == null)
			{
				Utils.MsgError(FloodAreaExt.ResourceManager.GetString("animation_LabelNoLayerSelected"));
				Utils.Logger.Error("memoryAvailable.btnCalculate_Click() -> selected layer is NULL");
			}
			else
			{
				// Stays 0 if the scan fails at once; after a partial failure it keeps the count so
				// far, and the estimate below still runs either way.
				long noValue = 0;
				long mem_needed;
				ulong mem_total;
				ulong mem_available;
				long mem_free;

				try
				{
					IMouseCursor mouse = new MouseCursorClass();
					mouse.SetCursor(2);

					IRasterCursor rCursor = layer.Raster.CreateCursor();
					IStatusBar iStatusBar = m_application.StatusBar;
					// Clears status bar panel 0 before the progressor is shown.
					iStatusBar.Message[0] = "";
					IStepProgressor iStepProg = iStatusBar.ProgressBar;
					iStepProg.Position = 0;
					iStepProg.Show();

					do
					{
						IPixelBlock3 pixelBlock3 = (IPixelBlock3) rCursor.PixelBlock;
						iStepProg.MinRange = 0;
						// The range is reset for each block to that block's cell count times its
						// planes, matching one Step per cell per plane.
						iStepProg.MaxRange = pixelBlock3.Height * pixelBlock3.Width * pixelBlock3.Planes;
						iStepProg.StepValue = 1;

						// plane loop
						for (int plane = 0; plane < pixelBlock3.Planes; plane++)
						{
							System.Array pixels = pixelBlock3.get_PixelDataByRef(plane);
							rstPixelType pixelType = pixelBlock3.get_PixelType(plane);

							// height loop
							for (int y = 0; y < pixelBlock3.Height; y++)
							{
								// width loop
								for (int x = 0; x < pixelBlock3.Width; x++)
								{
									// A mask value of 0 marks a NoData cell. The count runs per
									// plane, so a cell can be counted once for each plane.
									if ((byte) pixelBlock3.GetNoDataMaskVal(plane, x, y) == 0)
									{
										noValue++;
									}

									iStepProg.Step();
								}
							}
						}
					} while (rCursor.Next());

					Thread.Sleep(10);
					iStepProg.Hide();
				}
				catch (Exception ex)
				{
					Utils.MsgError(FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
					Utils.Logger.Error(ex.ToString(), ex);
				}

				// Casting RowCount to long keeps the product 64-bit. Example: 1000 columns × 2000
				// rows − 500000 NoData = 1500000 cells; × 8 × 10 = 120000000 bytes; / 1048576 =
				// 114 MB after integer truncation.
				mem_needed = (layer.ColumnCount * (long) layer.RowCount - noValue) * 8 * 10 / 1048576;
				// Two integer divisions turn bytes into whole MB, dropping any remainder.
				mem_total = info.TotalPhysicalMemory / 1024 / 1024;
				mem_available = info.AvailablePhysicalMemory / 1024 / 1024;

				memavailable_TextBoxMemTotal.Text = mem_total + " MB";
				memavailable_TextBoxMemAvailable.Text = mem_available + " MB";
				memavailable_TextBoxMemNeeded.Text = mem_needed + " MB";

				// Needing more than total physical memory turns the free value red and shows the
				// warning, even if the free check below passes.
				if ((long) mem_total - mem_needed < 0)
				{
					this.memavailable_TextBoxMemFree.ForeColor = Color.Red;
					this.labelRamWarning.Visible = true;
				}

				// Negative means red on white plus the warning, positive means green on white, and
				// exactly 0 keeps the reset black on WhiteSmoke.
				mem_free = (long) mem_available - mem_needed;
				memavailable_TextBoxMemFree.Text = mem_free + " MB";
				if (mem_free < 0)
				{
					memavailable_TextBoxMemFree.ForeColor = Color.Red;
					memavailable_TextBoxMemFree.BackColor = Color.White;
					this.labelRamWarning.Visible = true;
				}
				else if (mem_free > 0)
				{
					memavailable_TextBoxMemFree.ForeColor = Color.Green;
					memavailable_TextBoxMemFree.BackColor = Color.White;
				}

				// Memory already in use is taken as total minus available.
				memoryBar.Used = (long) (mem_total - mem_available);
				memoryBar.Needed = mem_needed;
				memoryBar.Free = mem_free;

				// The extra label is shown only when the need exceeds available memory.
				memavailable_LabelCurrent.Visible = memoryBar.Free < 0;

				memoryBar.Visible = true;
				memoryBar.Refresh();
			}
		}
	}
}
