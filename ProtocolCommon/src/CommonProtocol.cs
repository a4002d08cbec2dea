using System;
using System.Collections.Generic;
using Protocol.Base ;
using EntitySet.Common ;

namespace Protocol.Common
{
    /// <summary>
    /// Every message class here is marked [Serializable] so BinaryFormatter-style serialization can
    /// carry it between client and server; a subclass without the attribute would fail to serialize
    /// even though its base has it.
    /// </summary>
    [Serializable]
    public class ResponseGameScoreByUser : CommonProtocol
    {
        /// <summary>
        /// The element type GameScoreInfo likewise comes from EntitySet.Common.
        /// </summary>
        public List<EntitySet.Common.GameScoreInfo> GameScoreList { set; get; }
    }

    /// <summary>
    /// The element type is GameInfo from EntitySet.Common, so changes to that class alter this
    /// message's serialized form too.
    /// </summary>
    [Serializable]
    public class ResponseGameListByType : CommonProtocol
    {
        public List<EntitySet.Common.GameInfo> GameList { set; get; }
    }


    /// <summary>
    /// Only the user id is sent, so the receiver must already know which hall and desk that user
    /// occupies.
    /// </summary>
    [Serializable]
    public class SomeoneIsOK : CommonProtocol
    {
        /// <summary>
        /// 用户的编号
        /// </summary>
        public int UserId { get; set; }
    }

    /// <summary>
    /// Vulnerability is passed through as an opaque int game parameter; its range is not checked in
    /// this class.
    /// </summary>
    [Serializable]
    public class GameStart : CommonProtocol
    {
        /// <summary>
        /// 大厅编号
        /// </summary>
        public int HallId { get; set; }
        /// <summary>
        /// 桌子编号
        /// </summary>
        public int DeskId { get; set; }
        /// <summary>
        /// 该局的牌局参数

        /// </summary>
        public int Vulnerability { get; set; }
    }

    /// <summary>
    /// ScoreList maps user id to score, so each user can appear only once per game; a null
    /// dictionary is not guarded against here and must be handled by the receiver.
    /// </summary>
    [Serializable]
    public class GameOver : CommonProtocol
    {
        /// <summary>
        /// 大厅编号
        /// </summary>
        public int HallId { get; set; }

        /// <summary>
        /// 桌子编号
        /// </summary>
        public int DeskId { get; set; }

        /// <summary>
        /// 分数List/UserID,积分
        /// </summary>
        public Dictionary<int, int> ScoreList { get; set; }
    }

    /// <summary>
    /// This message carries a single user's score in one hall; ResponseGameScoreByUser carries the
    /// full score list.
    /// </summary>
    [Serializable]
    public class ResponseUserScore : CommonProtocol
    {
        /// <summary>
        /// 大厅编号
        /// </summary>
        public int HallId { set; get; }
        
        /// <summary>
        /// 用户编号
        /// </summary>
        public int UserId { set; get; }

        /// <summary>
        /// 游戏积分
        /// </summary>
        public int Score { set; get; }
    }

    /// <summary>
    /// The filter fields are strings, and the receiver decides how null or empty values narrow the
    /// list.
    /// </summary>
    [Serializable]
    public class RequestGamelist : CommonProtocol
    {
        /// <summary>
        /// 游戏类型
        /// </summary>
        public string GameType { set; get; }

        /// <summary>
        /// 游戏种类
        /// </summary>
        public string GameCatelog { set; get; }

        /// <summary>
        /// 名字 / 游戏名
        /// </summary>
        public string GameName { set; get; }
    }

