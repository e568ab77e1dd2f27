using System.Runtime.InteropServices;
using LaserFrameWork;

namespace protocol
{
	/// <summary>
	/// 角色创建信息
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtUserRoleCreateInfo
	{
		/// <summary>
		/// 角色昵称
		/// </summary>
		public string RoleName;
		/// <summary>
		/// 角色性别
		/// </summary>
		public byte Gender;
		/// <summary>
		/// 角色头像
		/// </summary>
		public string Icon;
		/// <summary>
		/// 角色生日
		/// </summary>
		public string Birthday;
		/// <summary>
		/// 角色血型
		/// </summary>
		public string Blood;
		/// <summary>
		/// 房子名称
		/// </summary>
		public string RoomName;
		/// <summary>
		/// 房子风格
		/// </summary>
		public short RoomTheme;
		/// <summary>
		/// 狗狗物品ID
		/// </summary>
		public short DogItemID;
		/// <summary>
		/// 狗狗昵称
		/// </summary>
		public string DogNickName;
		/// <summary>
		/// 狗狗性别
		/// </summary>
		public byte DogGender;
	};
}
