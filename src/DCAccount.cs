using UnityEngine;

/// <summary>
/// Values are set explicitly, so reordering members changes no numbers. DC_Type1 to DC_Type10 (6 to
/// 15) are reserved.
/// </summary>
public enum DCAccountType
{
	/// <summary>
	/// <para>Anonymous</para>
	/// </summary>
	DC_Anonymous = 0,

	/// <summary>
	/// <para>Normal Registered Account</para>
	/// </summary>
	DC_Registered = 1,

	/// <summary>
	/// <para>Sina weibo</para>
	/// </summary>
	DC_SianWeibo = 2,

	/// <summary>
	/// <para>QQ</para>
	/// </summary>
	DC_QQ = 3,

	/// <summary>
	/// <para>tenxu weibo</para>
	/// </summary>
	DC_TencentWeibo = 4,

	/// <summary>
	/// <para>nd91</para>
	/// </summary>
	DC_ND91 = 5,

	/// <summary>
	/// <para>Reserved</para>
	/// </summary>
	DC_Type1 = 6,

	/// <summary>
	/// <para>Reserved</para>
	/// </summary>
	DC_Type2 = 7,

	/// <summary>
	/// <para>Reserved</para>
	/// </summary>
	DC_Type3 = 8,

	/// <summary>
	/// <para>Reserved</para>
	/// </summary>
	DC_Type4 = 9,

	/// <summary>
	/// <para>Reserved</para>
	/// </summary>
	DC_Type5 = 10,

	/// <summary>
	/// <para>Reserved</para>
	/// </summary>
	DC_Type6 = 11,

	/// <summary>
	/// <para>Reserved</para>
	/// </summary>
	DC_Type7 = 12,

	/// <summary>
	/// <para>Reserved</para>
	/// </summary>
	DC_Type8 = 13,

	/// <summary>
	/// <para>Reserved</para>
	/// </summary>
	DC_Type9 = 14,

	/// <summary>
	/// <para>Reserved</para>
	/// </summary>
	DC_Type10 = 15
}

/// <summary>
/// DC_UNKNOWN is 0, so a default or unset DCGender reads as unknown.
/// </summary>
public enum DCGender
{
	/// <summary>
	/// <para>Unknow gender</para>
	/// </summary>
	DC_UNKNOWN = 0,

	/// <summary>
	/// <para>Male</para>
	/// </summary>
	DC_MALE = 1,

	/// <summary>
	/// <para>Female</para>
	/// </summary>
	DC_FEMALE = 2
}

/// <summary>
/// No member has the value 0, so default(DCReportMode) is not a named mode.
/// </summary>
public enum DCReportMode
{
	/// <summary>
	/// <para>After app run, it start report immediately.</para>
	/// </summary>
	DC_DEFAULT = 1,

	/// <summary>
	/// <para>After app run, it will start report while received the account login
	///  info.</para>
	/// </summary>
	DC_AFTER_LOGIN = 2
}

/// <summary>
/// Numbering starts at 1, so default(DCTaskType) is 0 and is not a named task type.
/// </summary>
public enum DCTaskType
{
	/// <summary>
	/// <para>GuildeLine</para>
	/// </summary>
	DC_GuideLine = 1,

	/// <summary>
	/// <para>Mainline</para>
	/// </summary>
	DC_MainLine = 2,

	/// <summary>
	/// <para>Branchline</para>
	/// </summary>
	DC_BranchLine = 3,

	/// <summary>
	/// <para>Daily(Duplicate) task</para>
	/// </summary>
	DC_Daily = 4,

	/// <summary>
	/// <para>Avtivity task</para>
	/// </summary>
	DC_Activity = 5,

	/// <summary>
	/// <para>Other task</para>
	/// </summary>
	DC_Other = 6
}