    /// <summary>
    /// The list element type vFavoriteGame is used as it stands; a null list and an empty list are
    /// separate cases for the receiver.
    /// </summary>
    [Serializable]
    public class ResponseFavoriteGame : CommonProtocol
    {
        /// <summary>
        /// Renaming this property breaks deserialization against peers built with the old name,
        /// because serialization keys on member names.
        /// </summary>
        public List<vFavoriteGame> GameList { set; get; }
    }
    /// <summary>
    /// Serialization stores enum members by their numeric value, so inserting or reordering members
    /// here changes what the other side reads; add new actions at the end only.
    /// </summary>
    [Serializable]
    public enum ActionFavorite
    {
        getbyuserid,
        add,
        remove,
        getbyseries,
        getallseries,
        FindFavoriteGame = getbyuserid,
        AddFavoriteGame = add,
        DeleteFavoriteGame = remove,
        CancelFavorite = remove,
        Remove_Favorite = remove
    }
    /// <summary>
    /// UserID and GameID are strings here while most other messages carry ids as int, so the
    /// receiver has to parse them, and an empty or non-numeric value reaches it unchanged.
    /// </summary>
    [Serializable]
    public class RequestXFavoriteGame : CommonProtocol
    {
        //画面上的动作
        public ActionFavorite ActionType { set; get; } 
        
        //用户id
        public string UserID { set; get; }     

        //游戏id
        public string GameID { set; get; }        

        //游戏系列
        public string GameSeries { set; get; }    

        //游戏种类
        public string GameCategory { set; get; }  

        //游戏名字
        public string GameName { set; get; } 
    }

    /// <summary>
    /// UserId and HostId are separate fields, so the creator of a game and the desk's host can
    /// differ; GameID is a string while GameStatu.GameID is an int.
    /// </summary>
    [Serializable]
    public class SomeoneCreatGame : CommonProtocol
    {
        public int UserId { set; get; }
        public int HallId { set; get; }
        public int DeskId { set; get; }
        public int HostId { set; get; }
        public string GameCatelog { set; get; }
        public string DeskStatus { set; get; }
        public string GameName { set; get; }
        public string GameID { set; get; } 
    }
    /// <summary>
    /// 玩家Exit或是force logoff
    /// 此时如果玩家在同一台计算机上重新登录,
    /// 必须把玩家请回到原有的桌子下
    /// </summary>
    [Serializable]
    public class ResponseDisconnect : CommonProtocol
    {
        /// <summary>
        /// 用户Id
        /// </summary>
        public int UserId { set; get; }

        /// <summary>
        /// 哪个大厅下
        /// </summary>
        public int HallId { set; get; }

        /// <summary>
        /// 哪个桌子下
        /// </summary>
        public int DeskId { set; get; }

        /// <summary>
        /// 用户在哪个位置上
        /// </summary>
        public int DeskPosition { set; get; }
    }

    /// <summary>
    /// The receiver should expect a null list as well as an empty one.
    /// </summary>
    [Serializable]
    public class ResponseHallList : CommonProtocol
    {
        /// <summary>
        /// 大厅列表
        /// </summary>
        public List<HallInfo> HallList { set; get; }
    }

    /// <summary>
    /// UserID here is an int, while RequestXFavoriteGame sends it as a string.
    /// </summary>
    [Serializable]
    public class RequestHallList : CommonProtocol
    {

        /// <summary>
        /// 用户编号
        /// </summary>
        public int UserID { set; get; }

        /// <summary>
        /// 游戏名
        /// </summary>
        public string GameName { set; get; }
        /// <summary>
        /// 游戏系列
        /// </summary>
        public string GameSeries { set; get; }
    }

    /// <summary>
    /// One entry per hall count; the order is whatever the sender produced.
    /// </summary>
    [Serializable]
    public class ResponseHallCount : CommonProtocol
    {
        /// <summary>
        /// A null list and an empty list may reach the receiver separately.
        /// </summary>
        public List<HallCountInfo> HallCount { set; get; }
    }

    /// <summary>
    /// UserList and UserHallList are sent side by side, and nothing here ties their lengths or
    /// orders together.
    /// </summary>
    [Serializable]
    public class ResponseUserListInHall : CommonProtocol
    {
        /// <summary>
        /// 大厅编号
        /// </summary>
        public int HallId { set; get; }

