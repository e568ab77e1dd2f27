using System.Runtime.InteropServices;
using LaserFrameWork;

namespace protocol
{
	/// <summary>
	/// 角色变更信息
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtUserRoleModifyInfo
	{
		/// <summary>
		/// 角色性别
		/// </summary>
		public byte Gender;
		/// <summary>
		/// 角色生日
		/// </summary>
		public string Birthday;
		/// <summary>
		/// 角色血型
		/// </summary>
		public string Blood;
		/// <summary>
		/// 国家
		/// </summary>
		public string Country;
		/// <summary>
		/// 地区
		/// </summary>
		public string City;
		/// <summary>
		/// 签名
		/// </summary>
		public string Signature;
		/// <summary>
		/// 主人真实养狗状态
		/// </summary>
		public byte HasDogReal;
		/// <summary>
		/// 主人真实养过和在养的狗的品种
		/// </summary>
		public string HasDogBreedReal;
	};
}
