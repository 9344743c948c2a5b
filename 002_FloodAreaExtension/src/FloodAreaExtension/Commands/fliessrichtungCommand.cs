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
  /// Extension command class for command FloodAreaExtension_fliessrichtungCommand in
  /// FloodAreaExtension
  /// </summary>
  [Guid("4b2b1495-9367-429c-90fc-8d8035020c73")]
  [ClassInterface(ClassInterfaceType.None)]
  [ProgId("FloodAreaExtension.fliessrichtungCommand")]
  public sealed class fliessrichtungCommand : CustomCommand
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

      try
      {
        // A new dialog is created on each click.
        var dlg = new fliessrichtung_Fliessrichtung(m_application);

        // These are the same position keys the flood calculation dialog reads, so both dialogs
        // open at the same place.
        string sStartPositionTop = MetaDataConfig.Read("FloodArea/CommonInfo/WinPositionTop");
        if (!string.IsNullOrEmpty(sStartPositionTop))
        {
          // A non-numeric stored value makes int.Parse throw; the catch logs it and the dialog is
          // not shown.
          dlg.Top = int.Parse(sStartPositionTop);
        }

        string sStartPositionLeft = MetaDataConfig.Read("FloodArea/CommonInfo/WinPositionLeft");
        if (!string.IsNullOrEmpty(sStartPositionLeft))
        {
          dlg.Left = int.Parse(sStartPositionLeft);
        }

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
      string updateTerm = FloodAreaExt.ResourceManager.GetString("menu_FlowDirectionShapeItem");
      m_caption = updateTerm;
      m_message = updateTerm;
      m_toolTip = updateTerm;
    }

    /// <inheritdoc />
    public override bool Enabled
    {
      get
      {
        // Enabled only when the extension is found and enabled and the licence is OK; no port
        // check here.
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
