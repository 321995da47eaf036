// ReSharper disable once CheckNamespace
namespace Telleza.Common
{
	/// <summary>
	/// Module (device) type: the value is the server's ModuleTypeId, stored in the object, module,
	/// template and command tables and cast to and from int. Several names stand for one type:
	/// the object list names the configuration generation (FM_TWO, FM_11...), the templates the
	/// model (FM4200, FM1100...), and each configuration form its own short name. The numbers are
	/// those the client's code names: its geofence editor per module type (FrmObjects.RowActionsAndAlarms.cs: 1 FM_ONE,
	/// 2 and 6 FM4, 3 FM2, 5 AT1000, 7 FM11, 8 FM53, 9 FM42, 10 FM53_B, 11 FM12, 12 FM33, 13 and 16
	/// ON1110, 14 FM10), the GPRS object list (8) and the object commands (19).
	/// </summary>
	public enum ModuleType
	{
		None = 0,

		FM_ONE = 1,
		Template = FM_ONE,

		GH = 4,
		FM3X = GH,

		FM_TWO = 2,
		_Fm40 = FM_TWO,
		TM2 = FM_TWO,
		MT_FM4000 = FM_TWO,

		FM_TWO_TRUCK = 3,
		FM203 = FM_TWO_TRUCK,
		FM4 = FM_TWO_TRUCK,
		TM2_FM2 = FM_TWO_TRUCK,

		FM_TWO_PLUS = 9,
		FM4200 = FM_TWO_PLUS,
		Fm4200 = FM_TWO_PLUS,
		_Fm42 = FM_TWO_PLUS,
		TM2_FM42 = FM_TWO_PLUS,

		FM_TWO_PLUS_NEW = 6,
		FM4202 = FM_TWO_PLUS_NEW,

		FM_AT1000 = 5,
		AT1000 = FM_AT1000,

		FM_10 = 14,
		FM1000 = FM_10,
		TFM440 = FM_10,

		FM_11 = 7,
		FM1100 = FM_11,
		Fm1100 = FM_11,
		FM11 = FM_11,

		FM_12 = 11,
		FM1200 = FM_12,
		FM12 = FM_12,

		FM_33 = 12,
		FM3300 = FM_33,

		FM_34 = 15,
		FM3400 = FM_34,
		Fm34 = FM_34,

		/// <summary>
		/// The type with configuration profiles, whose GPRS configuration dialog is offered.
		/// </summary>
		FM_53 = 8,
		FM5300 = FM_53,
		FM53XX_53XX = FM_53,
		FM53 = FM_53,
		MT_FM5000 = FM_53,
		HArd = FM_53,
		Profiles = FM_53,
		Jalterex = FM_53,
		GX56L = FM_53,

		FM_55 = 10,
		FM5500 = FM_55,
		FM55 = FM_55,

		ON1110 = 13,

		TM2_FM42_Spec_101 = 51,
		FM4XXX = 17,
		NTCAN = 18,

		/// <summary>
		/// The type with object commands, object settings and a firmware list.
		/// </summary>
		T100 = 19,

		N12 = 20,
		XT7XX = 21,
		FM125x = 22,
		FM930X = 23,
		TMT250 = 24,
		MT_TMT250 = TMT250,
		X_CAN = 25,
		CAN_ADAPTER = 26,
		GH4XXX = 27,
		MT_GH4100 = GH4XXX,
		FM36XX = 28,
		MT_FM36 = FM36XX,
		FM965X = 29,
		FM3XXX = 30,
		FM3000 = 31,
		MT_GH1100 = 32,
		MT_GH1200 = 33,
		MT_PROTEUS = 34,
		GhostMk3 = 35,
		Fp3 = 36,
		Pro4 = 37,
		Mxt100 = 38,
		Fm1101 = 39,
		FmBt = 40,
		FmBtCan = 41,
		FmBtPro = 42,
		Fm2150 = 43,
		Fm2200 = 44,
		Fm3200 = 45,
		FmProEco3 = 46,
		FmTco4 = 47,
		Fm6204 = 48,
		FmPro = 49,
		FmPlug = 50,
	}
}
