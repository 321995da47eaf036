/*
 * Supplies branding images, titles and texts from an optional brand assembly in the application
 * folder. When that assembly is absent, it falls back to built-in resources or null. The assembly
 * is looked up once, on first use of ResourceManager, and the outcome, loaded or not, is kept in
 * static fields for the rest of the process. Every other property goes through that manager with
 * Culture and checks it for null first.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.IO;

namespace tavl.Properties
{
    internal class BrandResources
    {
        /// <summary>
        /// Private so the class is used only through its static members.
        /// </summary>
        private BrandResources()
        {
        }

        internal static ResourceManager ResourceManager
        {
            get
            {
                // _resourceLoaded stops a second attempt: once a missing file or a failed load is
                // recorded, later calls return null without touching the disk again.
                if (!_resourceLoaded && object.ReferenceEquals(_resourceManager, null))
                {
                    string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Brand.dll");
                    if (File.Exists(path))
                    {
                        Assembly assembly = null;
                        try
                        {
                            // Any load error is logged and swallowed, leaving the manager null so
                            // that every property takes its fallback.
                            assembly = Assembly.LoadFile(path);
                        }
                        catch (Exception e)
                        {
                            MainForm.Log.Error("BrandResources.ResourceManager", e);
                        }
                        if (assembly != null)
                        {
                            // Looks up resources under the base name "Brand" in that assembly; a
                            // null set type means the default resource set.
                            _resourceManager = new ResourceManager("Brand", assembly, null);
                        }
                    }
                    _resourceLoaded = true;
                }
                return _resourceManager;
            }
        }

        internal static Bitmap AboutLogo
        {
            get
            {
                if (BrandResources.ResourceManager != null)
                {
                    // The as cast gives null when the entry is missing or is not a Bitmap, so
                    // callers get null in that case as well as when there is no brand assembly.
                    return (BrandResources.ResourceManager.GetObject("AboutForm_Logo", BrandResources.Culture) as Bitmap);
                }
                return null;
            }
        }

        internal static string AboutLicenseNo
        {
            get
            {
                string result;
                // Unlike the titles, this has no built-in fallback, so null comes back whenever
                // the brand sets no licence text.
                if (BrandResources.ResourceManager == null || (result = BrandResources.ResourceManager.GetString("AboutForm_License", BrandResources.Culture)) == null)
                {
                    return null;
                }
                return result;
            }
        }

        internal static string AboutTitle
        {
            get
            {
                string result;
                if (BrandResources.ResourceManager == null || (result = BrandResources.ResourceManager.GetString("AboutForm_Title", BrandResources.Culture)) == null)
                {
                    // The fallback puts the application name into the built-in About title format.
                    result = string.Format(Resources.About_Title, ConstantResources.ApplicationName);
                }
                return result;
            }
        }

        internal static ImageLayout LoginBackgroundImageLayout
        {
            get
            {
                string name;
                // The brand string must name an ImageLayout member, such as "Stretch". Enum.Parse
                // matches case-sensitively and throws ArgumentException for other text, and "Tile"
                // is used when there is no brand entry.
                if (BrandResources.ResourceManager == null || (name = BrandResources.ResourceManager.GetString("LoginForm_BackgroundImageLayout", BrandResources.Culture)) == null)
                {
                    name = "Tile";
                }
                object layout = Enum.Parse(typeof(ImageLayout), name);
                if (layout != null)
                {
                    return (ImageLayout)layout;
                }
                return ImageLayout.Tile;
            }
        }

        internal static Bitmap LoginBackgroundImage
        {
            get
            {
                if (BrandResources.ResourceManager != null)
                {
                    return (BrandResources.ResourceManager.GetObject("LoginForm_BackgroundImage", BrandResources.Culture) as Bitmap);
                }
                return null;
            }
        }

        internal static string LoginTitle
        {
            get
            {
                string result;
                if (BrandResources.ResourceManager == null || (result = BrandResources.ResourceManager.GetString("LoginForm_Title", BrandResources.Culture)) == null)
                {
                    // The fallback is the built-in login title, formatted with the full
                    // application name.
                    result = string.Format(Resources.LoginTitle, ConstantResources.ApplicationNameFull);
                }
                return result;
            }
        }

        internal static Bitmap MainLogo
        {
            get
            {
                if (BrandResources.ResourceManager != null)
                {
                    return (BrandResources.ResourceManager.GetObject("MainForm_Logo", BrandResources.Culture) as Bitmap);
                }
                return null;
            }
        }

        internal static string MainTitle
        {
            get
            {
                string result;
                if (BrandResources.ResourceManager == null || (result = BrandResources.ResourceManager.GetString("MainForm_Title", BrandResources.Culture)) == null)
                {
                    // No formatting here: the full application name is the main title as it
                    // stands.
                    result = ConstantResources.ApplicationNameFull;
                }
                return result;
            }
        }

        internal static Bitmap ReportLogo
        {
            get
            {
                if (BrandResources.ResourceManager != null)
                {
                    return (BrandResources.ResourceManager.GetObject("Report_Logo", BrandResources.Culture) as Bitmap);
                }
                return null;
            }
        }

        /// <summary>
        /// The only image with a built-in fallback, and only when no brand assembly loaded. A brand
        /// assembly without Splash_Screen yields null.
        /// </summary>
        internal static Bitmap SplashScreen
        {
            get
            {
                if (BrandResources.ResourceManager != null)
                {
                    return (BrandResources.ResourceManager.GetObject("Splash_Screen", BrandResources.Culture) as Bitmap);
                }
                return Resources.GPS;
            }
        }

        /// <summary>
        /// Reads "red,green,blue" and returns null when the entry is missing, has other than three
        /// non-empty parts, or has any part that is not an integer. Example: "255, 128, 0" becomes
        /// Color.FromArgb(255, 128, 0), since int.TryParse allows surrounding spaces. "255,,128,0"
        /// also passes because empty entries are dropped. A value outside 0 to 255 makes
        /// Color.FromArgb throw ArgumentException.
        /// </summary>
        internal static Color? SplashScreenBackgroundColor
        {
            get
            {
                if (BrandResources.ResourceManager != null)
                {
                    string colorText = BrandResources.ResourceManager.GetString("Splash_Screen_BackgroundColor", BrandResources.Culture);
                    if (colorText == null)
                    {
                        return null;
                    }
                    string[] parts = colorText.Split(new char[]
                    {
                        ','
                    }, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length != 3)
                    {
                        return null;
                    }
                    int red;
                    if (!int.TryParse(parts[0], out red))
                    {
                        return null;
                    }
                    int green;
                    if (!int.TryParse(parts[1], out green))
                    {
                        return null;
                    }
                    int blue;
                    if (!int.TryParse(parts[2], out blue))
                    {
                        return null;
                    }
                    return new Color?(Color.FromArgb(red, green, blue));
                }
                else
                {
                    return null;
                }
            }
        }

        internal static string SplashLoadingText
        {
            get
            {
                string result;
                if (BrandResources.ResourceManager == null || (result = BrandResources.ResourceManager.GetString("SplashForm_LoadingText", BrandResources.Culture)) == null)
                {
                    // The fallback puts the short application name into the built-in loading text.
                    result = string.Format(Resources.Splash_LoadingText, ConstantResources.ApplicationNameShort);
                }
                return result;
            }
        }

        internal static Bitmap ToolBarLogo
        {
            get
            {
                if (BrandResources.ResourceManager != null)
                {
                    return (BrandResources.ResourceManager.GetObject("MainForm_ToolBarLogo", BrandResources.Culture) as Bitmap);
                }
                return null;
            }
        }

        /// <summary>
        /// With a brand assembly, this returns its entry or null, never the default. The fixed
        /// default applies only when no brand assembly loaded.
        /// </summary>
        internal static string ToolBarLogoUrl
        {
            get
            {
                if (BrandResources.ResourceManager != null)
                {
                    return BrandResources.ResourceManager.GetString("MainForm_ToolBarLogoUrl", BrandResources.Culture);
                }
                return "http://www.vendor.example";
            }
        }

        internal static string Application
        {
            get
            {
                string result;
                if (BrandResources.ResourceManager == null || (result = BrandResources.ResourceManager.GetString("AboutBox_ApplicationName", BrandResources.Culture)) == null)
                {
                    result = ConstantResources.ApplicationName;
                }
                return result;
            }
        }

        internal static string Copyright
        {
            get
            {
                string result;
                if (BrandResources.ResourceManager == null || (result = BrandResources.ResourceManager.GetString("AboutForm_Copyright", BrandResources.Culture)) == null)
                {
                    result = string.Format(Resources.Copyright, ConstantResources.CompanyName);
                }
                return result;
            }
        }

        /// <summary>
        /// Follows the same split as the splash image. The built-in icon is used only when no brand
        /// assembly exists; otherwise the result is the brand entry or null.
        /// </summary>
        internal static Icon Icon
        {
            get
            {
                if (ResourceManager != null)
                {
                    return ResourceManager.GetObject("Icon", Culture) as Icon;
                }
                return Resources.jalterex_ico;
            }
        }

        /// <summary>
        /// Shares the culture of the main resources, so brand lookups follow the same UI language.
        /// A null culture makes ResourceManager use the current UI culture.
        /// </summary>
        internal static CultureInfo Culture
        {
            get
            {
                return Resources.Culture;
            }
        }

        /// <summary>
        /// Set true after the first lookup attempt, whether or not it succeeded.
        /// </summary>
        private static bool _resourceLoaded;

        private static ResourceManager _resourceManager;
    }
}
