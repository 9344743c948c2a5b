/*
 * Defines a geoprocessing tool that takes a line shapefile of cross-sections and a list of raster
 * bands, plus an output line shapefile, three optional folders, an integer angle correction, a
 * timestep in minutes and an optional field name. ParameterInfo fixes the parameter positions 0 to
 * 8, and both Validate and Execute read them by those indices. Validate checks that the line
 * geometry fits and that each raster entry has numbered direction and velocity companions. Execute
 * unpacks the values and hands them to Processing.run. Failures go to the geoprocessing messages
 * and are also shown in a modal message box.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geoprocessing;

namespace FADurchflussTool
{
    /// <summary>
    /// Durchfluss durch Querschnittslinien berechnen
    /// </summary>
    public class FADurchflussTool : IGPFunction
    {

        /// <summary>
        /// Cached parameter definitions. The field is null until the first Validate call fills it
        /// from ParameterInfo, and Validate reuses it on later calls.
        /// </summary>
        private IArray m_Parameters;
        /// <summary>
        /// Created once in the constructor and shared by Validate and Execute to unpack values and
        /// open feature classes and raster datasets.
        /// </summary>
        private IGPUtilities m_GPUtilities;
        /// <summary>
        /// FullName passes this name to the toolbox factory, and getToolInfos hard-codes the same
        /// "Durchfluss", so the two must be changed together.
        /// </summary>
        private string m_ToolName = "Durchfluss";
        /// <summary>
        /// This holds only a file name, with no directory, and MetadataFile returns it as is.
        /// </summary>
        private string m_metadatafile = "FADurchfluss_pridatec.xml";

        /// <summary>
        /// Initializes a new instance of the GeoprocessingFunction class.
        /// </summary>
        public FADurchflussTool()
        {
            m_GPUtilities = new GPUtilitiesClass();
        }

        #region Component Category Registration
        /// <summary>
        /// COM registration hooks that add the class to, or remove it from, the geoprocessing
        /// function factories category when the assembly is registered or unregistered.
        /// </summary>
        [System.Runtime.InteropServices.ComRegisterFunction()]
        static void Reg(string regKey) { ESRI.ArcGIS.ADF.CATIDs.GPFunctionFactories.Register(regKey); }

        [System.Runtime.InteropServices.ComUnregisterFunction()]
        static void Unreg(string regKey) { ESRI.ArcGIS.ADF.CATIDs.GPFunctionFactories.Unregister(regKey); }
        #endregion

        /// <summary>
        /// Returns an English description and display name, while the DisplayName property returns
        /// German text. Name must equal m_ToolName.
        /// </summary>
        public static FloodAreaTools.FunctionInfos getToolInfos()
        {
            FloodAreaTools.FunctionInfos infos = new FloodAreaTools.FunctionInfos();
            infos.Description = "Calculates the discharge through specified cross-sections.";
            infos.DisplayName = "Calculate Discharge";
            infos.Name = "Durchfluss";
            return infos;
        }
        /// <summary>
        /// Name of the GP function. This name is used for execution.
        /// </summary>
        public String Name
        {
            get { return m_ToolName; }
        }

        /// <summary>
        /// Display name for the GP function. This name is shown in the Geoprocessor dialog.
        /// </summary>
        public String DisplayName
        {
            get { return "Durchfluss berechnen"; }
        }

        /// <summary>
        /// Array of parameters, which define the input and output values for the GP function.
        /// </summary>
        public IArray ParameterInfo
        {
            get
            {

                // A new array is built on every call. The order of the Add calls sets indices 0 to
                // 8, which Validate and Execute read with get_Element, so inserting a parameter
                // shifts every later index in both methods.
                IArray parameters = new ESRI.ArcGIS.esriSystem.Array();

                //0 line shape
                IGPParameterEdit3 in_SHAPE_Line = new GPParameterClass();
                in_SHAPE_Line.DataType = new DEShapeFileType() as IGPDataType;
                in_SHAPE_Line.Value = new DEShapeFile() as IGPValue;
                in_SHAPE_Line.Direction = esriGPParameterDirection.esriGPParameterDirectionInput;
                in_SHAPE_Line.DisplayName = "Input Line Shape";
                in_SHAPE_Line.Name = "input_SHAPE";
                in_SHAPE_Line.ParameterType = esriGPParameterType.esriGPParameterTypeRequired;
                parameters.Add(in_SHAPE_Line);
                //1 rasterdataset
                IDERasterBandType rasterbandType = new DERasterBandTypeClass();

                // Each member of this multi-value is a raster band, so the user can pick several.
                // In Execute each entry becomes one element of the rasters list, in the same
                // order.
                IGPMultiValueType multiValueType = new GPMultiValueTypeClass();
                multiValueType.MemberDataType = rasterbandType as IGPDataType;
                IGPMultiValue multiValue = new GPMultiValueClass();

                IGPParameterEdit3 input_Rasters = new GPParameterClass();

                input_Rasters.DataType = multiValueType;
                input_Rasters.Value = multiValue as IGPValue;

                input_Rasters.Direction = esriGPParameterDirection.esriGPParameterDirectionInput;
                input_Rasters.DisplayName = "Select Input Raster";
                input_Rasters.Name = "input_Rasters";
                input_Rasters.ParameterType = esriGPParameterType.esriGPParameterTypeRequired;

                parameters.Add(input_Rasters);
                //2 output line shape
                IGPParameterEdit3 out_Shape_Line = new GPParameterClass();
                out_Shape_Line.DataType = new DEShapeFileType() as IGPDataType;
                out_Shape_Line.Value = new DEShapeFile() as IGPValue;
                out_Shape_Line.Direction = esriGPParameterDirection.esriGPParameterDirectionOutput;
                out_Shape_Line.DisplayName = "Output Line Shape";
                out_Shape_Line.Name = "out_Shape_Line";
                out_Shape_Line.ParameterType = esriGPParameterType.esriGPParameterTypeRequired;
                parameters.Add(out_Shape_Line);
                //3 Output Dir
                IGPParameterEdit3 parameterDirCSV = new GPParameterClass();
                // Parameters 3 to 5 are optional input folders. Execute reads their text and
                // passes it on unchanged.
                parameterDirCSV.DataType = new DEFolderType() as IGPDataType;
                parameterDirCSV.Value = new DEFolder() as IGPValue;
                parameterDirCSV.Direction = esriGPParameterDirection.esriGPParameterDirectionInput;
                parameterDirCSV.DisplayName = "Export results as CSV";
                parameterDirCSV.Name = "out_csv";
                parameterDirCSV.ParameterType = esriGPParameterType.esriGPParameterTypeOptional;
                parameters.Add(parameterDirCSV);
                //4 Output Dir
                IGPParameterEdit3 parameterDirGraph = new GPParameterClass();
                parameterDirGraph.DataType = new DEFolderType() as IGPDataType;
                parameterDirGraph.Value = new DEFolder() as IGPValue;
                parameterDirGraph.Direction = esriGPParameterDirection.esriGPParameterDirectionInput;
                parameterDirGraph.DisplayName = "Output Directory Graphes";
                parameterDirGraph.Name = "out_DIR_Graph";
                parameterDirGraph.ParameterType = esriGPParameterType.esriGPParameterTypeOptional;
                parameters.Add(parameterDirGraph);
                //5 Output Dir
                IGPParameterEdit3 parameterDirDebug = new GPParameterClass();
                parameterDirDebug.DataType = new DEFolderType() as IGPDataType;
                parameterDirDebug.Value = new DEFolder() as IGPValue;
                parameterDirDebug.Direction = esriGPParameterDirection.esriGPParameterDirectionInput;
                parameterDirDebug.DisplayName = "Output Directory Debug Samplepoints";
                parameterDirDebug.Name = "out_DIR_Debug";
                parameterDirDebug.ParameterType = esriGPParameterType.esriGPParameterTypeOptional;
                parameters.Add(parameterDirDebug);
                //6 Angle Correction
                IGPParameterEdit3 pAngle = new GPParameterClass();
                // The angle correction is declared as a long, but Execute parses its text with
                // int.Parse.
                pAngle.DataType = new GPLongType() as IGPDataType;
                pAngle.Value = new GPLong() as IGPValue;
                pAngle.Direction = esriGPParameterDirection.esriGPParameterDirectionInput;
                pAngle.DisplayName = "Angle Correction";
                pAngle.Name = "in_KWinkel";
                pAngle.ParameterType = esriGPParameterType.esriGPParameterTypeRequired;
                parameters.Add(pAngle);
                //7 Timestep
                IGPParameterEdit3 pTimeStep = new GPParameterClass();
                // The timestep is a double in minutes. Execute parses it from text.
                pTimeStep.DataType = new GPDoubleType() as IGPDataType;
                pTimeStep.Value = new GPDouble() as IGPValue;
                pTimeStep.Direction = esriGPParameterDirection.esriGPParameterDirectionInput;
                pTimeStep.DisplayName = "Timestep in Minutes";
                pTimeStep.Name = "in_ZSchritt";
                pTimeStep.ParameterType = esriGPParameterType.esriGPParameterTypeRequired;
                parameters.Add(pTimeStep);

                //8 field for graphnames
                IGPParameterEdit3 pGraphNames = new GPParameterClass();
                // The dependency on "input_SHAPE" makes the field choices come from the shapefile
                // chosen in parameter 0. Unlike the other parameters, no initial Value is set.
                pGraphNames.DataType = new FieldType() as IGPDataType;
                pGraphNames.AddDependency("input_SHAPE");
                pGraphNames.Direction = esriGPParameterDirection.esriGPParameterDirectionInput;
                pGraphNames.DisplayName = "Output Graphname Field";
                pGraphNames.Name = "out_Graph_Names";
                pGraphNames.ParameterType = esriGPParameterType.esriGPParameterTypeOptional;
                parameters.Add(pGraphNames);

                return parameters;
            }
        }

        /// <summary>
        /// Called when the GP tool is validated.
        /// </summary>
        /// <param name="paramvalues">The array of parameters.</param>
        /// <param name="updateValues">Indicates whether the internal values are updated.</param>
        /// <param name="envMgr">The current GP environment settings.</param>
        /// <returns>An IGPMessages COM object containing warning or error messages.</returns>
        public IGPMessages Validate(IArray paramvalues, bool updateValues, IGPEnvironmentManager envMgr)
        {
            // Lazy cache, so the definitions are built only once across repeated validations.
            if (m_Parameters == null)
                m_Parameters = ParameterInfo;

            // Standard validation runs first. The custom checks below add their errors to the same
            // message object, which is returned.
            IGPMessages validateMsgs = m_GPUtilities.InternalValidate(m_Parameters, paramvalues, updateValues, true, envMgr);
            try
            {
                //Schnittlinie
                IGPParameter3 pInputValueOneLine = paramvalues.get_Element(0) as IGPParameter3;
                string pValueOneLineAsText = m_GPUtilities.UnpackGPValue(pInputValueOneLine).GetAsText();
                // Empty text means no shapefile has been chosen yet, so opening it is skipped.
                if (pValueOneLineAsText.Length > 0)
                {
                    IFeatureClass pFC = m_GPUtilities.OpenFeatureClassFromString(pValueOneLineAsText);
                    // The feature type is checked before the geometry. Only simple features whose
                    // shape type is line or polyline pass without an error.
                    if (pFC.FeatureType != esriFeatureType.esriFTSimple) validateMsgs.AddError(-1, "Parameter 0: Wrong Feature Type detected.");
                    else if (pFC.ShapeType != ESRI.ArcGIS.Geometry.esriGeometryType.esriGeometryLine
                     && pFC.ShapeType != ESRI.ArcGIS.Geometry.esriGeometryType.esriGeometryPolyline) 
                        validateMsgs.AddError(-1, "Parameter 0: Wrong Feature Geometry detected. Must be Line,Polyline!");
                }
                //Value Rasterdataset
                IGPParameter3 pInputRasterDataset = paramvalues.get_Element(1) as IGPParameter3;
                IGPMultiValue rasterGPMValue= m_GPUtilities.UnpackGPValue(pInputRasterDataset) as IGPMultiValue;

                // countDIR and countVEL count the entries whose direction or velocity companion
                // was found. startID numbers the path entries from 1, and sequenzNrLength sets the
                // width of that number.
                int countDIR = 0;
                int countVEL = 0;
                int startID = 1;
                int sequenzNrLength = 4;

                // An empty list leaves both counts at 0, which equals Count, so this block adds no
                // error for it.
                for (int i = 0; i < rasterGPMValue.Count; i++)
                {
                    IGPValue pValue= rasterGPMValue.get_Value(i);
                    IRasterDataset pRD = null;
                    bool found = false;
                    if (!(pValue is IGPRasterDataLayer))
                    {
                        string path = pValue.GetAsText();
                        // Strips the last path component, for example "C:\data\I_1000\kombi"
                        // becomes "C:\data\I_1000". If the text has no separator, LastIndexOf
                        // returns -1, Remove throws, and the outer catch reports it as an error.
                        int index = path.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                        path = path.Remove(index, path.Length - index);// /I_1000/kombi

                        // The first path entry tests "...\d0001", the second tests "...\d0002",
                        // and so on. Each entry is matched to a numbered folder by its position in
                        // the list, not by its own name.
                        string testForDirectionFile = path + @"\d" + createSequenzNr(startID, sequenzNrLength, "");
                        try
                        {
                            //raster test to create a valid test-case
                            if (System.IO.Directory.Exists(testForDirectionFile) || System.IO.File.Exists(pValue.GetAsText()))
                            {
                                found = true;
                            }
                            else
                            {
                                found = false;
                            }
                        }
                        catch (Exception)
                        {
                            pRD = null;
                            found = false;
                        }
                        // In this branch pRD is not assigned, so found alone decides the count.
                        if (pRD != null || found)
                        {
                            countDIR++;
                        }
                        // The same test is repeated with the "v" prefix and the same number. found
                        // is set again in every path, so the direction result does not carry over.
                        string testForVelocityFile = path + @"\v" + createSequenzNr(startID, sequenzNrLength, "");
                        try
                        {
                            //raster test to create a valid test-case
                            if (System.IO.Directory.Exists(testForVelocityFile) || System.IO.File.Exists(pValue.GetAsText()))
                            {
                                found = true;
                            }
                            else
                            {
                                found = false;
                            }
                        }
                        catch (Exception)
                        {
                            pRD = null;
                            found = false;
                        }
                        if (pRD != null || found)
                        {
                            countVEL++;
                        }
                        // Only path entries use up a number; layer entries do not. For example,
                        // for the list [path, layer, path] the two paths test 0001 and 0002.
                        startID++;
                    }
                    else
                    {
                        // A layer from the map counts once its raster dataset can be opened, as Execute decodes it.
                        m_GPUtilities.DecodeRasterLayer(pValue, out pRD);
                        if (pRD != null) { countDIR++; countVEL++; }
                    }
                }
                // Each count must equal the total number of entries, and the two errors are raised
                // independently of each other.
                if (countDIR != rasterGPMValue.Count) validateMsgs.AddError(-1, "Parameter 1: No or not all directory Files can be found!");
                if (countVEL != rasterGPMValue.Count) validateMsgs.AddError(-1, "Parameter 1: No or not all velocity Files can be found!");
            }
            catch (Exception ex)
            {
                // Any exception, such as a feature class that cannot be opened or a null
                // multi-value from the failed "as" cast, becomes one error holding the exception
                // text, and the remaining checks are skipped.
                validateMsgs.AddError(-1, ex.Message);
            }

            return validateMsgs;
        }
        /// <summary>
        /// Left-pads i with zeros so that prefix plus number is length characters long. For
        /// example, (1,4,"") gives "0001" and (12,4,"d") gives "d012". Wider numbers are not cut:
        /// (12345,4,"") gives "12345".
        /// </summary>
        private string createSequenzNr(int i, int length, string prefix)
        {
            string ret = i.ToString();
            while (ret.Length < (length - prefix.Length))
                ret = "0" + ret;
            return prefix + ret;
        }

        /// <summary>
        /// This method performs the analysis when the tool is run.
        /// </summary>
        /// <param name="paramvalues">The array of parameters.</param>
        /// <param name="trackcancel">Object fore cancelling the GP Function.</param>
        /// <param name="envMgr">The geoprocessing environment manager.</param>
        /// <param name="message">The messages.</param>
        public void Execute(IArray paramvalues, ITrackCancel trackcancel, IGPEnvironmentManager envMgr, IGPMessages message)
        {
            // Validation runs again with a freshly built ParameterInfo and updateValues false. The
            // result is read as an IGPMessage, and its IsError decides whether the tool runs at
            // all.
            IGPMessage errors = (IGPMessage)m_GPUtilities.InternalValidate(ParameterInfo, paramvalues, false, false, envMgr);
            if (!errors.IsError())
            {

                try
                {
                    // Holds one IRasterDataset per multi-value entry, in the order the user listed
                    // them.
                    ArrayList rasters = new ArrayList();
                    string out_Shape_Line;
                    string out_DIR_CSV;
                    string out_DIR_Graph;
                    string out_DIR_Debug;
                    int angCorrection=0;
                    double zStep= 0;
                    string out_Graph_Names="";

                    // Init input parameters (parameterID 0)
                    IGPParameter3 pInputParameter = paramvalues.get_Element(0) as IGPParameter3;
                    IGPValue parameterGPValue = m_GPUtilities.UnpackGPValue(pInputParameter);
                    IFeatureClass sectionLine = m_GPUtilities.OpenFeatureClassFromString(parameterGPValue.GetAsText());

                    // Init input parameters (parameterID 1)
                    pInputParameter = paramvalues.get_Element(1) as IGPParameter3;
                    parameterGPValue = m_GPUtilities.UnpackGPValue(pInputParameter);

                    // A direct cast, unlike the "as" in Validate. A value that is not a
                    // multi-value throws here and is reported by the generic catch below.
                    IGPMultiValue rasterGPMValue = (IGPMultiValue)parameterGPValue;
                    for (int i = 0; i < rasterGPMValue.Count; i++)
                    {
                        IGPValue rasterGPValue = rasterGPMValue.get_Value(i);
                        IRasterDataset rasterDataset;

                        // Map layers are decoded to their dataset, and other entries are opened
                        // from their path text. Both branches add exactly one element per entry.
                        if (rasterGPValue is IGPRasterDataLayer)
                        {
                            m_GPUtilities.DecodeRasterLayer(rasterGPValue, out rasterDataset);
                            rasters.Add(rasterDataset);
                        }
                        else
                        {
                            rasterDataset = m_GPUtilities.OpenRasterDatasetFromString(rasterGPValue.GetAsText());
                            rasters.Add(rasterDataset);
                        }
                    }


                    // Init output parameters (parameterID 2) (table with results)
                    pInputParameter = paramvalues.get_Element(2) as IGPParameter3;
                    parameterGPValue = m_GPUtilities.UnpackGPValue(pInputParameter);
                    // The output shapefile path is only passed on as text; nothing is created
                    // here.
                    out_Shape_Line = parameterGPValue.GetAsText();

                    // Output the dir for results (parameterID 3)
                    pInputParameter = paramvalues.get_Element(3) as IGPParameter3;
                    parameterGPValue = m_GPUtilities.UnpackGPValue(pInputParameter);
                    // The optional folders are passed as whatever text their parameters hold, with
                    // no check here.
                    out_DIR_CSV = parameterGPValue.GetAsText();

                    // Output the dir for results (parameterID 4)
                    pInputParameter = paramvalues.get_Element(4) as IGPParameter3;
                    parameterGPValue = m_GPUtilities.UnpackGPValue(pInputParameter);
                    out_DIR_Graph = parameterGPValue.GetAsText();

                    // Output the dir for results (parameterID 5)
                    pInputParameter = paramvalues.get_Element(5) as IGPParameter3;
                    parameterGPValue = m_GPUtilities.UnpackGPValue(pInputParameter);
                    out_DIR_Debug = parameterGPValue.GetAsText();

                    // Angle correction (parameterID 6)
                    pInputParameter = paramvalues.get_Element(6) as IGPParameter3;
                    parameterGPValue = m_GPUtilities.UnpackGPValue(pInputParameter);

                    try
                    {
                        // Any parse failure, such as non-integer text or overflow, silently sets
                        // the value to 0 without adding a message.
                        angCorrection = int.Parse(parameterGPValue.GetAsText());
                    }
                    catch (Exception)
                    {
                        angCorrection = 0;
                    }
                    // Timestep (parameterID 7)
                    pInputParameter = paramvalues.get_Element(7) as IGPParameter3;
                    parameterGPValue = m_GPUtilities.UnpackGPValue(pInputParameter);
                    try
                    {
                        // double.Parse uses the current culture, so the decimal separator follows
                        // system settings. A failure falls back to 0 with no message.
                        zStep = double.Parse(parameterGPValue.GetAsText());
                    }
                    catch (Exception)
                    {
                        zStep = 0;
                    }
                    

                    // Output & Input Graphname (parameterID 8)
                    pInputParameter = paramvalues.get_Element(8) as IGPParameter3;
                    parameterGPValue = m_GPUtilities.UnpackGPValue(pInputParameter);
                    // The field name is passed as text, whether or not a field was chosen.
                    out_Graph_Names = parameterGPValue.GetAsText();

                    // call work function

                    new Processing().run(
                        sectionLine,
                        rasters,
                        out_Shape_Line,
                        out_DIR_CSV,
                        out_DIR_Graph,
                        out_DIR_Debug,
                        angCorrection,
                        zStep,
                        out_Graph_Names);
                }
                catch (System.Runtime.InteropServices.COMException e)
                {
                    // COM errors keep their own error code in the message. The message box that
                    // follows is modal and blocks until the user dismisses it.
                    message.AddError(e.ErrorCode, e.Message);
                    System.Windows.Forms.MessageBox.Show(e.Message + ("\n" + e.StackTrace), "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                catch (Exception exception)
                {
                    // All other exceptions are reported with code -1 and the same modal box
                    // showing the stack trace.
                    message.AddError(-1, exception.Message);
                    System.Windows.Forms.MessageBox.Show(exception.Message + ("\n" + exception.StackTrace), "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                }

            }

            else
            {
                // When validation fails, the work function is never called. The error is both
                // added to the messages and shown in a box.
                message.AddError(errors.ErrorCode, errors.Description);
                System.Windows.Forms.MessageBox.Show(errors.Description + "(" + errors.ErrorCode + ")", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Function name object of this GP function, taken from the toolbox factory.
        /// </summary>
        public IName FullName
        {
            get
            { 
                // A new toolbox factory is created on each access and asked for the function name
                // registered under m_ToolName.
                IGPFunctionFactory functionFactory = new FloodAreaTools.FAToolBox();
                return functionFactory.GetFunctionName(m_ToolName);
            }
        }

        public object GetRenderer(IGPParameter pParam)
        {
            // Returns null for every parameter, so no custom renderer is supplied.
            return null;
        }

        public int HelpContext
        {
            // No help is wired up: HelpContext is 0 and HelpFile is empty.
            get { return 0; }
           
        }

        public string HelpFile
        {
            get { return ""; }
        }

        public bool IsLicensed()
        {
            // Always returns true, so no license check gates the tool.
            return true;
        }

        public string MetadataFile
        {
            // Returns the bare file name from m_metadatafile.
            get { return m_metadatafile; }
        }

        public UID DialogCLSID
        {
            // Returns null, so no custom dialog class is named.
            get {  return null; }
        }
    }
}
