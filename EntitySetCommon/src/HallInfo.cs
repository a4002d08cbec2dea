using System;

namespace EntitySet.Common
{
    /// <summary>
    /// Describes one hall as sent to clients; its connection data comes from the ServerIP,
    /// ServerDxIP, ServerWtIP and ServerPort fields.
    /// </summary>
    [Serializable]
    public class HallInfo
    {
        /// <summary>
        /// 大厅Id
        /// </summary>
        public int HallId { get; set; }          
        /// <summary>
        /// 大厅名称
        /// </summary>
        public string HallName { get; set; }   
        /// <summary>
        /// 游戏Id
        /// </summary>
        public int GameId { get; set; }   
        /// <summary>
        /// 游戏名称
        /// </summary>
        public string GameName { get; set; }  
        /// <summary>
        /// 游戏rom的名称
        /// </summary>
        public string GameRomName { get; set; }    
        /// <summary>
        /// GameDll and HallDll name assemblies as strings; nothing here checks that they exist.
        /// </summary>
        public string GameDll { get; set; }        
        /// <summary>
        /// The assembly that holds the hall's desk type.
        /// </summary>
        public string HallDll { get; set; }  
        /// <summary>
        /// 每个桌子最多可容纳的玩家数量（一般是游戏最大玩家人数）
        /// </summary>
        public int AllowPeopleInDeskCount { get; set; }          
        /// <summary>
        /// 最多管理多少桌子. AllowPeopleInDeskCount times MaxDeskCount gives the seat total, for
        /// example 4 players times 50 tables is 200 seats. Nothing here ties that total to MaxPeopleCount.
        /// </summary>
        public int MaxDeskCount { get; set; }               
        /// <summary>
        /// 游戏Rom的大小
        /// </summary>
        public string RomSize { get; set; }        
        /// <summary>
        /// 大厅最多可容纳的玩家数量
        /// </summary>
        public int MaxPeopleCount { get; set; }      
        /// <summary>
        /// 大厅目前容纳的玩家数
        /// </summary>
        public int CurrentPeopleCount { get; set; }                        
        /// <summary>
        /// 游戏类型
        /// </summary>
        public string GameCatelog { get; set; }
        /// <summary>
        /// 服务器Ip
        /// </summary>
        public string ServerIP { get; set; }
        /// <summary>
        /// Dx服务器Ip
        /// </summary>
        public string ServerDxIP { get; set; }
        /// <summary>
        /// 网通服务器Ip
        /// </summary>
        public string ServerWtIP { get; set; }
        /// <summary>
        /// 服务器端口
        /// </summary>
        public int? ServerPort { get; set; }
    }
    /// <summary>
    /// 一个无返回值的无参数的委托
    /// </summary>
    public delegate void Action();

    /// <summary>
    /// 一个无返回值的泛型参数的委托
    /// </summary>
    /// <typeparam name="T1">参数1类型</typeparam>
    /// <typeparam name="T2">参数2类型</typeparam>
    /// <param name="arg1">参数1</param>
    /// <param name="arg2">参数2</param>
    public delegate void Action<T1, T2>(T1 arg1, T2 arg2);
}
