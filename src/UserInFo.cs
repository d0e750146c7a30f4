/*
 * The JSON shape stored in area.txt: the sign-in areas, each with its credentials and URL, plus
 * the chosen browser path. In a new instance both members are null until JSON fills them.
 */
using System.Collections.Generic;

namespace FenlaFen
{
    /// <summary>
    /// area.txt 保存的用户信息
    /// </summary>
    public class UserInFo
    {
        public List<Area> AreaList { get; set; }
        public string Browser { get; set; }
    }

    /// <summary>
    /// 认证区域
    /// </summary>
    public class Area
    {
        public int Id { get; set; }
        public string UserName { get; set; }
        public string PassWord { get; set; }
        public string AreaUrl { get; set; }
    }
}
