/*
 * Resolves assemblies that the runtime cannot find by serving deflate-compressed copies embedded
 * as manifest resources in the executing assembly. Attach hooks ResolveAssembly to the current
 * AppDomain's AssemblyResolve event, and only the first call does so. Each resolve request goes
 * through three checks in turn: a cache of names that already failed, then any loaded assembly
 * with the same simple name and culture, and only then the embedded resources. The two static
 * tables map a lowercased simple name to resource names, one table for assembly images and one for
 * optional debug symbols.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Threading;


namespace Costura
{
  static class AssemblyLoader
  {
    /// <summary>
    /// Guards nullCache, because AssemblyResolve can be raised from several threads at once.
    /// </summary>
    static object nullCacheLock = new object();
    /// <summary>
    /// Holds full requested names, as given in ResolveEventArgs.Name, that had no embedded copy;
    /// only the keys matter, and the value is always true.
    /// </summary>
    static Dictionary<string, bool> nullCache = new Dictionary<string, bool>();
    /// <summary>
    /// Keys are lowercase simple names; values are manifest resource names ending in .compressed,
    /// which LoadStream inflates before use.
    /// </summary>
    static Dictionary<string, string> assemblyNames = new Dictionary<string, string>();
    /// <summary>
    /// Uses the same keys as assemblyNames but holds only entries that ship a symbol file; an
    /// assembly with no entry here is loaded without symbols.
    /// </summary>
    static Dictionary<string, string> symbolNames = new Dictionary<string, string>();

    /// <summary>
    /// Fills both tables before any resolve can run; only two entries, costura and ffmediatoolkit,
    /// also carry symbols.
    /// </summary>
    static AssemblyLoader()
    {
      assemblyNames.Add("costura", "costura.costura.dll.compressed");
      symbolNames.Add("costura", "costura.costura.pdb.compressed");
      assemblyNames.Add("ffmediatoolkit", "costura.ffmediatoolkit.dll.compressed");
      symbolNames.Add("ffmediatoolkit", "costura.ffmediatoolkit.pdb.compressed");
      assemblyNames.Add("ffmpeg.autogen", "costura.ffmpeg.autogen.dll.compressed");
      assemblyNames.Add("gdal_csharp", "costura.gdal_csharp.dll.compressed");
      assemblyNames.Add("gdalconst_csharp", "costura.gdalconst_csharp.dll.compressed");
      assemblyNames.Add("ionic.zip", "costura.ionic.zip.dll.compressed");
      assemblyNames.Add("log4net", "costura.log4net.dll.compressed");
      assemblyNames.Add("ogr_csharp", "costura.ogr_csharp.dll.compressed");
      assemblyNames.Add("osr_csharp", "costura.osr_csharp.dll.compressed");
      assemblyNames.Add("stdole", "costura.stdole.dll.compressed");
      assemblyNames.Add("system.buffers", "costura.system.buffers.dll.compressed");
      assemblyNames.Add("system.diagnostics.diagnosticsource", "costura.system.diagnostics.diagnosticsource.dll.compressed");
      assemblyNames.Add("system.memory", "costura.system.memory.dll.compressed");
      assemblyNames.Add("system.numerics.vectors", "costura.system.numerics.vectors.dll.compressed");
      assemblyNames.Add("system.runtime.compilerservices.unsafe", "costura.system.runtime.compilerservices.unsafe.dll.compressed");
    }

    /// <summary>
    /// Maps a null culture to the empty string, which is also the invariant culture's Name, so the
    /// two compare equal.
    /// </summary>
    static string CultureToString(CultureInfo culture)
    {
      if (culture == null)
      {
        return "";
      }
      return culture.Name;
    }

    /// <summary>
    /// Matches by simple name and culture only, ignoring version and public key token, so a request
    /// for version 2.0 returns an already loaded 1.0 of the same name.
    /// </summary>
    static Assembly ReadExistingAssembly(AssemblyName name)
    {
      var currentDomain = AppDomain.CurrentDomain;
      var loadedAssemblies = currentDomain.GetAssemblies();

      foreach (var assembly in loadedAssemblies)
      {
        var assemblyName = assembly.GetName();

        if (string.Equals(assemblyName.Name, name.Name, StringComparison.InvariantCultureIgnoreCase)
            && string.Equals(CultureToString(assemblyName.CultureInfo), CultureToString(name.CultureInfo), StringComparison.InvariantCultureIgnoreCase))
        {
          return assembly;
        }
      }

      return null;
    }

    static void CopyTo(Stream source, Stream destination)
    {
      // 81920 bytes keeps the buffer below the 85000-byte large object heap threshold.
      var buffer = new byte[81920];
      int read;

      while ((read = source.Read(buffer, 0, buffer.Length)) != 0)
      {
        destination.Write(buffer, 0, read);
      }
    }

    /// <summary>
    /// Names ending in .compressed are inflated fully into a MemoryStream before the resource and
    /// deflate streams are disposed; any other name returns the raw resource stream, which is null
    /// when no such resource exists.
    /// </summary>
    static Stream LoadStream(string fullName)
    {
      var thisAssembly = Assembly.GetExecutingAssembly();

      if (fullName.EndsWith(".compressed"))
      {
        using (var compressedStream = thisAssembly.GetManifestResourceStream(fullName))
        using (var deflateStream = new DeflateStream(compressedStream, CompressionMode.Decompress))
        {
          var memoryStream = new MemoryStream();
          CopyTo(deflateStream, memoryStream);
          // The rewind is needed because ReadStream reads from the current position and sizes its
          // buffer from Length.
          memoryStream.Position = 0;

          return memoryStream;
        }
      }

      return thisAssembly.GetManifestResourceStream(fullName);
    }

    /// <summary>
    /// Returns null when the key is absent, which ReadFromEmbeddedResources treats as not embedded.
    /// </summary>
    static Stream LoadStream(Dictionary<string, string> resourceNames, string name)
    {
      if (resourceNames.TryGetValue(name, out var resourceName))
      {
        return LoadStream(resourceName);
      }

      return null;
    }

    /// <summary>
    /// The buffer is sized from Length, so the stream must be seekable, as the MemoryStream from
    /// LoadStream is.
    /// </summary>
    static byte[] ReadStream(Stream stream)
    {
      var buffer = new byte[stream.Length];
      stream.Read(buffer, 0, buffer.Length);
      return buffer;
    }

    /// <summary>
    /// Builds the table key: a neutral request named Log4Net becomes log4net, while a de-DE
    /// satellite request becomes de-DE.log4net, with the culture part left as it is.
    /// </summary>
    static Assembly ReadFromEmbeddedResources(Dictionary<string, string> assemblyNames, Dictionary<string, string> symbolNames, AssemblyName requestedAssemblyName)
    {
      var assemblyName = requestedAssemblyName.Name.ToLowerInvariant();
      if (requestedAssemblyName.CultureInfo != null && !string.IsNullOrEmpty(requestedAssemblyName.CultureInfo.Name))
      {
        assemblyName = requestedAssemblyName.CultureInfo.Name + "." + assemblyName;
      }

      byte[] assemblyData;
      using (var stream = LoadStream(assemblyNames, assemblyName))
      {
        if (stream == null)
        {
          return null;
        }
        assemblyData = ReadStream(stream);
      }

      // The symbols are optional; when a symbol resource exists, both images are passed to
      // Assembly.Load together.
      using (var stream = LoadStream(symbolNames, assemblyName))
      {
        if (stream != null)
        {
          var symbolData = ReadStream(stream);
          return Assembly.Load(assemblyData, symbolData);
        }
      }

      return Assembly.Load(assemblyData);
    }
    /// <summary>
    /// Returns null for a cached miss, an already loaded match, or a freshly loaded embedded copy,
    /// in that order; when the embedded copy is missing and the request is retargetable, it returns
    /// the result of a normal load by name.
    /// </summary>
    public static Assembly ResolveAssembly(object sender, ResolveEventArgs e)
    {
      lock (nullCacheLock)
      {
        if (nullCache.ContainsKey(e.Name))
        {
          return null;
        }
      }

      // Parsing e.Name yields the simple name and culture used for both the loaded-assembly scan
      // and the resource key.
      var requestedAssemblyName = new AssemblyName(e.Name);
      var existingAssembly = ReadExistingAssembly(requestedAssemblyName);
      if (existingAssembly != null)
      {
        return existingAssembly;
      }

      var assembly = ReadFromEmbeddedResources(assemblyNames, symbolNames, requestedAssemblyName);
      if (assembly == null)
      {
        // The miss is cached before the retargetable fallback, so later requests for this name
        // return null at once even if the fallback succeeds now.
        lock (nullCacheLock)
        {
          nullCache[e.Name] = true;
        }

        if ((requestedAssemblyName.Flags & AssemblyNameFlags.Retargetable) != 0)
        {
          assembly = Assembly.Load(requestedAssemblyName);
        }
      }

      return assembly;
    }

    /// <summary>
    /// Is 0 until the first Attach and 1 afterwards; it is only changed through Interlocked.
    /// </summary>
    static int isAttached;
    public static void Attach()
    {
      // The atomic exchange makes check-and-set one step, so repeated or concurrent calls
      // subscribe the handler only once; a second subscription would run every resolve twice.
      if (Interlocked.Exchange(ref isAttached, 1) == 1)
      {
        return;
      }

      var currentDomain = AppDomain.CurrentDomain;
      currentDomain.AssemblyResolve += ResolveAssembly;
    }
  }
}
