/*
 * Loads plug-in DLLs from the directory of the running assembly, naming each by file name without
 * the .dll extension. It then either creates an instance of a named class or calls that class's
 * getToolInfos method. Failures are shown to the user in a message box and turn into a null
 * result, so callers must check for null.
 */
using System;
using System.Reflection;

using System.Windows.Forms;
using System.IO;

namespace FloodAreaTools
{
    class DllTools
    {

        /// <summary>
        /// Builds the path from the executing assembly's directory plus aName.dll. CreateInstance
        /// uses the parameterless constructor and returns null without throwing if className is not
        /// in that assembly. Any exception, such as a missing file, shows a warning naming the DLL
        /// and, once info was set, the searched directory.
        /// </summary>
        public static object getClassFromAssembly(String aName, String className)
        {
            FileInfo info = null;
            try
            {
                info = new FileInfo(Assembly.GetExecutingAssembly().Location);
                return Assembly.LoadFrom(info.DirectoryName + Path.DirectorySeparatorChar + aName + ".dll").CreateInstance(className);
            }
            catch
            {
                String message = "Die DLL: " + aName + ".dll konnte nicht gefunden werden.";
                if (info != null) message += "\nSuchpfad ist: " + info.DirectoryName + Path.DirectorySeparatorChar;
                message += "\n\nBestimmte Funktionen der ToolBox stehen daher nicht zu Verfügung...";
                MessageBox.Show(message, "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return null;           
        }

        /// <summary>
        /// Scans the DLL's types for a class whose full name equals ClassName. It invokes the first
        /// public method named getToolInfos with no arguments, passing the Type object as target,
        /// and returns that result. It returns null when no such class or method exists.
        /// </summary>
        public static object getInfosFromOtherClass(String AssemblyName, String ClassName)
        {
            try
            {
                FileInfo info = new FileInfo(Assembly.GetExecutingAssembly().Location);
                Assembly assembly = Assembly.LoadFrom(info.DirectoryName + Path.DirectorySeparatorChar + AssemblyName + ".dll");
                if (assembly != null)
                {
                    Type[] types = assembly.GetTypes();
                    for (int i = 0; i < types.GetLength(0); i++)
                    {
                        Type type = types[i];
                        if (type.FullName.Equals(ClassName) && type.IsClass)
                        {
                            MethodInfo[] tmInfos = type.GetMethods();
                            for (Int32 j = 0; j < tmInfos.GetLength(0); j++)
                            {
                                MethodInfo tmInfo = tmInfos[j];
                                if (tmInfo.Name.Equals("getToolInfos"))
                                {
                                    return tmInfo.Invoke(type, null);                                   
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n" + ex.StackTrace, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return null;

        }
    }
}
