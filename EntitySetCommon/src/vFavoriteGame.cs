/*
 * Holds three serializable data carriers with no behaviour: a favorite-game row that joins game,
 * series and user fields with a collection date; a user's score, desk seat and readiness within
 * one hall; and a watchable table naming its game, its hall and four player slots.
 */
using System;

namespace EntitySet.Common
{
    [Serializable]
    public class vFavoriteGame
    {
        public vFavoriteGame()
        { }

        public int GameId { get; set; }

        public int UserId { get; set; }

        /// <summary>
        /// Nullable, so a row can come without a collection date, and readers must check HasValue
        /// before using it.
        /// </summary>
        public DateTime? CollectDate { get; set; }
        public string UserName { get; set; }

        public string SerieName { get; set; }

        public string GameName { get; set; }

        public string GameCatelog { get; set; }

        public string GameType { get; set; }

        public int? GamePlayerCount { get; set; }

        public string GameRomName { get; set; }

        public string GameSizeBytes { get; set; }

        public string GameImageName1 { get; set; }

        public string GameSeriesImageName { get; set; }

        public string GameImageName2 { get; set; }
        public int gameQuantily { get; set; }
    }

    /// <summary>
    /// Places one user at a desk and seat position within a hall, alongside score, readiness and
    /// ping.
    /// </summary>
    [Serializable]
    public class UserHallInfo
    {
        /// <summary>
        /// 用户Id
        /// </summary>
        public int UserId { set; get; }
        /// <summary>
        /// 大厅Id
        /// </summary>
        public int HallId { set; get; }
        /// <summary>
        /// 记分牌上的得分
        /// </summary>
        public int Score { set; get; }
        /// <summary>
        /// 桌子Id
        /// </summary>
        public int DeskId { set; get; }
        /// <summary>
        /// 桌子位置
        /// </summary>
        public int DeskPosition { set; get; }
        /// <summary>
        /// 是否准备好
        /// </summary>
        public bool IsPrepareOK { set; get; }
        /// <summary>
        /// 游戏状态
        /// </summary>
        public EnumGameStatu GameStatu { set; get; }
        /// <summary>
        /// 用户连接游戏服务器的延迟
        /// </summary>
        public long GameServerPing { set; get; }
    }

    [Serializable]
    public class Watchinfo
    {
        /// <summary>
        /// 游戏id
        /// </summary>
        public int gameID;
        /// <summary>
        /// 游戏名称
        /// </summary>
        public string gameName;
        /// <summary>
        /// Hall id is a string here while HallInfo.HallId is an int, so mapping between them needs
        /// a conversion.
        /// </summary>
        public string hallID;
        public string hallName;
        /// <summary>
        /// 桌子号
        /// </summary>
        public int deskNumber;
        /// <summary>
        /// Player ids and names are strings declared out of order, so pair them by the number in
        /// the name, not by position.
        /// </summary>
        public string player1ID;
        public string player3ID;
        public string player4ID;
        public string player2ID;
        public string player3Name;
        public string player4Name;
        public string player2Name;
        public string player1Name;
        public DateTime starTtime;
    }
}
