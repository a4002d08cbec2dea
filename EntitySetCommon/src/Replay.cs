/*
 * Serializable record holding a watch id, replay name and size.
 */
using System;

namespace EntitySet.Common
{
    [Serializable]
    public class Replay
    {
        public int watchID;
        public string replayName;
        public int replaySize;
    }
}
