/*
 * Holds three shared Notifier channels and groups of string constants used as message names. SYS,
 * GAME and Process are static readonly instances, so every caller uses the same ones. The nested
 * classes only group the constants by area: system and purchase messages, gameplay events, process
 * control and cooking-room steps.
 */
using DraveTia.Event;

public static class GNotify
{
	public static readonly Notifier SYS = new Notifier();
	public static readonly Notifier GAME = new Notifier();
	public static readonly Notifier Process = new Notifier();

	/// <summary>
	/// Clears SYS and GAME; Process is not purged here.
	/// </summary>
	public static void Purge()
	{
		SYS.Purge();
		GAME.Purge();
	}

	/// <summary>
	/// Messages for fire and pan state and for in-app purchase results.
	/// </summary>
	public static class Messages
	{
		public const string STF_FIRE_STATE_CHANGE = "stf_fire_state_change";
		public const string STF_PAN_ROLL = "stf_pan_roll";

		public const string STF_PAN_MOVE = "stf_pan_move";

		public const string IAP_SUCCESS = "iap_success";
		public const string IAP_RESTORE_CONFIRM = "iap_restore_confirm";
	}

	/// <summary>
	/// Gameplay event names; listeners match on these string values, not on the constant names.
	/// </summary>
	public static class GameInfo
	{
		public const string Gam_Index_Menu = "检索出现的菜单";
		public const string Gam_Mention_Menu = "提出菜单";
		public const string Gam_Empty_Plate = "emptyPlate";
		public const string Gam_NewVec_Mention = "新菜谱";
		public const string Gam_Prop_Animator = "交互动画";
		public const string Gam_Plate_Id = "盘子ID";
		public const string Gam_Plate_Name = "盘子名字";

		public const string Gam_Char_Exit = "miaomiao";

		public const string Gam_Book_Open = "打开书本";

		public const string Gam_Eat_Veg = "吃东西";
		public const string Gam_Pause = "暂停";
		public const string Gam_Click_Item = "点击项";
		public const string Gam_Scene_Replace = "切换场景";

		public const string Gam_Close_Book = "关闭书籍";
		public const string Gam_Effect = "特效";
		public const string Gam_Menu_Block = "堵塞";
		public const string Gam_Lock_Pay = "锁定付钱状态";

		public const string Gam_Tip_Shake = "提示框点击菜";

		public const string Gam_Click_Veg = "直接点击";
		public const string Gam_Close_Aud = "关闭所有声音";

		public const string GUILD = "炒蛋引导";
	}

	/// <summary>
	/// Process-control message names.
	/// </summary>
	public static class Make
	{
		public const string Pro_End_Process = "结束当前进程";
	}

	/// <summary>
	/// Message names for steps in the cooking room.
	/// </summary>
	public static class CookRoom
	{
		public const string _Quqi = "曲奇";
		public const string _favourLiquid = "味道液体";
		public const string _spinTenRotate = "转了十圈";
		public const string _eatUp = "吃光";
		public const string _pour = "倒入";
		public const string _jieshuQuqi = "曲奇阶段结束";
	}
}
