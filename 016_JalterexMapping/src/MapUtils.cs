/*
 * Fills the per-symbol file name tables when the type loads, then copies the symbol images under
 * the startup Symbols folder into a new temporary folder as BMP and PNG files, and builds tables
 * of those copies' file names; the folder is deleted when the process exits. It also finds map
 * plugins: ScanForMaps loads matching assemblies and lists concrete IInterMap types,
 * CheckForConflicts keeps one type per plugin name and drops conflicting or unsupported ones, and
 * GetAvailableMaps creates, initializes and returns those reporting Available, keyed by ID. Every
 * member is static, so the conversion runs once per process, before the first use of any static
 * field, property or method.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Globalization;
using Jalterex.Logging;

namespace Jalterex.Mapping
{
	/// <summary>
	/// Utility class for working with Maps
	/// </summary>
	public class MapUtils
	{
		#region Variables

		/// <summary>
		/// Folder names are joined under DefaultSymbolsDirectory for sources and under
		/// CompatibleDefaultSymbolsDirectory for the copies.
		/// </summary>
		public const string SymbolsSubDirectory = @"Symbols";
	    public const string ActiveSymbolsSubDirectory = @"Active";
	    public const string PasiveSymbolsSubDirectory = @"Pasive";
        public const string ModernSymbolsSubDirectory = @"Modern";
        /// <summary>
        /// Sources are read from these nested Modern folders, but ConvertAllPictures copies them
        /// into the plain Active and Pasive folders of the temporary directory, next to the classic
        /// files.
        /// </summary>
        public const string ActiveModernSymbolsSubDirectory = @"Modern/ModernActive";
        public const string PasiveModernSymbolsSubDirectory = @"Modern/ModernPasive";

        /// <summary>
        /// Plugin file names lose this prefix to give a map name, and GetAvailableMaps logs load
        /// errors only for files containing it.
        /// </summary>
        const string Prefix = "Jalterex.Mapping.";
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		public static readonly string DefaultSymbolsDirectory = Path.Combine(Application.StartupPath, SymbolsSubDirectory);
		/// <summary>
		/// Set once by ConvertAllPictures to a randomly named folder under the temp path, so each
		/// process has its own copies.
		/// </summary>
		public static string CompatibleDefaultSymbolsDirectory;

		/// <summary>
		/// Source file names per symbol, relative to a symbols folder; the _compatible tables below
		/// hold only bare file names of the copies in CompatibleDefaultSymbolsDirectory.
		/// </summary>
		private static Dictionary<Symbol, string> _symbolNames;
        private static Dictionary<Symbol, string> _symbolNamesModern;
		private static Dictionary<Symbol, string> _symbolNamesSmall;
		private static Dictionary<Symbol, string> _compatibleSymbolNamesBmp;
        private static Dictionary<Symbol, string> _compatibleSymbolNamesPng;
		private static Dictionary<Symbol, string> _compatibleSymbolNamesSmallBmp;
		private static Dictionary<Symbol, string> _compatibleSymbolNamesSmallPng;
        /// <summary>
        /// Falls back to the classic PNG table when too few modern files are found.
        /// </summary>
        private static Dictionary<Symbol, string> _compatibleSymbolNamesModernPng;
        /// <summary>
        /// Refers to the same dictionary as _compatibleSymbolNamesBmp, since modern symbols get no
        /// BMP copies.
        /// </summary>
        private static Dictionary<Symbol, string> _compatibleSymbolNamesModernBmp;

		/// <summary>
		/// The three name tables must be filled before ConvertAllPictures reads them, and the exit
		/// handler is registered only after the temporary folder exists.
		/// </summary>
		static MapUtils()
		{
			_symbolNames = new Dictionary<Symbol, string>(Enum.GetValues(typeof(Symbol)).Length);
		    _symbolNames[Symbol.East] = "GREENE.ICO";
			_symbolNames[Symbol.North] = "GREENN.ICO";
			_symbolNames[Symbol.NorthEast] = "GREENNE.ICO";
			_symbolNames[Symbol.NorthWest] = "GREENNW.ICO";
			_symbolNames[Symbol.South] = "GREENS.ICO";
			_symbolNames[Symbol.SouthEast] = "GREENSE.ICO";
			_symbolNames[Symbol.SouthWest] = "GREENSW.ICO";
			_symbolNames[Symbol.West] = "GREENW.ICO";
			_symbolNames[Symbol.GreenDot] = "GREENDOT.ICO";
            _symbolNames[Symbol.RedDot] = "REDDOT.ICO";
            _symbolNames[Symbol.YellowDot] = "YELLOWDOT.ICO";
            // Default and GreenDot share a source file, so both resolve to the same converted
            // copy.
            _symbolNames[Symbol.Default] = "GREENDOT.ICO";
		    // Every integer value from Stop001 through Stop999, named or not, gets an entry built
		    // from that value: a symbol whose value is 7 gives STOP_007.png. The same stop names
		    // appear in all three tables.
		    for (Symbol symbol = Symbol.Stop001; symbol <= Symbol.Stop999; symbol++)
		    {
				_symbolNames[symbol] = string.Format("STOP_{0:000}.png", (int)symbol);
		    }

            _symbolNamesModern = new Dictionary<Symbol, string>(Enum.GetValues(typeof(Symbol)).Length);			
            _symbolNamesModern[Symbol.East] = "GREENEMODERN.png";
            _symbolNamesModern[Symbol.North] = "GREENNMODERN.png";
            _symbolNamesModern[Symbol.NorthEast] = "GREENNEMODERN.png";
            _symbolNamesModern[Symbol.NorthWest] = "GREENNWMODERN.png";
            _symbolNamesModern[Symbol.South] = "GREENSMODERN.png";
            _symbolNamesModern[Symbol.SouthEast] = "GREENSEMODERN.png";
            _symbolNamesModern[Symbol.SouthWest] = "GREENSWMODERN.png";
            _symbolNamesModern[Symbol.West] = "GREENWMODERN.png";
            _symbolNamesModern[Symbol.GreenDot] = "GREENDOTMODERN.png";
            _symbolNamesModern[Symbol.RedDot] = "REDDOTMODERN.png";
            _symbolNamesModern[Symbol.YellowDot] = "YELLOWDOTMODERN.png";
            _symbolNamesModern[Symbol.Default] = "GREENDOTMODERN.png";

            for (Symbol symbol = Symbol.Stop001; symbol <= Symbol.Stop999; symbol++)
            {
                _symbolNamesModern[symbol] = string.Format("STOP_{0:000}.png", (int)symbol);
            }

		    _symbolNamesSmall = new Dictionary<Symbol, string>(Enum.GetValues(typeof(Symbol)).Length);
			_symbolNamesSmall[Symbol.East] = "GREENESMALL.ICO";
			_symbolNamesSmall[Symbol.North] = "GREENNSMALL.ICO";
			_symbolNamesSmall[Symbol.NorthEast] = "GREENNESMALL.ICO";
			_symbolNamesSmall[Symbol.NorthWest] = "GREENNWSMALL.ICO";
			_symbolNamesSmall[Symbol.South] = "GREENSSMALL.ICO";
			_symbolNamesSmall[Symbol.SouthEast] = "GREENSESMALL.ICO";
			_symbolNamesSmall[Symbol.SouthWest] = "GREENSWSMALL.ICO";
			_symbolNamesSmall[Symbol.West] = "GREENWSMALL.ICO";
			_symbolNamesSmall[Symbol.GreenDot] = "GREENDOTSMALL.ICO";
            _symbolNamesSmall[Symbol.RedDot] = "REDDOTSMALL.ICO";
            _symbolNamesSmall[Symbol.YellowDot] = "YELLOWDOTSMALL.ICO";
            _symbolNamesSmall[Symbol.Default] = "GREENDOTSMALL.ICO";
			for (Symbol symbol = Symbol.Stop001; symbol <= Symbol.Stop999; symbol++)
			{
				_symbolNamesSmall[symbol] = string.Format("STOP_{0:000}.png", (int)symbol);
			}

		    IconFactory.Instance.Initialize();
		    ConvertAllPictures();
			// Removes the temporary folder and everything in it when the process ends.
			AppDomain.CurrentDomain.ProcessExit += CurrentDomain_ProcessExit;
		}

		private static void ConvertAllPictures()
		{
			var path = Path.GetRandomFileName();
			CompatibleDefaultSymbolsDirectory = Path.Combine(Path.GetTempPath(), path);

			// Classic symbols are converted from the Symbols root into the temporary root; the
			// "{0}" format keeps the source name and only the extension changes, so GREENE.ICO
			// yields GREENE.bmp and GREENE.png.
			var convertedPictures = ConvertPicturesInternal(_symbolNames, DefaultSymbolsDirectory, CompatibleDefaultSymbolsDirectory, 24, "{0}");
			_compatibleSymbolNamesPng = convertedPictures[CompatibleSymbolFormat.Png];
            _compatibleSymbolNamesModernBmp = _compatibleSymbolNamesBmp = convertedPictures[CompatibleSymbolFormat.Bmp];

            // Modern PNGs are copied unchanged; the returned table lists only symbols whose source
            // file existed.
            _compatibleSymbolNamesModernPng = CollectModernSymbols(_symbolNamesModern, Path.Combine(DefaultSymbolsDirectory, ModernSymbolsSubDirectory), CompatibleDefaultSymbolsDirectory);
            // With fewer than 12 modern files found, modern PNG lookups use the classic PNG names
            // instead.
            if (_compatibleSymbolNamesModernPng.Count < 12)
            {
                _compatibleSymbolNamesModernPng = _compatibleSymbolNamesPng;
            }
            
            // The returned tables are discarded; these calls only place files on disk, under the
            // same names as in the root modern table.
            CollectModernSymbols(_symbolNamesModern, Path.Combine(DefaultSymbolsDirectory, ActiveModernSymbolsSubDirectory), Path.Combine(CompatibleDefaultSymbolsDirectory, ActiveSymbolsSubDirectory));
            CollectModernSymbols(_symbolNamesModern, Path.Combine(DefaultSymbolsDirectory, PasiveModernSymbolsSubDirectory), Path.Combine(CompatibleDefaultSymbolsDirectory, PasiveSymbolsSubDirectory));

			// Small symbols go into the same folder as the classic ones. Their names differ except
			// for the stop entries, whose STOP_nnn sources are converted again to the same output
			// files.
			convertedPictures = ConvertPicturesInternal(_symbolNamesSmall, DefaultSymbolsDirectory, CompatibleDefaultSymbolsDirectory, 24, "{0}");
			_compatibleSymbolNamesSmallBmp = convertedPictures[CompatibleSymbolFormat.Bmp];
            _compatibleSymbolNamesSmallPng = convertedPictures[CompatibleSymbolFormat.Png];

		    // The Active and Pasive variants of both sets are converted into matching subfolders.
		    // Only files are produced, so callers reach them by joining the subfolder name with
		    // names from the root tables.
		    ConvertPicturesInternal(_symbolNames, Path.Combine(DefaultSymbolsDirectory, ActiveSymbolsSubDirectory), Path.Combine(CompatibleDefaultSymbolsDirectory, ActiveSymbolsSubDirectory), 24, "{0}");
		    ConvertPicturesInternal(_symbolNamesSmall, Path.Combine(DefaultSymbolsDirectory, ActiveSymbolsSubDirectory), Path.Combine(CompatibleDefaultSymbolsDirectory, ActiveSymbolsSubDirectory), 24, "{0}");
		    ConvertPicturesInternal(_symbolNames, Path.Combine(DefaultSymbolsDirectory, PasiveSymbolsSubDirectory), Path.Combine(CompatibleDefaultSymbolsDirectory, PasiveSymbolsSubDirectory), 24, "{0}");
		    ConvertPicturesInternal(_symbolNamesSmall, Path.Combine(DefaultSymbolsDirectory, PasiveSymbolsSubDirectory), Path.Combine(CompatibleDefaultSymbolsDirectory, PasiveSymbolsSubDirectory), 24, "{0}");
		}

		/// <summary>
		/// Converts pictures from source path to destination path as pictures names were specified in the parameter.
		/// </summary>
		/// <param name="symbols">Pictures to be converted</param>
		/// <param name="sourcePath">Source path of pictures</param>
		/// <param name="destinationPath">Destination path of pictures</param>
		/// <param name="colorDepth">Converted picture color depth value</param>
		/// <param name="fileNameFormat">Converted picture file name format</param>
		/// <returns>Dictionary of converted pictures</returns>
		public static Dictionary<Symbol, string> ConvertPictures(Dictionary<Symbol, string> symbols, string sourcePath, string destinationPath, long colorDepth, string fileNameFormat)
		{
            Dictionary<Symbol, string> compatibleSymbols = new Dictionary<Symbol, string>(Enum.GetValues(typeof(CompatibleSymbolFormat)).Length * symbols.Count);

			// If the destination cannot be created, the empty table is returned and nothing is
			// converted.
			if (!Directory.Exists(destinationPath))
			{
				try
				{
					Directory.CreateDirectory(destinationPath);
				}
				catch (Exception ex)
				{
                    Log.Error("In ConvertPictures, while trying to create directory: " + destinationPath, ex);
					return compatibleSymbols;
				}
			}

            // Looked up once and reused for every file. The image is encoded through it with the
            // requested ColorDepth before being written out.
            ImageCodecInfo pngCodec = GetImageCodec(ImageFormat.Gif);
			var encParams = new EncoderParameters(1);
			encParams.Param[0] = new EncoderParameter(Encoder.ColorDepth, colorDepth);

			foreach (var symbol in symbols.Keys)
			{
				var origFile = Path.Combine(sourcePath, symbols[symbol]);
				// With fileNameFormat "x_{0}" and source "REDDOT.ICO", the output is
				// "x_REDDOT.bmp" in destinationPath.
				var convFile = Path.ChangeExtension(Path.Combine(destinationPath, string.Format(CultureInfo.InvariantCulture, fileNameFormat, symbols[symbol])), ".bmp");

				// A missing source writes no file, but its name is still recorded below.
				if (File.Exists(origFile))
				{
					try
					{
                        Bitmap im;
                        // Icons are read at 16x16, and pixels that are exactly transparent black
                        // become opaque white.
                        if( string.Equals( Path.GetExtension( origFile ), ".ico", StringComparison.OrdinalIgnoreCase ) ) {
                            using( var icon = new Icon( origFile, new Size( 16, 16 ) ) ) {
                                im = icon.ToBitmap();
                            }
                            var buildInTransparentColor = Color.FromArgb( 0, 0, 0, 0 );
                            for( int i = 0; i < im.Width; i++ ) {
                                for( int j = 0; j < im.Height; j++ ) {
                                    if( im.GetPixel( i, j ) == buildInTransparentColor ) {
                                        im.SetPixel( i, j, Color.White );
                                    }
                                }
                            }
                        } else {
                            im = new Bitmap(origFile);
                        }
                        // The bitmap is round-tripped through memory with the encoder settings,
                        // then saved as BMP. The reloaded bitmap reads from the stream, so it is
                        // saved and disposed inside the using block while the stream is still
                        // open.
                        using( MemoryStream ms = new MemoryStream( ) ) {
                            im.Save(ms, pngCodec, encParams);
                            im.Dispose();
                            im = new Bitmap(ms);
                            im.Save(convFile, ImageFormat.Bmp);
                            im.Dispose();
                        }
					}
                    catch( Exception ex ) {
                        // A failure on one file is logged and the loop moves on to the next
                        // symbol.
                        Log.Error( "In ConvertPictures, while trying to convert picture: " + origFile + " to: " + convFile, ex );
                    }
				}

				// Recorded whether or not the source existed or the conversion succeeded, so the
				// table always has one entry per input symbol.
				compatibleSymbols[symbol] = Path.GetFileName(convFile);
			}
			
			return compatibleSymbols;
		}

		/// <summary>
		/// Works like ConvertPictures but also writes a PNG next to each BMP, and returns both name
		/// tables keyed by CompatibleSymbolFormat.
		/// </summary>
		private static Dictionary<CompatibleSymbolFormat, Dictionary<Symbol, string>> ConvertPicturesInternal(Dictionary<Symbol, string> symbols, string sourcePath, string destinationPath, long colorDepth, string fileNameFormat)
		{
			Dictionary<CompatibleSymbolFormat, Dictionary<Symbol, string>> result = new Dictionary<CompatibleSymbolFormat, Dictionary<Symbol, string>>(Enum.GetValues(typeof(CompatibleSymbolFormat)).Length);
            Dictionary<Symbol, string> compatibleSymbolsBmp = new Dictionary<Symbol, string>(symbols.Count);
			Dictionary<Symbol, string> compatibleSymbolsPng = new Dictionary<Symbol, string>(symbols.Count);
			if (!Directory.Exists(destinationPath))
			{
				try
				{
					Directory.CreateDirectory(destinationPath);
				}
				catch (Exception ex)
				{
                    Log.Error("In ConvertPictures, while trying to create directory: " + destinationPath, ex );
					// On this path the returned dictionary holds neither the Bmp nor the Png key.
					return result;
				}
			}

            ImageCodecInfo pngCodec = GetImageCodec(ImageFormat.Gif);
            var encParams = new EncoderParameters(1);
            encParams.Param[0] = new EncoderParameter(Encoder.ColorDepth, colorDepth);

			foreach (var symbol in symbols.Keys)
			{
				var origFile = Path.Combine(sourcePath, symbols[symbol]);
                var convFile = Path.ChangeExtension(Path.Combine(destinationPath, string.Format(CultureInfo.InvariantCulture, fileNameFormat, symbols[symbol])), ".bmp");

                if (File.Exists(origFile))
                {
                    try
                    {
                        Bitmap im;
                        if (string.Equals(Path.GetExtension(origFile), ".ico", StringComparison.OrdinalIgnoreCase))
                        {
							using (var icon = new Icon(origFile, new Size(16, 16)))
							{
								im = icon.ToBitmap();
							}
                            var buildInTransparentColor = Color.FromArgb(0, 0, 0, 0);
                            for (int i = 0; i < im.Width; i++)
                            {
                                for (int j = 0; j < im.Height; j++)
                                {
                                    if (im.GetPixel(i, j) == buildInTransparentColor)
                                    {
                                        im.SetPixel(i, j, Color.White);
                                    }
                                }
                            }
                        }
                        else
                        {
                            im = new Bitmap(origFile);
                        }
                        using (MemoryStream ms = new MemoryStream())
                        {
                            im.Save(ms, pngCodec, encParams);
                            im.Dispose();
                            im = new Bitmap(ms);
                            // Save as bmp
                            im.Save(convFile, ImageFormat.Bmp);
                            // Save as png with white made transparent
                            im.MakeTransparent(Color.White);
                            im.Save(Path.ChangeExtension(convFile, ".png"), ImageFormat.Png);
                            im.Dispose();
                        }
                    }
                    catch (Exception ex)
					{
                        Log.Error("In ConvertPictures, while trying to convert picture: " + origFile + " to: " + convFile, ex);
					}
				}
                
                compatibleSymbolsBmp[symbol] = Path.GetFileName(convFile);
                // The PNG name is derived from the BMP name, so the two tables differ only in
                // extension.
                compatibleSymbolsPng[symbol] = Path.GetFileName(Path.ChangeExtension(convFile, ".png"));
			}
            result[CompatibleSymbolFormat.Bmp] = compatibleSymbolsBmp;
			result[CompatibleSymbolFormat.Png] = compatibleSymbolsPng;

			return result;
		}

        /// <summary>
        /// Copies files without converting them and never overwrites an existing destination file,
        /// so the first copy made in the process stays.
        /// </summary>
        private static Dictionary<Symbol, string> CollectModernSymbols(Dictionary<Symbol, string> symbols, string sourcePath, string destinationPath)
        {
            var result = new Dictionary<Symbol, string>(symbols.Count);

            if (!Directory.Exists(destinationPath))
            {
                try
                {
                    Directory.CreateDirectory(destinationPath);
                }
                catch (Exception ex)
                {
                    Log.Error("In ConvertPictures, while trying to create directory: " + destinationPath, ex);
                    // On this path the table is empty, so ConvertAllPictures switches modern PNG
                    // lookups to the classic names.
                    return result;
                }
            }

            foreach (var symbol in symbols.Keys)
            {
                var origFile = Path.Combine(sourcePath, symbols[symbol]);
                var convFile = Path.Combine(destinationPath, symbols[symbol]);

                if (File.Exists(origFile))
                {
                    try
                    {
                        if (!File.Exists(convFile))
                        {
                            File.Copy(origFile, convFile);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error("In CollecttModernSymbol, while trying to copy file: " + convFile, ex);
                    }
                    // Added for every existing source, even when the copy failed and was logged.
                    result[symbol] = Path.GetFileName(convFile);
                }
            }
			return result;
        }

        private static ImageCodecInfo GetImageCodec(ImageFormat imageFormat)
        {
            // Yields null when no installed encoder has a matching format ID.
            return ImageCodecInfo.GetImageEncoders().FirstOrDefault(x => x.FormatID == imageFormat.Guid);
        }

	    /// <summary>
	    /// Deletes the folder recursively; it does nothing if the folder is already gone.
	    /// </summary>
	    internal static void DeleteCompatibleSymbols()
	    {
			if (Directory.Exists(CompatibleDefaultSymbolsDirectory))
			{
				Directory.Delete(CompatibleDefaultSymbolsDirectory, true);
			}
	    }

	    /// <summary>
		/// Gets or sets the symbol names dictionary.
		/// </summary>
		/// <value>The symbol names dictionary.</value>
		public static Dictionary<Symbol, string> SymbolNames
		{
			get { return _symbolNames; }
			// Replacing the table after the type has loaded does not rerun the conversion, so the
			// compatible tables keep the old names.
			set { _symbolNames = value; }
		}

		/// <summary>
		/// Gets the small version of symbol names dictionary.
		/// </summary>
		/// <value>The small version of symbol names dictionary</value>
		public static Dictionary<Symbol, string> SymbolNamesSmall
		{
			get { return _symbolNamesSmall; }
			set { _symbolNamesSmall = value; }
		}

	    public static IDictionary<Symbol, string> GetCompatibleSymbolNames(CompatibleSymbolFormat format)
	    {
			// Any format other than Bmp returns the PNG table.
			return format == CompatibleSymbolFormat.Bmp ? _compatibleSymbolNamesBmp : _compatibleSymbolNamesPng;
	    }

        public static IDictionary<Symbol, string> GetCompatibleSymbolNamesModern(CompatibleSymbolFormat format)
        {
            // Bmp returns the classic BMP table, which this table shares.
            return format == CompatibleSymbolFormat.Bmp ? _compatibleSymbolNamesModernBmp : _compatibleSymbolNamesModernPng;
        }

	    public static IDictionary<Symbol, string> GetCompatibleSymbolNamesSmall(CompatibleSymbolFormat format)
	    {
		    return format == CompatibleSymbolFormat.Bmp ? _compatibleSymbolNamesSmallBmp : _compatibleSymbolNamesSmallPng;
	    }

	    /// <summary>
		/// Gets the compatible symbol names 
		/// Contains only symbols filenames. Path isnt included
		/// </summary>
		/// <value>The compatible symbol names</value>
		public static Dictionary<Symbol, string> CompatibleSymbolNames
		{
			get { return _compatibleSymbolNamesBmp; }
		}

		/// <summary>
		/// Gets the compatible symbol names small.
		/// Contains only symbols filenames. Path isnt included
		/// </summary>
		/// <value>The compatible symbol names small.</value>
		public static Dictionary<Symbol, string> CompatibleSymbolNamesSmall
		{
			get { return _compatibleSymbolNamesSmallBmp; }
		}

		#endregion

		#region Plugin Loading Methods

		/// <summary>
		/// Gets the available maps.
		/// </summary>
		/// <param name="mappingDirectory">Mapping directory.</param>
		public static Dictionary<string, IInterMap> GetAvailableMaps(string mappingDirectory)
		{
			// With an empty parameter set, TwoAkisMaps is off and each map gets no common or
			// map-specific parameters.
			return GetAvailableMaps(mappingDirectory, new Dictionary<string, object>());
		}

		/// <summary>
		/// Gets the available maps.
		/// </summary>
		/// <param name="mappingDirectory">The mapping directory.</param>
		/// <param name="parameters">The parameters.</param>
		public static Dictionary<string, IInterMap> GetAvailableMaps(string mappingDirectory, Dictionary<string, object> parameters)
		{
            var result = new Dictionary<string, IInterMap>();

			var maps = ScanForMaps(mappingDirectory);
			maps = CheckForConflicts(maps);

		    // Enabled only when the key is present and holds a boxed bool that is true.
		    bool twoAkisMaps = parameters.ContainsKey("TwoAkisMaps") && parameters["TwoAkisMaps"] is bool && (bool)parameters["TwoAkisMaps"];

		    var commonParameters = new Dictionary<string, object>();
		    if (parameters.ContainsKey("CommonParameters") && (parameters["CommonParameters"] != null))
		    {
				// The caller's dictionary is used as is, not copied, so the top-level values
				// lifted below are written into it.
				commonParameters = (Dictionary<string, object>) parameters["CommonParameters"];
		    }

		    var commonParamNames = new[]
		    {
                "UserFeatures",
                "UserExtraFeatures",
                "ShowCurrentPointInfo",
                "SearchCleareButtonTitle",
                "SearchFindButtonCaption",
                "SearchFindButtonTitle",
                "PlacePushpinLabelAddress",
                "PlacePushpinLabelCountryCode",
                "PlacePushpinLabelAccuracy",
                "PlacePushpinLabelCoordinatesSaved",
                "MessageZoneCreatedSuccessfuly",
                "MessageZoneCreationFail",
                "SaveMyPlaceTitle",
                "AppendToRouteTitle",
                "AddrCoords",
                "PlacePushpinLabelButtonCreateZoneName",
                "PlacePushpinLabelButtonCreateZoneTitle",
                "PlacePushpinLabelRadiusTextBoxTitle",
		    };
            // Only the names listed above are lifted from the top level; any other top-level key
            // reaches a map only through its own ID.
            foreach (var paramName in commonParamNames.Where(parameters.ContainsKey))
		    {
		        commonParameters[paramName] = parameters[paramName];
		    }

		    // Each entry holds the assembly path first and the type's full name second.
		    foreach( string[] map in maps ) {
		        var name = GetNameFromAssemlbyName(map[0]);
				try {
					// Loads the assembly from the path and runs the type's parameterless
					// constructor.
					var iMap = (IInterMap)Activator.CreateInstanceFrom(map[0], map[1]).Unwrap();

                    // Each map gets its own copy, so one map's overrides never reach another map.
                    var tmpParameters = new Dictionary<string, object>(commonParameters);

                    // A dictionary stored under the map's ID is merged over the common values; any
                    // other value is added under the ID key itself. For example, parameters["X"] =
                    // "abc" for a map with ID "X" gives tmpParameters["X"] = "abc".
                    if (parameters.ContainsKey(iMap.ID))
                    {
                        var submaps = parameters[iMap.ID] as Dictionary<string, object>;
                        if(submaps != null)
                        {
                            foreach (var submap in submaps.Keys)
                            {
                                // A key already present in the common parameters is overridden
                                // by the map-specific value.
                                tmpParameters[submap] = submaps[submap];
                            }
                        }
                        else
                        {
                            tmpParameters.Add(iMap.ID, parameters[iMap.ID]);
                        }
                    }

					// Initialize runs before Available is read, since a map may only become
					// available once it has its parameters.
					iMap.Initialize(tmpParameters);

                    if (iMap.Available)
                    {
                        // Add throws on a duplicate ID, which lands in the catch below, so that
                        // map is left out.
                        result.Add(iMap.ID, iMap);

                        // Create second "AKIS" map
                        if (twoAkisMaps && iMap.Name.StartsWith("Akis"))
                        {
                            // This second instance is not passed to Initialize; it is added under
                            // its own ID only if it reports Available.
                            iMap = (IInterMap)Activator.CreateInstanceFrom(map[0], map[1]).Unwrap();

                            if (iMap.Available)
                            {
                                result.Add(iMap.ID, iMap);
                            }
                        }
                    }
				}
				catch (Exception ex) {
					// Errors are logged only for files whose name carries the prefix;
					// GetNameFromAssemlbyName strips it, so the file name is checked instead.
					if (Path.GetFileName (map[0]).Contains (Prefix)) {
						Log.Error ("While trying to load map: " + name, ex);
					}
				}
			}
			return result;
		}

	    /// <summary>
	    /// Scans for maps.
	    /// </summary>
	    /// <param name="mappingDirectory">The mapping directory.</param>
        private static List<string[]> ScanForMaps(string mappingDirectory)
	    {
	        // Timings are used only for the debug log.
	        var sw = Stopwatch.StartNew();

			var list = new List<string[]>();
	        try
	        {
                // Only files directly in the folder are searched. A missing or unreadable folder
                // is caught below, and the empty list is returned.
                var files = Directory.GetFiles(mappingDirectory, "Jalterex.Mapping*.dll");
	            foreach (string file in files)
	            {
	                try
	                {
                        var sw2 = Stopwatch.StartNew();
                        // LoadFrom loads the assembly into the process, where it stays even when
                        // no map type is found.
                        var assembly = Assembly.LoadFrom(file);
                        // Keeps concrete types with a public parameterless constructor that
                        // implement an interface named like IInterMap, compared by short name
                        // ignoring case rather than by type identity. Each match becomes a pair of
                        // file path and full type name.
                        var maps = assembly.GetTypes()
                            .Where(x => !x.IsAbstract && (x.IsClass || x.IsValueType))
                            .Where(x => x.GetInterface(typeof(IInterMap).Name, true) != null)
                            .Where(x => x.GetConstructor(Type.EmptyTypes) != null)
                            .Select(x => new[] { file, x.FullName})
                            .ToArray();
                        list.AddRange(maps);
                        sw2.Stop();
                        if (Log.IsDebugEnabled)
                        {
                            Log.DebugFormat("Found {0} maps in file {1} ({2})", maps.Count(), file, sw2.Elapsed);
                        }
	                }
	                catch (Exception ex)
	                {
	                    // A file that fails to load or list its types is logged as a warning; the
	                    // remaining files are still scanned.
	                    if(Log.IsWarnEnabled)
	                    {
	                        Log.WarnFormat("Error scanning file {0} for maps: {1}", file, ex);
	                    }
	                }
	            }
	        }
	        catch (Exception ex)
	        {
                if (Log.IsErrorEnabled)
                {
                    Log.ErrorFormat("Error scanning for maps: {0}", ex);
                }
	        }

	        sw.Stop();
            if (Log.IsDebugEnabled)
            {
                Log.DebugFormat("ScanForMaps(...) Elapsed: {0}, Maps found: {1}", sw.Elapsed, list.Count);
            }
	        return list;
	    }

		/// <summary>
		/// Checks for conflicts.
		/// </summary>
		/// <param name="maps">The maps.</param>
		private static List<string[]> CheckForConflicts(IEnumerable<string[]> maps)
		{
			// Keyed by the name left after stripping Prefix, so a later type with the same name
			// replaces an earlier one: two map types in Jalterex.Mapping.MapX.dll leave only the
			// one listed last.
			var map = new Dictionary<string, string[]>();

			var hasMapX = false;
			var hasMapXtreme = false;
			var hasMapPoint = false;

			foreach (string[] file in maps)
			{
				var name = GetNameFromAssemlbyName(file[0]);
				switch (name)
				{
					case "MapX": hasMapX = true; break;
					case "MapXtremet": hasMapXtreme = true; break;
					case "MapPoint": hasMapPoint = true; break;
				}
				map[name] = file;
			}

			// When both are present, the user picks in a dialog; if the dialog is not closed with
			// OK, both stay.
			if (hasMapX && hasMapXtreme)
			{
				var frm = new ChooseMapInfoMap();
				if(DialogResult.OK == frm.ShowDialog())
				{
					if(frm.MapXSelected)
					{
						map.Remove("MapXtremet");
					}

					if(frm.MapXtremeSelected)
					{
						map.Remove("MapX");
					}
				}
			}

            // The registry is read only when a MapPoint plugin was found.
            if (hasMapPoint && MapPointVersionUnsupported())
            {
                Log.Warn("Unsupported MapPoint version found -> Removing.");
                map.Remove("MapPoint");
            }

			// Drops any entry whose stripped name is Mapping.
			map.Remove("Mapping");

			return new List<string[]>(map.Values);
		}

		private static string GetNameFromAssemlbyName(string fullName)
		{
            string name = Path.GetFileNameWithoutExtension(fullName);
            // Strips the "Jalterex.Mapping." prefix, so "Jalterex.Mapping.MapX.dll" gives "MapX";
            // names no longer than the prefix give null.
            return (name == null || name.Length <= Prefix.Length) ? null : name.Substring(Prefix.Length);
		}

	    private static void CurrentDomain_ProcessExit(object sender, EventArgs e)
	    {
	        DeleteCompatibleSymbols();
	    }

        /// <summary>
        /// Returns true only when the App Paths registry default value names an existing file whose
        /// major version is below 16: version 15 gives true and the plugin is removed, while 16 or
        /// later, or no file, gives false.
        /// </summary>
        private static bool MapPointVersionUnsupported() 
        {
            object reg = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\MapPoint.exe", "", "");

            if (reg == null || !(File.Exists(reg.ToString())))
            {
                Log.InfoFormat(@"MapPoint.exe NOT FOUND in registry by path: {0}, pesuming version is valid.", @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\MapPoint.exe");
                return false;
            }

            FileVersionInfo info = FileVersionInfo.GetVersionInfo(reg.ToString()); 
            Log.InfoFormat("Found MapPoint.exe, version (supported from 16.* (2009): {0}", info.FileVersion);
            return info.FileMajorPart < 16;
        }

		#endregion
	}
}