        /// <summary>
        /// 用户列表
        /// </summary>
        public List<UserInfo> UserList { set; get; }

        /// <summary>
        /// 大厅用户列表
        /// </summary>
        public List<UserHallInfo> UserHallList { set; get; }
    }

    /// <summary>
    /// 请求离开大厅
    /// </summary>
    [Serializable]
    public class RequestLeaveHall : CommonProtocol
    {
        /// <summary>
        ///编号 大厅编号
        /// </summary>
        public int HallId { set; get; }

        /// <summary>
        /// 游戏Id
        /// </summary>
        public int GameId { set; get; }
    }

    /// <summary>
    /// 回应玩家离开大厅
    /// </summary>
    [Serializable]
    public class ResponseLeaveHall : RequestLeaveHall
    {
        /// <summary>
        /// 编号 用户编号
        /// </summary>
        public int UserId { set; get; }
    }

    /// <summary>
    /// 请求进入大厅
    /// </summary>
    [Serializable]
    public class RequestJoinHall : CommonProtocol
    {

        /// <summary>
        /// 编号 大厅编号
        /// </summary>
        public int HallId { set; get; }

        /// <summary>
        /// 用户积分
        /// </summary>
        public int Score { set; get; }
        /// <summary>
        /// 游戏Id
        /// </summary>
        public int GameId { set; get; }

    }

    /// <summary>
    /// The ping travels as a long; its unit is not fixed by this class, so sender and receiver must
    /// agree on it.
    /// </summary>
    [Serializable]
    public class RequestHallUserPing : CommonProtocol
    {
        /// <summary>
        ///编号 大厅编号
        /// </summary>
        public int HallId { set; get; }

        /// <summary>
        /// 编号 用户编号
        /// </summary>
        public int UserId { set; get; }

        /// <summary>
        /// 用户ping值
        /// </summary>
        public long UserPing { set; get; }
    }

    /// <summary>
    /// UserPing is a string here, but the request counterpart carries it as a long, so the value is
    /// converted between the two messages and the two types must be kept in step.
    /// </summary>
    [Serializable]
    public class ResponseHallUserPing : CommonProtocol
    {
        /// <summary>
        /// 编号 大厅编号
        /// </summary>
        public int HallId { set; get; }
        
        /// <summary>
        /// 编号 用户编号
        /// </summary>
        public int UserId { set; get; }

        /// <summary>
        /// 用户ping值
        /// </summary>
        public string UserPing { set; get; }
    }

    /// <summary>
    /// 回应玩家进入大厅
    /// </summary>
    [Serializable]
    public class ResponseJoinHall : RequestJoinHall
    {
        /// <summary>
        /// 编号 用户Id
        /// </summary>
        public int UserId { set; get; }

        /// <summary>
        /// 用户昵称
        /// </summary>
        public string UserName { set; get; }

        /// <summary>
        /// 用户头像编号
        /// </summary>
        public int ImageIndex { set; get; }

    }

    /// <summary>
    /// 回应玩家离开大厅(失败)
    /// </summary>
    [Serializable]
    public class ResponseLeaveHallFail : CommonProtocol
    {

        /// <summary>
        /// 编号 大厅编号
        /// </summary>
        public int HallId { set; get; }
    }

    /// <summary>
    /// 回应玩家离开大厅(成功)
    /// </summary>
    [Serializable]
    public class ResponseLeaveHallSuccessfully : ResponseLeaveHallFail
    {
    }

    /// <summary>
    /// 请求大厅中桌子信息
    /// </summary>
    [Serializable]
    public class RequestDeskInfoInHall : CommonProtocol
    {
        /// <summary>
        /// 编号 大厅编号
        /// </summary>
        public int HallId { set; get; }
    }

