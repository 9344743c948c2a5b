/*
 * Exposes three external geoprocessing tools to ArcGIS through a COM-registered function factory.
 * The constructor fills a list that maps each tool's function name to the DLL and class that
 * implement it. GetFunction creates the tool object from that DLL. GetFunctionName and
 * GetFunctionNames ask each DLL's class for its FunctionInfos and wrap them in name objects that
 * point back to this factory. Every lookup goes through DllTools, so a DLL that cannot be loaded
 * only drops its tool after showing a message box.
 */
using System;
using Microsoft.Win32;
using System.Runtime.InteropServices;

using ESRI.ArcGIS.Geoprocessing;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.esriSystem;
using System.Collections;
using System.Windows.Forms;

namespace FloodAreaTools
{
    [Guid("B671E218-7BF6-4e3f-8168-4C6369E06F43"), ComVisible(true)]
    public class FAToolBox : IGPFunctionFactory
    {

        /// <summary>
        /// Holds PluginTool entries in insertion order, which GetFunctionNames keeps; lookups by
        /// name stop at the first match.
        /// </summary>
        private ArrayList plugInManager;
        /// <summary>
        /// Runs during COM registration to list this class under the geoprocessing function factory
        /// category.
        /// </summary>
        [ComRegisterFunction]private static void Reg(string regKey) { GPFunctionFactories.Register(regKey); }
        [ComUnregisterFunction]private static void Unreg(string regKey) { GPFunctionFactories.Unregister(regKey); }

        public FAToolBox()
        {
            plugInManager = new ArrayList();

            PluginTool durchfluss = new PluginTool();
            durchfluss.AssemblyName = "FADurchflussTool";
            durchfluss.ClassName = "FADurchflussTool.FADurchflussTool";
            durchfluss.FunctionName = "Durchfluss";
            plugInManager.Add(durchfluss);

            PluginTool flutmodell = new PluginTool();
            flutmodell.AssemblyName = "FAExecutor";
            flutmodell.ClassName = "FAExecutor.FAExecutor";
            flutmodell.FunctionName = "FloodAreaExecute";
            plugInManager.Add(flutmodell);

            PluginTool fALis = new PluginTool();
            fALis.AssemblyName = "FALisConverter";
            fALis.ClassName = "FALisConverter.FALisConverter";
            fALis.FunctionName = "FloodAreaLisConverter";
            plugInManager.Add(fALis);
        }

        #region IGPFunctionFactory Members

        #region Properties
        public string Name
        {
            get { return "FloodArea Tools"; }
        }

        public string Alias
        {
            get { return "FloodArea Tools"; }
        }

        public UID CLSID
        {
            get
            {
                UIDClass uidClass = new UIDClass();
                // Format "B" gives the GUID in braces, taken from the Guid attribute on this
                // class.
                uidClass.Value = this.GetType().GUID.ToString("B");
                return uidClass;
            }
        }
        #endregion


        #region Functions
        /// <summary>
        /// Returns null when no entry's FunctionName equals Name (case-sensitive) or when the DLL
        /// or class cannot be loaded. A loaded object that does not implement IGPFunction makes the
        /// cast throw, which is caught here.
        /// </summary>
        public IGPFunction GetFunction(string Name)
        {
            try
            {
                for (int i = 0; i < plugInManager.Count; i++)
                {
                    PluginTool tool = (PluginTool)plugInManager[i];
                    if (tool.FunctionName.Equals(Name))
                    {
                        return (IGPFunction)DllTools.getClassFromAssembly(tool.AssemblyName, tool.ClassName);                        
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n" + ex.StackTrace, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return null;
        }

        /// <summary>
        /// Yields null unless the plug-in reports a Name equal to member, so the FunctionName set
        /// in the constructor must match what the DLL returns from getToolInfos. For example, the
        /// Durchfluss entry only yields a name object if FADurchflussTool reports Name
        /// "Durchfluss".
        /// </summary>
        private IGPFunctionName CreateGPFunctionNames(String AssemblyName, String ClassName, String member)
        {
            try
            {
                object obj = DllTools.getInfosFromOtherClass(AssemblyName, ClassName);                
                if (obj != null)
                {
                    FunctionInfos funcinfos = (FunctionInfos)obj;
                    if (member.Equals(funcinfos.Name))
                    {
                        IGPFunctionName funcName = new GPFunctionNameClass();

                        IGPName gpName = (IGPName)funcName;
                        gpName.Description = funcinfos.Description;
                        gpName.DisplayName = funcinfos.DisplayName;
                        gpName.Name = funcinfos.Name;
                        // Points the name back to this factory, whose GetFunction creates the tool
                        // for it.
                        gpName.Factory = this;
                        return funcName;
                    }
                }
            }catch(Exception ex){
                MessageBox.Show(ex.Message + "\n" + ex.StackTrace, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return null;

        }

        public IGPName GetFunctionName(string Name)
        {

            try
            {
                for (int i = 0; i < plugInManager.Count; i++)
                {
                    PluginTool tool = (PluginTool)plugInManager[i];
                    if (tool.FunctionName.Equals(Name))
                    {
                        IGPFunctionName fn = CreateGPFunctionNames(tool.AssemblyName, tool.ClassName, Name);
                        if (fn != null) return (IGPName)fn;
                        // Stops after the first matching entry even when it yields no name, so a
                        // later entry with the same FunctionName is never tried.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n" + ex.StackTrace, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return null;
        }

        /// <summary>
        /// Collects names only for plug-ins that load and report a matching Name. A failing plug-in
        /// is skipped, so the result can hold fewer than three entries or none.
        /// </summary>
        public IEnumGPName GetFunctionNames()
        {

            IArray names = new EnumGPNameClass();
            try
            {
                for (int i = 0; i < plugInManager.Count; i++)
                {
                    PluginTool tool = (PluginTool)plugInManager[i];
                    IGPFunctionName fn = CreateGPFunctionNames(tool.AssemblyName, tool.ClassName, tool.FunctionName);
                    if (fn != null)
                    {
                        names.Add(fn);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n" + ex.StackTrace, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return (IEnumGPName)names;
        }

        public IEnumGPEnvironment GetFunctionEnvironments(){

            return null;
        }
       #endregion

        #endregion
    }

    /// <summary>
    /// Shape of the data a plug-in's getToolInfos must return for the cast in CreateGPFunctionNames
    /// to succeed.
    /// </summary>
    public struct FunctionInfos
    {
        public string Description;
        public string DisplayName;
        public string Name;
    }

    /// <summary>
    /// Ties a requested function name to the DLL file name (without .dll) and the full class name
    /// that implement it.
    /// </summary>
    struct PluginTool
    {
        public string AssemblyName;
        public string ClassName;
        public string FunctionName;
    }
}
