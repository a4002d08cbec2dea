/*
 * Writes client-side chat and hall events to the console, one static method per event or protocol
 * payload. Single events become one formatted line built from ids, names and scores. The list
 * methods print a header with the protocol name (or hall id) and the item count, then use
 * reflection to dump every public property of each item as an indented name:value line, so
 * properties added to those types appear in the output without changes here. The class holds no
 * state and cannot be instantiated from outside, so its methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using EntitySet.Common;
using EntitySet.Client;
using Protocol.Common;
using Protocol.Chat;

namespace AlnoZa
{
    public class ConsoleOutput
    {
        /// <summary>
        /// GetProperty tells Type.InvokeMember to run a property getter rather than a method or
        /// field, and Instance with Public limits the lookup to public instance members of the item
        /// passed as target.
        /// </summary>
        private const BindingFlags bf =
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;

        /// <summary>
        /// Private so that callers cannot create instances and use only the static methods.
        /// </summary>
        private ConsoleOutput()
        { }

        #region public
        public static void ShowMessage(string message)
        {
            Console.WriteLine(message);
        }

        /// <summary>
        /// 显示登录
        /// </summary>
        public static void ShowLogin(int userId, string userName)
        {
            Console.WriteLine("UserId:" + userId + ", UserName:" + userName + " login.");
        }

        /// <summary>
        /// 显示协议
        /// </summary>
        public static void ShowRequestProtocol(string protocol)
        {
            // Calling ToString on a string returns the same text, but it also makes a null
            // protocol throw NullReferenceException here, whereas plain concatenation would print
            // nothing for it.
            Console.WriteLine("Send Protocol: " + protocol.ToString());
        }

        /// <summary>
        /// 显示离开大厅请求
        /// </summary>
        public static void ShowRequestLeaveHall(RequestLeaveHall lh)
        {
            Console.WriteLine("Leave hall: " + lh.HallId);
        }

        /// <summary>
        /// 显示进入大厅
        /// </summary>
        public static void ShowRequestJoinHall(RequestJoinHall jh)
        {
            Console.WriteLine("Join hall: " + jh.HallId + " Score: " + jh.Score);
        }

        /// <summary>
        /// 显示大厅列表
        /// </summary>
        public static void ShowReceiveHallList(string protocol, List<HallInfo> hallList)
        {
            Console.WriteLine("Receive Protocol: " + protocol);
            // A null list throws here at Count; an empty list prints only the two header lines and
            // no item lines.
            Console.WriteLine("     Show HallList:" + hallList.Count);
            Type type = typeof(HallInfo);
            // Each item prints one line per property with no separator between items; for example,
            // two HallInfo items with three properties give six indented lines after the header.
            foreach (HallInfo hall in hallList)
            {
                // Reflection does not guarantee the order in which properties are returned, so
                // lines within an item may not follow declaration order.
                foreach (PropertyInfo p in type.GetProperties())
                {
                    // Reads property p's value from this item through its getter; no arguments are
                    // passed because a getter takes none. An exception thrown inside the getter
                    // reaches the caller wrapped in TargetInvocationException.
                    object ret = type.InvokeMember
                    (
                        p.Name,
                        bf,
                        null,
                        hall,
                        null
                    );
                    // A null property value concatenates as empty text, so the line ends right
                    // after the colon.
                    Console.WriteLine("          " + p.Name + ":" + ret);
                }
            }
        }

        /// <summary>
        /// 显示大厅列表(含用户数)
        /// </summary>
        public static void ShowReceiveHallCountList(string protocol, List<HallCountInfo> hallCountList)
        {
            Console.WriteLine("Receive Protocol: " + protocol);
            Console.WriteLine("     Show HallCountList:" + hallCountList.Count);
            // Same reflection dump as ShowReceiveHallList, applied to HallCountInfo items.
            Type type = typeof(HallCountInfo);
            foreach (HallCountInfo hall in hallCountList)
            {
                foreach (PropertyInfo p in type.GetProperties())
                {
                    object ret = type.InvokeMember
                    (
                        p.Name,
                        bf,
                        null,
                        hall,
                        null
                    );
                    Console.WriteLine("          " + p.Name + ":" + ret);
                }
            }
        }

        /// <summary>
        /// 显示游戏积分列表
        /// </summary>
        public static void ShowReceiveGameScoreList(string protocol,
            List<GameScoreInfo> gameScoreList)
        {
            Console.WriteLine("Receive Protocol: " + protocol);
            Console.WriteLine("     Show GameScoreList:" + gameScoreList.Count);
            // Same reflection dump as ShowReceiveHallList, applied to GameScoreInfo items.
            Type type = typeof(GameScoreInfo);
            foreach (GameScoreInfo game in gameScoreList)
            {
                foreach (PropertyInfo p in type.GetProperties())
                {
                    object ret = type.InvokeMember
                    (
                        p.Name,
                        bf,
                        null,
                        game,
                        null
                    );
                    Console.WriteLine("          " + p.Name + ":" + ret);
                }
            }
        }

        /// <summary>
        /// 显示大厅聊天
        /// </summary>
        public static void ShowReceiveHallChatMessage(HallChatMessage hallChat)
        {
            Console.WriteLine(hallChat.UserName + " in " + hallChat.HallId
                + " says: " + hallChat.Message);
        }

        /// <summary>
        /// 显示大厅所有用户列表
        /// </summary>
        public static void ShowReceiveUserListInHall(int hallId, List<ClientUserHallInfo> userHallInfoList)
        {
            // The header names the hall id instead of a protocol string, unlike the other list
            // methods.
            Console.WriteLine("Receive UserList in hall " + hallId);
            Console.WriteLine("     Show UserList:" + userHallInfoList.Count);
            // Same reflection dump as the other list methods, applied to ClientUserHallInfo items.
            Type type = typeof(ClientUserHallInfo);
            foreach (ClientUserHallInfo u in userHallInfoList)
            {
                foreach (PropertyInfo p in type.GetProperties())
                {
                    object ret = type.InvokeMember
                    (
                        p.Name,
                        bf,
                        null,
                        u,
                        null
                    );
                    Console.WriteLine("          " + p.Name + ":" + ret);
                }
            }
        }

        /// <summary>
        /// 显示大厅断线
        /// </summary>
        public static void ShowDisconnectInHall(int userId, int hallId)
        {
            Console.WriteLine("UserId " + userId + " disconected Hall " + hallId);
        }

        /// <summary>
        /// 显示用户离开大厅
        /// </summary>
        public static void ShowUserLeftHall(int userId, int hallId)
        {
            Console.WriteLine("UserId " + userId + "离开大厅" + hallId);
        }

        /// <summary>
        /// 显示大厅登录用户数
        /// </summary>
        public static void ShowUserCountInHall(int hallId, int count)
        {
            Console.WriteLine("Users in Hall " + hallId + " count: " + count);
        }

        /// <summary>
        /// 显示用户进入大厅
        /// </summary>
        public static void ShowUserJoinHall(ResponseJoinHall jh)
        {
            Console.WriteLine("Users " + jh.UserName + " join in Hall " + jh.HallId
                + " score: " + jh.Score);
        }
        #endregion
    }
}