    /// <summary>
    /// 回应大厅中桌子信息
    /// </summary>
    [Serializable]
    public class ResponseDeskInfoInHall : CommonProtocol
    {
        /// <summary>
        /// 编号 大厅编号
        /// </summary>
        public int HallId { set; get; }

        /// <summary>
        /// 桌子状态列表
        /// </summary>
        public List<DeskStatu> DeskStatus { set; get; }
    }

    /// <summary>
    /// 离开桌子
    /// </summary>
    [Serializable]
    public class LeaveDesk : CommonProtocol
    {
        /// <summary>
        /// 用户编号
        /// </summary>
        public int UserId { set; get; }

        /// <summary>
        /// 大厅编号
        /// </summary>
        public int HallId { set; get; }

        /// <summary>
        /// 桌子编号
        /// </summary>
        public int DeskId { set; get; }

        /// <summary>
        /// 主持人ID
        /// </summary>
        public int HostID { set; get; }

        /// <summary>
        /// FirstFlag . 1:creat new desk
        /// </summary>
        public int CreateFlag { set; get; }
    }

    /// <summary>
    /// This message inherits every desk field from LeaveDesk, including CreateFlag, and adds the
    /// leaving player's score, so a handler that accepts LeaveDesk also receives this type.
    /// </summary>
    [Serializable]
    public class ForceLeaveDesk : LeaveDesk
    {
        /// <summary>
        /// 人的积分
        /// </summary>
        public int Score { set; get; }
    }

    /// <summary>
    /// 加入桌子
    /// </summary>
    [Serializable]
    public class JoinDesk : LeaveDesk
    {
        /// <summary>
        /// 加入桌子的位置
        /// </summary>
        public int DeskPosition { set; get; }

        /// <summary>
        /// 当前游戏状态
        /// </summary>
        public EnumGameStatu gs { set; get; }
        /// <summary>
        /// GameName is not documented like the other fields; along with gs it describes the game
        /// running at the joined desk.
        /// </summary>
        public string GameName { set; get; }
    }

    /// <summary>
    /// 加入桌子失败
    /// </summary>
    [Serializable]
    public class JoinDeskFail : CommonProtocol
    {
        /// <summary>
        /// 大厅编号
        /// </summary>
        public int HallId { set; get; }
    }

    /// <summary>
    /// 加入桌子失败(游戏已经在进行中)
    /// </summary>
    [Serializable]
    public class JoinDeskFailGamePlaying : JoinDeskFail
    {
        /// <summary>
        /// 桌子编号
        /// </summary>
        public int DeskId{set;get;}
    }

    /// <summary>
    /// 发送玩家的准备就绪状态
    /// </summary>
    [Serializable]
    public class RequestPrepareStatus : CommonProtocol
    {
        /// <summary>
        /// 大厅编号
        /// </summary>
        public int HallId { set; get; }

        /// <summary>
        /// 游戏名
        /// </summary>
        public string GameName { set; get; }

        /// <summary>
        /// 桌子编号
        /// </summary>
        public int DeskId { set; get; }

        /// <summary>
        /// 是否准备就绪
        /// </summary>
        public bool IsPrepareOK { set; get; }
    }
    /// <summary>
    /// This reuses EnumGameStatu as in JoinDesk.gs, so changing that enum's members affects both
    /// messages on the wire.
    /// </summary>
    [Serializable]
    public class GameStatu: CommonProtocol
    {
         /// <summary>
        /// 大厅编号
        /// </summary>
        public int HallId { set; get; }

        /// <summary>
        /// 桌子编号
        /// </summary>
        public int DeskId { set; get; }

        /// <summary>
        /// 定义游戏的状态
        /// </summary>
        public EnumGameStatu GmStatu { set; get; }

        /// <summary>
        /// 主持人ID
        /// </summary>
        public int HostId { set; get; }

        /// <summary>
        /// 游戏ID
        /// </summary>
        public int GameID { set; get; }

