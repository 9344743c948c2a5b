// Stand-in for ArcToolbox (ArcGIS Desktop is not available here): the host's part and no more. It creates the
// FloodArea toolbox, lists its tools, takes the tool "Durchfluss", fills its parameters from the command line in
// ParameterInfo's order ("" leaves an optional one empty, several rasters are separated by ";"), validates and runs it,
// printing the messages of both.
using System;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geoprocessing;
using FloodAreaTools;

namespace ArcToolbox
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            IGPFunctionFactory toolbox = new FAToolBox();
            Console.WriteLine(toolbox.Name + ":");
            IEnumGPName names = toolbox.GetFunctionNames();
            for (IGPName name = names.Next(); name != null; name = names.Next())
                Console.WriteLine("  " + name.Name + " - " + name.DisplayName);

            IGPFunction tool = toolbox.GetFunction("Durchfluss");
            if (tool == null) return 1;
            IArray parameters = tool.ParameterInfo;
            for (int i = 0; i < parameters.Count; i++)
            {
                IGPParameter3 parameter = (IGPParameter3)parameters.get_Element(i);
                ((IGPParameterEdit3)parameter).Value = parameter.DataType.CreateValue(i < args.Length ? args[i] : "");
                Console.WriteLine(parameter.DisplayName + ": " + parameter.Value.GetAsText());
            }
            IGPMessages messages = tool.Validate(parameters, true, null);
            for (int i = 0; i < messages.Count; i++) Console.WriteLine(messages.GetMessage(i).Description);
            if (((IGPMessage)messages).IsError()) return 1;
            messages = new GPMessagesClass();
            tool.Execute(parameters, null, null, messages);
            for (int i = 0; i < messages.Count; i++) Console.WriteLine(messages.GetMessage(i).Description);
            if (((IGPMessage)messages).IsError()) return 1;
            Console.WriteLine(tool.DisplayName + ": done");
            return 0;
        }
    }
}
