/*
 * Serializable chat messages built on CommonProtocol that carry a user name and text; hall and
 * desk messages also carry HallId.
 */
using System;
using Protocol.Base;
namespace Protocol.Chat
{
    [Serializable]
    public class ChatMessage : CommonProtocol
    {
        public string UserName { get; set; }
        public string Message { get; set; }
    }
    [Serializable]
    public class HallChatMessage : ChatMessage
    { 
        public int HallId { get; set; }
    }
    /// <summary>
    /// Differs from HallChatMessage only by its type.
    /// </summary>
    [Serializable]
    public class DeskChatMessage : HallChatMessage
    { 
    }
    [Serializable]
    public class PersonalChatMessage : ChatMessage
    {
    }
}
