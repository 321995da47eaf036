// Stands in for DevExpress (DevExpress.LookAndFeel): skin and paint-style settings. WinForms
// paints with the system theme, so a skin name is kept and reported but changes no painting.
using System;
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UserLookAndFeel
    {
        static UserLookAndFeel defaultLookAndFeel;
        string skinName;
        LookAndFeelStyle style = LookAndFeelStyle.Skin;
        bool useDefaultLookAndFeel = true;

        public UserLookAndFeel() { }
        public UserLookAndFeel(object owner) { }

        public static UserLookAndFeel Default => defaultLookAndFeel ?? (defaultLookAndFeel = new UserLookAndFeel());


        /// <summary>Until set otherwise, the settings of <see cref="Default"/> apply.</summary>
        public bool UseDefaultLookAndFeel { get => useDefaultLookAndFeel; set => useDefaultLookAndFeel = value; }
        public bool UseWindowsXPTheme { get; set; }

        public string SkinName
        {
            get => UseDefaultLookAndFeel && this != Default ? Default.SkinName : skinName ?? "DevExpress Style";
            set => skinName = value;
        }

        public LookAndFeelStyle Style
        {
            get => UseDefaultLookAndFeel && this != Default ? Default.Style : style;
            set => style = value;
        }

        public void SetSkinStyle(string skinName)
        {
            this.skinName = skinName;
            style = LookAndFeelStyle.Skin;
            useDefaultLookAndFeel = false;
        }

        public void Assign(UserLookAndFeel source)
        {
            if (source == null) return;
            skinName = source.skinName; style = source.style; useDefaultLookAndFeel = source.useDefaultLookAndFeel;
        }
    }

    /// <summary>A component whose LookAndFeel is the application's default one.</summary>
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) : this() { container?.Add(this); }
        public UserLookAndFeel LookAndFeel => UserLookAndFeel.Default;
    }
}
