using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Jalterex.Mapping
{
    /// <summary>
    /// Provides jalterex icons information 
    /// </summary>
    public sealed class IconFactory
    {
        /// <summary>
        /// Instance of iconfactory object
        /// </summary>
        private static IconFactory _instance;

        /// <summary>
        /// Path to base directory of jalterex symbols
        /// </summary>
        private readonly string _basePath = GetDefaultBasePath(new Version(3, 2));

        /// <summary>
        /// Sub-directory of jalterex active symbols
        /// </summary>
        private const string ActiveSymbolsSubDirectory = "Active";

        /// <summary>
        /// Sub-directory of jalterex passive symbols
        /// </summary>
        private const string PasiveSymbolsSubDirectory = "Pasive";

        /// <summary>
        /// Path to base directory of jalterex modern symbols
        /// </summary>
        private const string ModernSymbolsSubDirectory = "Modern";

        /// <summary>
        /// Path to base directory of jalterex modern active symbols
        /// </summary>
        private const string ModernActiveSymbolsSubDirectory = @"Modern\ModernActive";

        /// <summary>
        /// Path to base directory of jalterex modern pasive symbols
        /// </summary>
        private const string ModernPasiveSymbolsSubDirectory = @"Modern\ModernPasive";

        /// <summary>
        /// Indicator if enumaration is done
        /// </summary>
        private int _isInitialized;

        /// <summary>
        /// Prevents a default instance of the <see cref="IconFactory"/> class from being created.
        /// </summary>
        private IconFactory()
        {
        }

        /// <summary>
        /// Gets the default path to jalterex icons
        /// </summary>
        /// <param name="version">Jalterex icons version number</param>
        /// <returns>Path to jalterex icons</returns>
        private static string GetDefaultBasePath(Version version)
        {
            // CommonApplicationData can come back empty. A fresh random folder under the temp path
            // is used then, and the symbols are copied there instead.
            string commonApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            if (string.IsNullOrEmpty(commonApplicationData))
            {
                return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            }

            // With version 3.2 this yields <CommonApplicationData>\Jalterex\Tavl\v3.2\Symbols,
            // since Version.ToString gives "3.2".
            return Path.Combine(commonApplicationData, string.Concat(@"Jalterex\Tavl\v", version, @"\Symbols"));
        }

        /// <summary>
        /// Gets the IconFactory instance
        /// </summary>
        public static IconFactory Instance
        {
            get
            {
                // Created on first access and reused after that.
                return _instance ?? (_instance = new IconFactory());
            }
        }

        /// <summary>
        /// Gets the base path of jalterex icons
        /// </summary>
        public string BasePath
        {
            get
            {
                return this._basePath;
            }
        }

        /// <summary>
        /// Copies all symbols from <see cref="SymbolsSource"/> to the base path once
        /// </summary>
        public void Initialize()
        {
            // The flag flips from 0 to 1 atomically, so only the first caller copies. The flag is
            // set before copying, so a copy that throws is not retried on later calls.
            if (Interlocked.CompareExchange(ref this._isInitialized, 1, 0) == 0)
            {
                SymbolExtensions.Copy(SymbolsSource, this.BasePath);
            }
        }

        /// <summary>
        /// Copies symbols from <paramref name="source"/> to <paramref name="destinationPath"/>
        /// </summary>
        /// <param name="source">Directory of symbols</param>
        /// <param name="destinationPath">Destination path</param>
        /// <param name="colorDepth">Icon color depth</param>
        /// <param name="format">String format for copied symbols name</param>
        /// <param name="recursive">Should copy recursively</param>
        public void Copy(string source, string destinationPath, long colorDepth = -1, bool recursive = true, string format = "{0}")
        {
            // A relative source is taken under SymbolsSource. A rooted source replaces it, because
            // Path.Combine ignores earlier parts when a later one is rooted.
            source = Path.Combine(SymbolsSource, source);
            SymbolExtensions.Copy(source, destinationPath, colorDepth, recursive, format);
        }

        /// <summary>
        /// Gets the base symbols path by <paramref name="symbolSet"/> value
        /// </summary>
        /// <param name="symbolSet">Symbols set</param>
        /// <returns>Symbols base path</returns>
        public string GetBasePath(SymbolSet symbolSet)
        {
            switch (symbolSet)
            {
                // Small sets share the directory of their full-size set. Only the file names
                // differ.
                case SymbolSet.Active:
                case SymbolSet.ActiveSmall:
                    return Path.Combine(this.BasePath, ActiveSymbolsSubDirectory);

                case SymbolSet.Pasive:
                case SymbolSet.PasiveSmall:
                    return Path.Combine(this.BasePath, PasiveSymbolsSubDirectory);

                case SymbolSet.Modern:
                    return Path.Combine(this.BasePath, ModernSymbolsSubDirectory);

                case SymbolSet.ActiveModern:
                    return Path.Combine(this.BasePath, ModernActiveSymbolsSubDirectory);

                case SymbolSet.PasiveModern:
                    return Path.Combine(this.BasePath, ModernPasiveSymbolsSubDirectory);

                // Default, DefaultSmall and unknown values use the base path itself.
                default:
                    return this.BasePath;
            }
        }

        /// <summary>
        /// Source path of symbols
        /// </summary>
        private static readonly string SymbolsSource = Path.Combine(Application.StartupPath, ("Symbols"));
    }
}