        /// <summary>
        /// 游戏名
        /// </summary>
        public string GameName { set; get; }
    }

    /// <summary>
    /// HostId is a string here while GameStatu, LeaveDesk and SomeoneCreatGame carry the host id as
    /// an int, so code copying between them has to convert it.
    /// </summary>
    [Serializable]
    public class UpdateDeskHostID : CommonProtocol
    {
        /// <summary>
        /// 大厅编号
        /// </summary>
        public int HallId { set; get; }
        /// <summary>
        /// 桌子编号
        /// </summary>
        public int DeskId { set; get; }

        /// <summary>
        /// 主持人ID
        /// </summary>
        public string HostId { set; get; }

        
    }

    /// <summary>
    /// 响应玩家的准备就绪状态
    /// </summary>
    [Serializable]
    public class ResponsePrepareStatus : RequestPrepareStatus
    {
        /// <summary>
        /// 准备就绪的玩家编号
        /// </summary>
        public int UserId { set; get; }
    }

    /// <summary>
    /// 响应玩家的准备就绪状态
    /// </summary>
    [Serializable]
    public class ResponsePrepareStatusFail : CommonProtocol
    {
        /// <summary>
        /// 大厅编号
        /// </summary>
        public int HallId { set; get; }
    }

    /// <summary>
    /// Server端和客户端都用
    /// 玩家发出登录请求
    /// 主机用于确认登录请求
    /// </summary>
    [Serializable]
    public class RequestLogin : CommonProtocol
    {
        /// <summary>
        /// 登陆id
        /// </summary>
        public string LoginUserId { set; get; }

        /// <summary>
        /// 登陆者密码
        /// </summary>
        public string Password { set; get; }

    }

    /// <summary>
    /// LogonFlag is an int, not a bool; ResponseViewLogin documents 1 as online and 0 as offline,
    /// and the same values apply here.
    /// </summary>
    [Serializable]
    public class RequestViewLogin : CommonProtocol
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId { set; get; }

        /// <summary>
        /// 玩家昵称
        /// </summary>
        public string UserName { set; get; }

        /// <summary>
        /// 玩家类型
        /// </summary>
        public string UserType { set; get; }

        /// <summary>
        /// 主机ID
        /// </summary>
        public int HostID { set; get; }

        /// <summary>
        /// 是否登录状态
        /// </summary>
        public int LogonFlag { set; get; }
    }

    /// <summary>
    /// This reply carries only the identity and avatar index, with no hall or desk state; seating
    /// is restored by other messages such as ResponseDisconnect.
    /// </summary>
    [Serializable]
    public class ResponseLoginSuccessfully : CommonProtocol
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId { set; get; }

        /// <summary>
        /// 玩家昵称
        /// </summary>
        public string UserName { set; get; }

        /// <summary>
        /// 玩家头像
        /// </summary>
        public int ImageIndex { set; get; }

    }

    /// <summary>
    /// This class carries a user list although its name begins with Request, so it is matched by
    /// type rather than by the Request/Response naming pattern.
    /// </summary>
    [Serializable]
    public class RequestOnLineUsers : CommonProtocol
    {
        /// <summary>
        /// 在线玩家头像认证列表
        /// </summary>
        public List<UserInfo> UserList{ set; get; }
    }

    /// <summary>
    /// 对于View/Table 登陆的Responce
    /// </summary>
    [Serializable]
    public class ResponseViewLogin : CommonProtocol
    {

        /// <summary>
        /// 用户是否登录成功
        /// </summary>
        public int IsSuccesed { set; get; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId { set; get; }

        /// <summary>
        /// 玩家昵称
        /// </summary>
        public string UserName { set; get; }

        /// <summary>
        /// 玩家头像
        /// </summary>
        public int ImageIndex { set; get; }

        /// <summary>
        /// 玩家登录状态    1:在线 0:离线
        /// </summary>
        public int LogonFlag { set; get; }
    }



}
