/*
 * An ArcGIS map tool that opens the flood area calculation dialog. A click first checks that the
 * dongle is connected and then validates the license file. With a failed license the user is asked
 * the fng_demoMode question, and answering No cancels; a missing dongle cancels at once. The click
 * then creates the dialog, restores its saved screen position from the configuration and shows it
 * modally. The dialog is kept in m_dlg, so a later mouse down on the map shows the same form again
 * and Deactivate closes it, while FloodAreaExt.CalcFloodFormOpened follows whether the form is in
 * use.
 */
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Framework;
using FloodAreaExtension.Core;
using FloodAreaExtension.GUI;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace FloodAreaExtension.Commands
{
  /// <summary>
  /// Extension command class for command FloodAreaExtension_calculateFloodareaCommand
  /// in library FloodAreaExtension
  /// </summary>
  [Guid("34e37d61-cd0d-419b-8657-da3793a83a0b")]
  [ClassInterface(ClassInterfaceType.None)]
  [ProgId("FloodAreaExtension.calculateFloodareaCommand")]
  public sealed class calculateFloodareaCommand : CustomTool, ICursorControl
  {

    #region COM Registration Function(s)
    /// <summary>
    /// Runs when the assembly is registered for COM and adds the class to the ArcGIS commands
    /// category.
    /// </summary>
    [ComRegisterFunction()]
    [ComVisible(false)]
    static void RegisterFunction(Type registerType)
    {
      ArcGISCategoryRegistration(registerType);
    }

    [ComUnregisterFunction()]
    [ComVisible(false)]
    static void UnregisterFunction(Type registerType)
    {
      ArcGISCategoryUnregistration(registerType);
    }
	
    #region ArcGIS Component Category Registrar generated code
    /// <summary>
    /// Required method for ArcGIS Component Category registration -
    /// Do not modify the contents of this method with the code editor.
    /// </summary>
    private static void ArcGISCategoryRegistration(Type registerType)
    {
      // The key is the class's CLSID path, and the doubled braces in the interpolated string wrap
      // the GUID in literal braces.
      ESRI.ArcGIS.ADF.CATIDs.MxCommands.Register($"HKEY_CLASSES_ROOT\\CLSID\\{{{registerType.GUID}}}");
    }
    /// <summary>
    /// Required method for ArcGIS Component Category unregistration -
    /// Do not modify the contents of this method with the code editor.
    /// </summary>
    private static void ArcGISCategoryUnregistration(Type registerType)
    {
      ESRI.ArcGIS.ADF.CATIDs.MxCommands.Unregister($"HKEY_CLASSES_ROOT\\CLSID\\{{{registerType.GUID}}}");
    }

    #endregion
    #endregion

    /// <summary>
    /// Holds the dialog from the latest click and is null until the first click; it is kept so
    /// OnMouseDown can show it again and Deactivate can close it.
    /// </summary>
    private calculatefloodarea_CalculateFloodarea m_dlg = null;

    #region Overridden Class Methods

    /// <summary>
    /// Occurs when this command is clicked
    /// </summary>
    public override void OnClick()
    {
      base.OnClick();

      try
      {
        #region check dongle
        // Exceptions from the dongle or license check are only logged, after which the dialog
        // still opens.
        try
        {
          if (DongleMethods.isConnected())
          {
            if (!checkLicense())
            {
              // With a connected dongle but an invalid license, answering No aborts; any other
              // answer goes on to open the dialog.
              if (DialogResult.No == Utils.MsgQuestion(FloodAreaExt.ResourceManager.GetString("fng_demoMode")))
              {
                this.m_application.CurrentTool = null;
                return;
              }
            }
          }
          else
          {
            Utils.Logger.Info("Dongle is not connected, therefor can not run the FloodArea.");
            Utils.MsgError(FloodAreaExt.ResourceManager.GetString("fng_dongelNotConnected"));
            // Clearing CurrentTool leaves no tool selected, so this tool does not stay active
            // without a dialog.
            this.m_application.CurrentTool = null;
            return;
          }
        }
        catch (Exception ex)
        {
          Utils.Logger.Error(ex.ToString());
        }
        #endregion check dongle

        // The form of an earlier click is replaced, so it is released.
        if (m_dlg != null) m_dlg.Dispose();
        m_dlg = new calculatefloodarea_CalculateFloodarea(this.m_application);
        FloodAreaExt.CalcFloodFormOpened = true;

        #region set the start position
        // A saved position is optional, but a non-numeric value makes int.Parse throw, and the
        // outer catch then logs it and the dialog is not shown.
        string sStartPositionTop = MetaDataConfig.Read("FloodArea/CommonInfo/WinPositionTop");
        if (!string.IsNullOrEmpty(sStartPositionTop))
        {
          m_dlg.Top = int.Parse(sStartPositionTop);
        }

        string sStartPositionLeft = MetaDataConfig.Read("FloodArea/CommonInfo/WinPositionLeft");
        if (!string.IsNullOrEmpty(sStartPositionLeft))
        {
          m_dlg.Left = int.Parse(sStartPositionLeft);
        }
        #endregion set the start position

        // Passes this tool to the dialog before showing it modally; ShowDialog blocks until the
        // form closes.
        m_dlg.SetTool(this);
        m_dlg.ShowDialog();
      }
      catch (Exception exc)
      {
        Utils.Logger.Error(exc.ToString());
      }
    }

    /// <summary>
    /// checks the license before starting a calculation onClick
    /// </summary>
    private bool checkLicense()
    {
      // Starts as true, so only a status other than LIC_OK or an exception makes it false; an
      // exception also shows an error message.
      bool retVal = true;
      try
      {
        string licenseFile = MetaDataConfig.Read("FloodArea/CommonInfo/LicenseFile");
        var lizenzStructure = Protection.getLicStruct(licenseFile, 1);
        // Any code other than 0, including values the enum does not define, counts as invalid.
        LicenseStatus lizenzStatus = (LicenseStatus)lizenzStructure.licenseStatus;
        if (!LicenseStatus.LIC_OK.Equals(lizenzStatus))
        {
          retVal = false;
        }
      }
      catch (Exception e)
      {
        Utils.MsgError(FloodAreaExt.ResourceManager.GetString("lizenz_Error_invalidSum"));
        Utils.Logger.Error(e.ToString());
        retVal = false;
      }
      return retVal;
    }

    /// <inheritdoc />
    public override void OnMouseDown(int Button, int Shift, int X, int Y)
    {
      // Each mouse down on the map shows the existing dialog modally again; before the first click
      // m_dlg is null and nothing happens.
      base.OnMouseDown(Button, Shift, X, Y);

      if (m_dlg != null)
      {
        m_dlg.Refresh();

        FloodAreaExt.CalcFloodFormOpened = true;

        m_dlg.ShowDialog();
      }
    }

    /// <inheritdoc />
    public override bool Deactivate()
    {
      if (null!=m_dlg)
      {
        // The form is only closed here; OnClick disposes it before creating a new one.
        m_dlg.Close();
      }

      FloodAreaExt.CalcFloodFormOpened = false;

      return base.Deactivate();
    }

    /// <inheritdoc />
    public override void updateLang()
    {
      // The caption, status message and tooltip all share one localized string.
      string updateTerm = FloodAreaExt.ResourceManager.GetString("menu_CalcFloodAreasItem");
      m_caption = updateTerm;
      m_message = updateTerm;
      m_toolTip = updateTerm;
    }

    /// <inheritdoc />
    public override bool Enabled
    {
      get
      {
        // The tool is enabled only when the extension is loaded and enabled, the license flag is
        // set and Utils.PortIsInUse returns false.
        FloodAreaExt extension = (FloodAreaExt)FloodAreaExt.Application.FindExtensionByName("FloodAreaExtension");
        return (
            (extension != null) &&
            (extension.State == esriExtensionState.esriESEnabled) &&
            (FloodAreaExt.LizenzOk && (!Utils.PortIsInUse()))
            );
      }
    }
    #endregion

    #region ICursorControl
    /// <summary>
    /// cursor anhand des parameters
    /// </summary>
    public void SetCursor(Cursor cur)
    {
      // Replaces the cursor that the base tool shows over the map.
      base.m_cursor = cur;
    }
    #endregion ICursorControl
  }
}
