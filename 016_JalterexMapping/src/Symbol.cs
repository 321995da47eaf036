namespace Jalterex.Mapping
{
    public enum Symbol
    {
        None = 0,
        Default = 1,
        RedDot = 2,
        YellowDot = 3,
        GreenDot = 4,
        North = 5,
        NorthEast = 6,
        East = 7,
        SouthEast = 8,
        South = 9,
        SouthWest = 10,
        West = 11,
        NorthWest = 12,
        Custom = 13,
        CustomIcon = 14,
        NotWorking = 15,
        Blinking = 16,
        Ibutton = 18,
        Ibutton_off = 19,

        // The blinking dot under the name the program uses.
        Active = Blinking,

        // Marker names used by the zone, route, point-of-interest and warning maps.
        Green = 40,
        FlagSmall = 41,
        ClosedCrossGreen = 42,
        Dyn49 = 43,
        Dyn50 = 44,

        /// <summary>
        /// Stop values are 1000000 plus a three-digit number, matching Stop_000 to Stop_999 image
        /// names.
        /// </summary>
        Stop000 = 1000000,
        Stop001 = 1000001,
        Stop999 = 1000999,

        /// <summary>
        /// The unnumbered stop marker a track puts where the vehicle stood; drawn as a red dot.
        /// </summary>
        Stop = Stop000,
        StopPushpin = Stop,

        /// <summary>
        /// The marker of a geo-zone entry on a track; drawn as a yellow dot.
        /// </summary>
        Marker2 = 17,
    }

    public enum SymbolSize
    {
        Small, Big, Modern,
        Medium
    }

    public enum SymbolCustom
    {
        CAR, MAN, BIKE
    }

    public enum SymbolSet
    {
        None,
        Default,
        Modern,
        Active,
        Pasive,
        DefaultSmall,
        ActiveSmall,
        PasiveSmall,
        ActiveModern,
        PasiveModern
    }

    public enum SymbolState
    {
        None, Active, Pasive
    }
}
