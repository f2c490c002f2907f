using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace EncodeAssemblies
{
    /// <summary>
    /// Gives the runtime the program's assemblies that it does not find in the program folder, from an
    /// encoded archive beside the program. The archive's encoding is not part of these sources, so nothing is
    /// ever read from it: without the file the assemblies load from the program folder as usual, and with it
    /// each assembly asked for is traced as not loadable from the archive.
    /// </summary>
    public class AssemblyArchiveLoader
    {
        private readonly string _archivePath;

        /// <summary>A relative path is taken from the program folder.</summary>
        public AssemblyArchiveLoader(string archivePath)
        {
            _archivePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, archivePath);
        }

        public void RegisterAssemblyResolver()
        {
            AppDomain.CurrentDomain.AssemblyResolve += ResolveAssembly;
        }

        private Assembly ResolveAssembly(object sender, ResolveEventArgs args)
        {
            if (File.Exists(_archivePath))
                Trace.TraceWarning("{0} cannot be loaded from the encoded archive {1}: no decoder is built in", args.Name, _archivePath);
            return null;
        }
    }
}
