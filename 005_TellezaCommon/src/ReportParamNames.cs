/*
 * Holds the string keys for global report parameters. Being const, each value is copied into
 * calling assemblies when they compile, so renaming a key here has no effect on those assemblies
 * until they are rebuilt. Every key is a distinct string, and changing one breaks the link to any
 * setting already stored under the old text.
 */
namespace Telleza.Common {
	public static class ReportParamNames {
		/// <summary>
		/// The group name these keys belong to. It is dotted text, not the RP_GL_ style used by
		/// most keys below.
		/// </summary>
		public const string SUBFAMILY = "REPORT.GLOBALPARAMETER";

		public const string FUELSOURCE = "RP_GL_FUELSOURCE";
		public const string DISTANCESOURCE = "RP_GL_DISTANCESOURCE";
		public const string MAXSTOPSPEED = "RP_GL_MAXSTOPSPEED";
		public const string SPEEDSOURCE = "RP_GL_SPEEDSOURCE";
		public const string TRIPSTOP = "RP_GL_TRIPSTOP";
		public const string MINSPEEDTIME = "RP_GL_MINSPEEDTIME";
		public const string MINSTOPTIME = "RP_GL_MINSTOPTIME";
		public const string MINENGINETIME = "RP_GL_MINENGINETIME";
		public const string NODATATIMEOUT = "RP_GL_NODATATIMEOUT";
		public const string MAXTIMEGAP = "RP_GL_MAXTIMEGAP";
		public const string MINFUELAMOUNT = "RP_GL_MINFUELAMOUNT";
		public const string MAXFUELRATE = "RP_GL_MAXFUELRATE";
		public const string PLACEINFOSOURCE = "RP_GL_PLACEINFOSOURCE";
		public const string RGEOINFOSOURCE = "RP_GL_RGEOINFOSOURCE";
		public const string WORKTIMEBEGINS = "RP_GL_WORKTIMEBEGINS";
		public const string WORKTIMEENDS = "RP_GL_WORKTIMEENDS";
		public const string DAYTIMEPOINT = "RP_GL_DAYTIMEPOINT";
		public const string NIGHTTIMEPOINT = "RP_GL_NIGHTTIMEPOINT";
		public const string SHOWLASTSTOP = "RP_GL_SHOWLASTSTOP";
		public const string SEPARATEWORKTIME = "RP_GL_SEPARATEWORKTIME";
		public const string GASTANKDELTA = "RP_GL_GASTANKDELTA";
		public const string GEOINFOFORMAT = "RP_GL_GEOINFOFORMAT";
		public const string MAPNAME = "RP_GL_MAPNAME";
		public const string MOVINGDELTA = "RP_GL_MOVINGDELTA";
		public const string FUELADJTIME = "RP_GL_FUELADJTIME";
		/// <summary>
		/// These two keys differ only in their final digit, so the pair has to be kept together
		/// when keys are added or renamed.
		/// </summary>
		public const string FUELADJPOINTS1 = "RP_GL_FUELADJPOINTS1";
		public const string FUELADJPOINTS2 = "RP_GL_FUELADJPOINTS2";
		/// <summary>
		/// Apart from SUBFAMILY, this is the only key without the RP_GL_ prefix. Code that picks
		/// report keys by that prefix would skip it.
		/// </summary>
		public const string MINSATELLITES = "MIN_VISIBLE_SATELLITES";
		public const string GEOINFOFORMATPLACE = "RP_GL_GEOINFOFORMATPLACE";
		public const string GEOINFOFORMATADDRESS = "RP_GL_GEOINFOFORMATADDRESS";
		public const string NODRIVERDELAY = "RP_GL_NODRIVERDELAY";
		/// <summary>
		/// The key text is spelled differently from the constant name. Search stored settings by
		/// the value as written, not by the constant name.
		/// </summary>
		public const string SHOWDOORS = "RP_GL_SHOWDORS";
		/// <summary>
		/// The minimum and maximum stop-time limits are split into a use switch plus separate hours
		/// and minutes keys. All three keys for a limit go together.
		/// </summary>
		public const string USEMINSTOPTIME = "RP_GL_USEMINSTOPTIME";
		public const string USEMAXSTOPTIME = "RP_GL_USEMAXSTOPTIME";
		public const string MINSTOPTIMEHOURS = "RP_GL_MINSTOPTIMEHOURS";
		public const string MAXSTOPTIMEHOURS = "RP_GL_MAXSTOPTIMEHOURS";
		public const string MINSTOPTIMEMINUTES = "RP_GL_MINSTOPTIMEMINUTES";
		public const string MAXSTOPTIMEMINUTES = "RP_GL_MAXSTOPTIMEMINUTES";
		public const string MINSTOPDURATIONINSIDEZONE = "RP_GL_MINSTOPDURATIONINSIDEZONE";
		public const string SHOWONLYACTIVE = "RP_GL_SHOWONLYACTIVE";
		public const string MAXROUTESEGMENTLENGTH = "RP_GL_MAXROUTESEGMENTLENGTH";
		public const string MAXROUTESEGMENTTIME = "RP_GL_MAXROUTESEGMENTTIME";
		public const string TEMPERATUREMIN = "RP_GL_TEMPERATUREMIN";
		public const string TEMPERATUREMAX = "RP_GL_TEMPERATUREMAX";
		public const string TEMPERATUREMINCHANGETIME = "RP_GL_TEMPERATUREMINCHANGETIME";
		public const string TEMPERATURESHOWPERIOD = "RP_GL_TEMPERATURESHOWPERIOD";
		public const string MAXDATATIMESPAN = "RP_GL_MAXDATATIMESPAN";
		public const string TEMPERATURESHOWERRORS = "RP_GL_TEMPERATURESHOWERRORS";
	}
}
