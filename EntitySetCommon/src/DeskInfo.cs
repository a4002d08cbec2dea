using System;

namespace EntitySet.Common
{
    /// <summary>
    /// Unlike DeskStatu, this type has no Serializable attribute, so binary serialization of it
    /// fails at runtime.
    /// </summary>
    public class DeskInfo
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
        public int DeskStatus { get; set; }

        /// <summary>
        /// 游戏类型
        /// </summary>
        public string GameCatelog { get; set; }

        /// <summary>
        /// 游戏状态
        /// </summary>
        public EnumGameStatu GameStatu { get; set; }
    }


    /// <summary>
    /// 游戏状态枚举
    /// </summary>
    [Serializable]
    public enum EnumGameStatu
    {
        /// <summary>
        /// The numeric values are fixed explicitly because serialized data stores the number;
        /// reordering or renumbering changes what old data means.
        /// </summary>
        wait = 0,  // 等待
        playing = 1, // 游戏中
        idle = 2,   // 空闲
        Normal = idle,
        Game = playing,
        Prepare = 3,
        Hall = 4,
        InMainGameHall = 5,
        InHall = 6
    }
}
