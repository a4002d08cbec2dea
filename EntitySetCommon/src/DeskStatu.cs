using System;

namespace EntitySet.Common
{
    /// <summary>
    /// Serializable snapshot of a table sent to clients. It differs from DeskInfo in that
    /// DeskStatus is a string here where DeskInfo has an int, and it adds HostId.
    /// </summary>
    [Serializable]
    public class DeskStatu
    {
        /// <summary>
        /// 桌子Id
        /// </summary>
        public int DeskId { get; set; }

        /// <summary>
        /// 大厅Id
        /// </summary>
        public int HallId { get; set; }

        /// <summary>
        /// 游戏Dll
        /// </summary>
        public string GameDLL { get; set; }

        /// <summary>
        /// 桌子状态
        /// </summary>
        public string DeskStatus { get; set; }

        /// <summary>
        /// 游戏类型
        /// </summary>
        public string GameCatelog { get; set; }

        /// <summary>
        /// 游戏状态
        /// </summary>
        public EnumGameStatu GameStatu { get; set; }

        /// <summary>
        /// 桌子的房主Id
        /// </summary>
        public int HostId { get; set; }

    }

    /// <summary>
    /// Serializable, so renaming or retyping a property breaks exchange between client and server
    /// builds that differ.
    /// </summary>
    [Serializable]
    public class UserInfo
    {
        /// <summary>
        /// 用户Id
        /// </summary>
        public int UserId { get; set; }
        /// <summary>
        /// 用户姓名
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 用户的头像背景
        /// </summary>
        public int ImageIndex { set; get; }

        /// <summary>
        /// 是否在线
        /// </summary>
        public bool LoginStatus { get; set; }

        /// <summary>
        /// 坐在哪个大厅
        /// </summary>
        public int SeatingHallId { set; get; }

        /// <summary>
        ///  坐在哪个大厅的名称
        /// </summary>
        public string SeatingHallName { set; get; }

        /// <summary>
        /// 玩家的游戏状态
        /// </summary>
        public EnumGameStatu GameStatu { set; get; }

        /// <summary>
        /// 玩家的游戏服务器延迟
        /// </summary>
        public long GameServerPing { set; get; }

        /// <summary>
        /// 所在大厅的游戏名称
        /// </summary>
        public string GameName { set; get; }

        /// <summary>
        /// 桌子的名称
        /// </summary>
        public string DeskName { set; get; }

        /// <summary>
        /// 观察的桌子Id
        /// </summary>
        public int DeskID { set; get; }
    }

    /// <summary>
    /// 用户的额外信息，在UserInfo的基础上多一些信息
    /// </summary>
    [Serializable]
    public class UserInfoEx : UserInfo
    {
        /// <summary>
        /// 用户的经验值
        /// </summary>
        public string Exp { get; set; }
        /// <summary>
        /// 用户的级别
        /// </summary>
        public string Grade { get; set; }
        /// <summary>
        /// 下一级别的经验值
        /// </summary>
        public string NextExp { get; set; }
        /// <summary>
        /// 用户的级别的名称
        /// </summary>
        public string Rank { get; set; }
        /// <summary>
        /// 用户的上网状态
        /// </summary>
        public string NetStatu { get; set; }
        /// <summary>
        /// 级别提高的进度条
        /// </summary>
        public double Progress { get; set; }
    }

    /// <summary>
    /// 游戏分数信息
    /// </summary>
    [Serializable]
    public class GameScoreInfo
    {
        /// <summary>
        /// 游戏Id
        /// </summary>
        public int GameId { get; set; }
        /// <summary>
        /// 玩家自己的分数
        /// </summary>
        public int Score { get; set; }
    }

    /// <summary>
    /// The explicit parameterless constructor keeps the type constructible when other constructors
    /// are added.
    /// </summary>
    [Serializable]
    public class GameInfo
    {
        public GameInfo()
        { }

        public int GameId { get; set; }
        /// <summary>
        /// 游戏名称
        /// </summary>
        public string GameName { get; set; }
        /// <summary>
        /// 游戏类型
        /// </summary>
        public string GameCatelog { get; set; }
        /// <summary>
        /// 游戏种类
        /// </summary>
        public string GameType { get; set; }
        /// <summary>
        /// 玩家人数
        /// </summary>
        public int? GamePlayerCount { get; set; }
        /// <summary>
        /// 游戏Rom名字（大厅中的类型标识名字）
        /// </summary>
        public string GameRomName { get; set; }
        /// <summary>
        /// 游戏Rom大小
        /// </summary>
        public string GameSizeBytes { get; set; }
        /// <summary>
        /// 第一个图片的内容
        /// </summary>
        public string GameImageName1 { get; set; }
        /// <summary>
        /// 第二个图片的内容
        /// </summary>
        public string GameImageName2 { get; set; }

        /// <summary>
        /// 游戏收藏次数
        /// </summary>
        public int GameFavoriteCount { get; set; }
    }

    /// <summary>
    /// 大厅在线人数
    /// </summary>
    [Serializable]
    public class HallCountInfo
    {
        /// <summary>
        /// 大厅Id
        /// </summary>
        public int HallId { get; set; }

        /// <summary>
        /// 在线人数
        /// </summary>
        public int CurrentCount { get; set; }
    }

    /// <summary>
    /// 收藏游戏
    /// </summary>
    [Serializable]
    public class FavoriteGame : GameInfo
    {
        /// <summary>
        /// FavoriteGame inherits all GameInfo fields and adds only the owning UserId.
        /// </summary>
        public FavoriteGame()
        { }

        /// <summary>
        /// 用户Id
        /// </summary>
        public int UserId { set; get; }
    }
    /// <summary>
    /// A spectator connected to a table. The endpoint and user id are strings, unlike the int
    /// UserId used elsewhere.
    /// </summary>
    [Serializable]
    public class Audience
{
    public string ipendpoint;
            public string userid;
            public string username;
            public DateTime starttime;
            public string lastfilename;
        }
}
