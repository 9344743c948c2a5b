using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Framework;
using FloodAreaExtension.Core;
using FloodAreaExtension.GUI;
using System;
using System.Runtime.InteropServices;


namespace FloodAreaExtension.Commands
{
  /// <summary>
  /// Extension command class for command FloodAreaExtensiom_erstellinfoCommand in FloodAreaExtension
  /// </summary>
  [Guid("0d09a17a-2443-4a69-a5aa-c1bcd755c1b1")]
  [ClassInterface(ClassInterfaceType.None)]
  [ProgId("FloodAreaExtension.erstellinfoCommand")]
  public sealed class erstellinfoCommand : CustomCommand
  {

    #region COM Registration Function(s)
    /// <inheritdoc />
    [ComRegisterFunction()]
    [ComVisible(false)]
    static void RegisterFunction(Type registerType)
    {
      ArcGISCategoryRegistration(registerType);
    }

    /// <inheritdoc />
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
      // "{{{" and "}}}" wrap the brace-less GUID, giving the "{guid}" CLSID key.
      MxCommands.Register($"HKEY_CLASSES_ROOT\\CLSID\\{{{registerType.GUID}}}");
    }
    /// <summary>
    /// Required method for ArcGIS Component Category unregistration -
    /// Do not modify the contents of this method with the code editor.
    /// </summary>
    private static void ArcGISCategoryUnregistration(Type registerType)
    {
      MxCommands.Unregister($"HKEY_CLASSES_ROOT\\CLSID\\{{{registerType.GUID}}}");
    }

    #endregion
    #endregion

    #region Overridden Class Methods

    /// <summary>
    /// Occurs when this command is clicked
    /// </summary>
    public override void OnClick()
    {
      base.OnClick();

      // Errors while creating or showing the dialog are only logged.
      try
      {
        // A new dialog is created on each click; no stored window position is applied here.
        var dlg = new erstellinfo_ErstellInfo(m_application);
        dlg.ShowDialog();
      }
      catch (Exception ex)
      {
        Utils.Logger.Error(ex.ToString());
      }
    }

    /// <inheritdoc />
    public override void updateLang()
    {
      // Caption, message and tooltip share one localized string.
      string updateTerm = FloodAreaExt.ResourceManager.GetString("menu_ShowBuildInfoItem");

      m_caption = updateTerm;
      m_message = updateTerm;
      m_toolTip = updateTerm;
    }

    /// <inheritdoc />
    public override bool Enabled
    {
      get
      {
        // Enabled only when the extension is found and enabled and the licence is OK; the port
        // check used by the flood calculation command is not applied.
        FloodAreaExt extension = (FloodAreaExt)FloodAreaExt.Application.FindExtensionByName("FloodAreaExtension");
        return (
          (extension != null) &&
          (extension.State == esriExtensionState.esriESEnabled) &&
          (FloodAreaExt.LizenzOk)
          );
      }
    }

    #endregion
  }
}
