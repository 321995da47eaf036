using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace Jalterex.Mapping
{
    /// <summary>
    /// Provides jalterex icons information 
    /// </summary>
    public sealed class IconProvider
    {
        /// <summary>
        /// Defines default symbols base path
        /// </summary>
        private readonly string _defaultSymbolsBasePath;

        /// <summary>
        /// Defines active symbols base path
        /// </summary>
        private readonly string _activeSymbolsBasePath;

        /// <summary>
        /// Defines passive symbols base path
        /// </summary>
        private readonly string _passiveSymbolsBasePath;

        /// <summary>
        /// Defines modern symbols base path
        /// </summary>
        private readonly string _modernSymbolsBasePath;

        /// <summary>
        /// Defines modern active symbols base path
        /// </summary>
        private readonly string _modernActiveSymbolsBasePath;

        /// <summary>
        /// Defines modern passive symbols base path
        /// </summary>
        private readonly string _modernPasiveSymbolsBasePath;

        /// <summary>
        /// Defines custom icon URL
        /// </summary>
        private readonly string _customIconsUrl;

        /// <summary>
        /// Defines icon format (supports bmp and png)
        /// </summary>
        private readonly CompatibleSymbolFormat _format;

        /// <summary>
        /// Initializes a new instance of the <see cref="IconProvider"/> class.
        /// </summary>
        /// <param name="customIconsUrl">Custom icons URL</param>
        /// <param name="format">Symbol format</param>
        /// <param name="defaultSymbolsBasePath">Default symbols base path (can leave null)</param>
        /// <param name="activeSymbolsBasePath">Active symbols base path (can leave null)</param>
        /// <param name="passiveSymbolsBasePath">Pasive symbols base path (can leave null)</param>
        /// <param name="modernSymbolsBasePath">Modern symbols base path (can leave null)</param>
        /// <param name="modernActiveSymbolsBasePath">Active modern symbols base path (can leave null)</param>
        /// <param name="modernPasiveSymbolsBasePath">Pasive modern symbols base path (can leave null)</param>
        public IconProvider(string customIconsUrl, CompatibleSymbolFormat format, string defaultSymbolsBasePath = null, string activeSymbolsBasePath = null, string passiveSymbolsBasePath = null, string modernSymbolsBasePath = null, string modernActiveSymbolsBasePath = null, string modernPasiveSymbolsBasePath = null)
        {
            // A blank or whitespace-only URL becomes null, which turns custom icons off in
            // GetCustomIcon.
            if (customIconsUrl != null)
            {
                customIconsUrl = customIconsUrl.Trim();
                if (customIconsUrl.Length == 0)
                {
                    customIconsUrl = null;
                }
            }
            this._customIconsUrl = customIconsUrl;
            this._format = format;

            // Each path left null falls back to the matching IconFactory directory, so the
            // factory's base path applies unless it is overridden.
            this._defaultSymbolsBasePath = defaultSymbolsBasePath ?? IconFactory.Instance.GetBasePath(SymbolSet.Default);
            this._activeSymbolsBasePath = activeSymbolsBasePath ?? IconFactory.Instance.GetBasePath(SymbolSet.Active);
            this._passiveSymbolsBasePath = passiveSymbolsBasePath ?? IconFactory.Instance.GetBasePath(SymbolSet.Pasive);
            this._modernSymbolsBasePath = modernSymbolsBasePath ?? IconFactory.Instance.GetBasePath(SymbolSet.Modern);
            this._modernActiveSymbolsBasePath = modernActiveSymbolsBasePath ?? IconFactory.Instance.GetBasePath(SymbolSet.ActiveModern);
            this._modernPasiveSymbolsBasePath = modernPasiveSymbolsBasePath ?? IconFactory.Instance.GetBasePath(SymbolSet.PasiveModern);
        }

        /// <summary>
        /// Gets the icon base name
        /// </summary>
        /// <param name="symbol">The symbol</param>
        /// <param name="size">Size of the icon</param>
        /// <param name="format">Format of the icon</param>
        /// <param name="fileNameFormat">Format for icons name</param>
        /// <returns>Icon base name</returns>
        private static string GetIconBaseName(Symbol symbol, SymbolSize size, CompatibleSymbolFormat format, string fileNameFormat)
        {
            // A symbol without a file name gives null here, and so does an unknown format below.
            string name = GetIconBaseName(symbol, size);
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            if (!string.IsNullOrEmpty(fileNameFormat))
            {
                // The format is applied before the extension: "{0}_x" turns "REDDOTSMALL" into
                // "REDDOTSMALL_x", then "REDDOTSMALL_x.png". A dot added by the format would be
                // treated as the extension and replaced.
                name = string.Format(fileNameFormat, name);
            }

            switch (format)
            {
                case CompatibleSymbolFormat.Bmp:
                    return Path.ChangeExtension(name, ".bmp");
                case CompatibleSymbolFormat.Png:
                    return Path.ChangeExtension(name, ".png");
                default:
                    return null;
            }
        }

        /// <summary>
        /// Gets the icon base name
        /// </summary>
        /// <param name="symbol">The symbol</param>
        /// <param name="size">Size of the icon</param>
        /// <returns>Icon base name</returns>
        private static string GetIconBaseName(Symbol symbol, SymbolSize size)
        {
            // Stop symbols 1000001 to 1000999 map to numbered files whatever the size, so 1000042
            // gives Stops\Stop_042.
            if (1000001 <= (int)symbol && (int)symbol <= 1000999)
            {
                return string.Format(@"Stops\Stop_{0:000}", (int)symbol - 1000000);
            }

            string iconBaseName = GetIconBaseName(symbol);
            if (string.IsNullOrEmpty(iconBaseName))
            {
                return null;
            }

            // The size suffix is appended to the base name, so GreenDot at Small gives
            // GREENDOTSMALL.
            switch (size)
            {
                case SymbolSize.Small:
                    return iconBaseName + "SMALL";
                case SymbolSize.Modern:
                    return iconBaseName + "MODERN";
                default:
                    return iconBaseName;
            }
        }

        /// <summary>
        /// Gets the icon base name
        /// </summary>
        /// <param name="symbol">The symbol</param>
        /// <returns>Icon base name</returns>
        private static string GetIconBaseName(Symbol symbol)
        {
            switch (symbol)
            {
                case Symbol.East:
                    return "GREENE";
                case Symbol.North:
                    return "GREENN";
                case Symbol.NorthEast:
                    return "GREENNE";
                case Symbol.NorthWest:
                    return "GREENNW";
                case Symbol.South:
                    return "GREENS";
                case Symbol.SouthEast:
                    return "GREENSE";
                case Symbol.SouthWest:
                    return "GREENSW";
                case Symbol.West:
                    return "GREENW";
                case Symbol.GreenDot:
                case Symbol.Green:
                case Symbol.ClosedCrossGreen:
                case Symbol.Dyn49:
                    return "GREENDOT";
                case Symbol.RedDot:
                case Symbol.Stop:
                case Symbol.Dyn50:
                    return "REDDOT";
                case Symbol.YellowDot:
                case Symbol.Marker2:
                case Symbol.FlagSmall:
                    return "YELLOWDOT";
                case Symbol.Ibutton:
                    return "IBUTTON";
                case Symbol.Ibutton_off:
                    return "IBUTTONOFF";
                // Default shares the green dot file with GreenDot.
                case Symbol.Default:
                    return "GREENDOT";
                // Symbols with no file here, such as Custom, CustomIcon and Blinking, give null.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Gets icon path of <paramref name="pushpin"/>
        /// </summary>
        /// <param name="pushpin">The pushpin</param>
        /// <returns>The icon path</returns>
        public string GetIconPath(Pushpin pushpin)
        {
            // Custom
            if (pushpin.Symbol == Symbol.Custom)
            {
                Uri customSymbolUri = pushpin.CustomSymbolUri;
                // Without a URI the method falls through to the later checks instead of returning.
                if (customSymbolUri != null)
                {
                    return customSymbolUri.ToString();
                }
            }
            if (pushpin.Symbol == Symbol.CustomIcon)
            {
                string icon = this.GetCustomIcon(pushpin.SymbolCustom);
                // A missing base URL or an unmapped custom symbol gives null and also falls
                // through.
                if (icon != null)
                {
                    return icon;
                }
            }

            // Blinking
            if (pushpin.Symbol == Symbol.Blinking)
            {
                Uri blinkingSymbolUri = pushpin.BlinkingSymbolUri;
                if (blinkingSymbolUri != null)
                {
                    return blinkingSymbolUri.ToString();
                }
            }

            // Stops
            if (1000000 <= (int)pushpin.Symbol && (int)pushpin.Symbol <= 1000999)
            {
                // Stops always come from the default set at Big size, whatever SymbolSet and Size
                // the pushpin carries.
                string basePath = this.GetSymbolSetBasePath(SymbolSet.Default);
                string name = GetIconBaseName(pushpin.Symbol, SymbolSize.Big, this._format, null);
                return Path.Combine(basePath, name);
            }

            // Symbols
            string path = this.GetSymbolSetBasePath(pushpin.SymbolSet);
            // Other symbols use the directory of the pushpin's own set and its own size.
            string name1 = GetIconBaseName(pushpin.Symbol, pushpin.Size, this._format, null);
            return name1 == null ? null : Path.Combine(path, name1);
        }

        /// <summary>
        /// Gets size of icon of <paramref name="pushpin"/>
        /// </summary>
        /// <param name="pushpin">The pushpin</param>
        /// <returns>The icon size</returns>
        public Size? GetIconSize(Pushpin pushpin)
        {
            // Defaults
            int width = 16;
            // 16 applies to every symbol in the big and small sets.
            int height = 16;

            // Stops are checked first, so a stop symbol in a modern set keeps the stop size.
            if (1000001 <= (int)pushpin.Symbol && (int)pushpin.Symbol <= 1000999)
            {
                // Stops
                height = 24;
                width = 24;
            }
            else if (pushpin.SymbolSet == SymbolSet.Modern || pushpin.SymbolSet == SymbolSet.ActiveModern || pushpin.SymbolSet == SymbolSet.PasiveModern)
            {
                // Modern
                height = 20;
                width = 68;
            }

            return new Size(width, height);
        }

        /// <summary>
        /// Gets the icon of custom symbol
        /// </summary>
        /// <param name="symbol">The symbol</param>
        /// <returns>The icon</returns>
        private string GetCustomIcon(SymbolCustom symbol)
        {
            // The base URL is concatenated as it is, so it needs its own trailing separator.
            string baseUrl = this._customIconsUrl;
            if (baseUrl == null)
            {
                return null;
            }

            switch (symbol)
            {
                case SymbolCustom.BIKE:
                    return baseUrl + "bike.png";
                case SymbolCustom.CAR:
                    return baseUrl + "car.png";
                case SymbolCustom.MAN:
                    return baseUrl + "man.png";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Gets the base path of <paramref name="symbolSet"/>
        /// </summary>
        /// <param name="symbolSet">The symbol set</param>
        /// <returns>The base path</returns>
        private string GetSymbolSetBasePath(SymbolSet symbolSet)
        {
            switch (symbolSet)
            {
                // Default and DefaultSmall break out to the default path, as do unknown values.
                case SymbolSet.Default:
                    break;

                case SymbolSet.Active:
                    return this._activeSymbolsBasePath;

                case SymbolSet.Pasive:
                    return this._passiveSymbolsBasePath;

                case SymbolSet.Modern:
                    return this._modernSymbolsBasePath;

                case SymbolSet.DefaultSmall:
                    break;

                // Small sets reuse the directories of their full-size sets.
                case SymbolSet.ActiveSmall:
                    return this._activeSymbolsBasePath;

                case SymbolSet.PasiveSmall:
                    return this._passiveSymbolsBasePath;

                case SymbolSet.ActiveModern:
                    return this._modernActiveSymbolsBasePath;

                case SymbolSet.PasiveModern:
                    return this._modernPasiveSymbolsBasePath;
            }
            return this._defaultSymbolsBasePath;
        }

        /// <summary>
        /// Gets the symbols
        /// </summary>
        /// <param name="symbolSet">The symbol set</param>
        /// <param name="format">Symbol format</param>
        /// <param name="filenameFormat">Name format</param>
        /// <returns>The symbols</returns>
        public static IEnumerable<KeyValuePair<Symbol, string>> GetSymbolNames(SymbolSet symbolSet, CompatibleSymbolFormat format, string filenameFormat = "{0}")
        {
            // The size follows the set, so PasiveSmall gives Small names.
            SymbolSize size = GetSymbolSize(symbolSet);

            // The whole stop range is skipped because stop file names come from the numeric value.
            // Symbols that yield no name are dropped, and the query runs again on each
            // enumeration.
            return Enum.GetValues(typeof(Symbol)).Cast<Symbol>().Where(x => (int)x < 1000000 || 1000999 < (int)x).
                Select(x => new { Symbol = x, Path = GetIconBaseName(x, size, format, filenameFormat) }).
                Where(x => !string.IsNullOrEmpty(x.Path)).
                Select(x => new KeyValuePair<Symbol, string>(x.Symbol, x.Path));
        }

        /// <summary>
        /// Gets the <see cref="SymbolSize"/> based on <paramref name="symbolSet"/>
        /// </summary>
        /// <param name="symbolSet">The symbol set</param>
        /// <returns>Symbol size</returns>
        private static SymbolSize GetSymbolSize(SymbolSet symbolSet)
        {
            switch (symbolSet)
            {
                case SymbolSet.Default:
                case SymbolSet.Active:
                case SymbolSet.Pasive:
                    return SymbolSize.Big;

                case SymbolSet.DefaultSmall:
                case SymbolSet.ActiveSmall:
                case SymbolSet.PasiveSmall:
                    return SymbolSize.Small;

                case SymbolSet.Modern:
                case SymbolSet.ActiveModern:
                case SymbolSet.PasiveModern:
                    return SymbolSize.Modern;

                // Unknown sets fall back to Big.
                default:
                    return SymbolSize.Big;
            }
        }
    }
}
