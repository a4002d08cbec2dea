// Stand-in for the platform's protocol server (not part of this project): it answers each
// request of the program from the data and from who is where, over TCP on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Communication.Client;
using EntitySet.Common;
using Protocol.Base;
using Protocol.Common;

namespace PlatformServer
{
    /// <summary>
    /// The protocol codes. Requests are odd, replies even:
    /// 501 login → 502.1 / 502.0; 510 someone dropped; 511 leave hall → 552 (leaver), 512 (others),
    /// 550 (not in that hall); 513 join hall → 514 (everyone), 516 user list and 518 desks playing
    /// (joiner); 519 sit → 520 (hall), 522 desk full, 524 desk playing; 525 leave desk → 526 (hall);
    /// 527 ready → 528 (hall), and when all at the desk are ready 530 game state and 532 game start;
    /// 534 new desk host; 546 game over; 535 → 536 halls; 537 → 538 and 543 → 544 hall counts;
    /// 539 → 540 scores; 565 → 566 games; 567 → 568 favourites; 571 ping; 573 → 574 online players.
    /// </summary>
    public class Server
    {
        private class Session
        {
            public TcpClient Client;
            public User User;
            public long Ping;

            public void Send(CommonProtocol message)
            {
                byte[] frame = SocketHelper.Frame(message);
                try
                {
                    lock (this)
                    {
                        Client.GetStream().Write(frame, 0, frame.Length);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private readonly Data data;
        private readonly object gate;
        private readonly List<Session> sessions = new List<Session>();
        /// <summary>
        /// Who is in each hall, and where they sit.
        /// </summary>
        private readonly Dictionary<int, List<UserHallInfo>> halls = new Dictionary<int, List<UserHallInfo>>();
        private readonly HashSet<Tuple<int, int>> playing = new HashSet<Tuple<int, int>>();
        private readonly Dictionary<Tuple<int, int>, int> hosts = new Dictionary<Tuple<int, int>, int>();

        public Server(Data data, object gate)
        {
            this.data = data;
            this.gate = gate;
        }

        public void Start(int port)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Protocol server on 127.0.0.1:" + port);
            new Thread(() => Listen(listener)) { IsBackground = true }.Start();
        }

        private void Listen(TcpListener listener)
        {
            while (true)
            {
                Session session = new Session { Client = listener.AcceptTcpClient() };
                lock (gate)
                {
                    sessions.Add(session);
                }
                new Thread(() => Receive(session)) { IsBackground = true }.Start();
            }
        }

        private void Receive(Session session)
        {
            try
            {
                SocketHelper.Receive(session.Client.GetStream(), message =>
                {
                    lock (gate)
                    {
                        Handle(session, message);
                    }
                });
            }
            catch (Exception ex)
            {
                Console.WriteLine("Connection lost: " + ex.Message);
            }
            lock (gate)
            {
                Dropped(session);
            }
        }

        private IEnumerable<Session> LoggedIn
        {
            get { return sessions.Where(s => s.User != null).ToList(); }
        }

        private List<UserHallInfo> Hall(int hallId)
        {
            List<UserHallInfo> list;
            if (!halls.TryGetValue(hallId, out list))
            {
                list = halls[hallId] = new List<UserHallInfo>();
            }
            return list;
        }

        private void ToHall(int hallId, CommonProtocol message)
        {
            foreach (Session s in LoggedIn.Where(s => Hall(hallId).Any(u => u.UserId == s.User.UserId)))
            {
                s.Send(message);
            }
        }

        private List<HallCountInfo> Counts()
        {
            return data.Halls.Select(h => new HallCountInfo { HallId = h.HallId, CurrentCount = Hall(h.HallId).Count }).ToList();
        }

        private void Handle(Session session, CommonProtocol message)
        {
            Console.WriteLine("<- " + message.Protocol + " " + message.GetType().Name);
            if (message.Protocol == "501")
            {
                RequestLogin login = (RequestLogin)message;
                User user = data.Users.FirstOrDefault(u => u.LoginId == login.LoginUserId && u.Password == login.Password);
                if (user == null)
                {
                    session.Send(new CommonProtocol { Protocol = "502.0" });
                    return;
                }
                session.User = user;
                session.Send(new ResponseLoginSuccessfully { Protocol = "502.1", UserId = user.UserId, UserName = user.Name, ImageIndex = user.ImageIndex });
                return;
            }
            if (session.User == null)
            {
                return;
            }
            int me = session.User.UserId;
            switch (message.Protocol)
            {
                case "565":
                    RequestGamelist rgl = (RequestGamelist)message;
                    session.Send(new ResponseGameListByType { Protocol = "566", GameList = data.GameList(rgl.GameType, rgl.GameCatelog, rgl.GameName) });
                    break;
                case "567":
                    RequestXFavoriteGame rf = (RequestXFavoriteGame)message;
                    int userId = int.Parse(rf.UserID);
                    List<int> favourites = data.FavouritesOf(userId);
                    int gameId;
                    int.TryParse(rf.GameID, out gameId);
                    if (rf.ActionType == ActionFavorite.add && !favourites.Contains(gameId) && data.Games.Any(g => g.GameId == gameId))
                    {
                        favourites.Add(gameId);
                    }
                    else if (rf.ActionType == ActionFavorite.remove)
                    {
                        favourites.Remove(gameId);
                    }
                    string name = rf.ActionType == ActionFavorite.getbyuserid ? rf.GameName : null;
                    session.Send(new ResponseFavoriteGame { Protocol = "568", GameList = data.FavouriteRows(userId, name) });
                    break;
                case "539":
                    session.Send(new ResponseGameScoreByUser { Protocol = "540", GameScoreList = data.ScoresOf(me) });
                    break;
                case "535":
                    RequestHallList rhl = (RequestHallList)message;
                    List<HallInfo> list = data.HallList(rhl.UserID, rhl.GameSeries);
                    list.ForEach(h => h.CurrentPeopleCount = Hall(h.HallId).Count);
                    session.Send(new ResponseHallList { Protocol = "536", HallList = list });
                    break;
                case "537":
                case "543":
                    session.Send(new ResponseHallCount { Protocol = message.Protocol == "537" ? "538" : "544", HallCount = Counts() });
                    break;
                case "513":
                    JoinHall(session, (RequestJoinHall)message);
                    break;
                case "511":
                    RequestLeaveHall leave = (RequestLeaveHall)message;
                    if (!Hall(leave.HallId).Any(u => u.UserId == me))
                    {
                        session.Send(new ResponseLeaveHallFail { Protocol = "550", HallId = leave.HallId });
                        break;
                    }
                    LeaveHall(me, leave.HallId);
                    session.Send(new ResponseLeaveHallSuccessfully { Protocol = "552", HallId = leave.HallId });
                    foreach (Session s in LoggedIn.Where(s => s != session))
                    {
                        s.Send(new ResponseLeaveHall { Protocol = "512", HallId = leave.HallId, GameId = leave.GameId, UserId = me });
                    }
                    break;
                case "519":
                    Sit(session, (JoinDesk)message);
                    break;
                case "525":
                    LeaveDesk ld = (LeaveDesk)message;
                    UserHallInfo seated = Hall(ld.HallId).FirstOrDefault(u => u.UserId == me);
                    if (seated != null)
                    {
                        Stand(seated);
                    }
                    break;
                case "527":
                    Ready((RequestPrepareStatus)message, me);
                    break;
                case "571":
                    session.Ping = ((RequestHallUserPing)message).UserPing;
                    break;
                case "573":
                    session.Send(new RequestOnLineUsers { Protocol = "574", UserList = LoggedIn.Select(Online).ToList() });
                    break;
            }
        }

        private UserInfo Online(Session s)
        {
            UserInfo info = new UserInfo { UserId = s.User.UserId, UserName = s.User.Name, ImageIndex = s.User.ImageIndex, LoginStatus = true, GameServerPing = s.Ping, SeatingHallName = "", GameStatu = EnumGameStatu.Normal };
            foreach (KeyValuePair<int, List<UserHallInfo>> hall in halls)
            {
                UserHallInfo u = hall.Value.FirstOrDefault(x => x.UserId == s.User.UserId);
                if (u != null && (info.SeatingHallId == 0 || u.DeskId > 0))
                {
                    HallInfo h = data.Halls.First(x => x.HallId == hall.Key);
                    info.SeatingHallId = h.HallId;
                    info.SeatingHallName = h.HallName;
                    info.GameName = h.GameName;
                    info.DeskID = u.DeskId;
                    info.DeskName = u.DeskId > 0 ? "第" + u.DeskId + "桌" : "";
                    info.GameStatu = u.GameStatu;
                }
            }
            return info;
        }

        private void JoinHall(Session session, RequestJoinHall join)
        {
            User user = session.User;
            List<UserHallInfo> hall = Hall(join.HallId);
            if (!hall.Any(u => u.UserId == user.UserId))
            {
                hall.Add(new UserHallInfo { UserId = user.UserId, HallId = join.HallId, Score = join.Score, GameStatu = EnumGameStatu.Normal, GameServerPing = session.Ping });
            }
            foreach (Session s in LoggedIn)
            {
                s.Send(new ResponseJoinHall { Protocol = "514", HallId = join.HallId, GameId = join.GameId, Score = join.Score, UserId = user.UserId, UserName = user.Name, ImageIndex = user.ImageIndex });
            }
            session.Send(new ResponseUserListInHall
            {
                Protocol = "516",
                HallId = join.HallId,
                UserHallList = hall.ToList(),
                UserList = hall.Select(u => data.Users.First(x => x.UserId == u.UserId))
                    .Select(x => new UserInfo { UserId = x.UserId, UserName = x.Name, ImageIndex = x.ImageIndex, LoginStatus = true }).ToList()
            });
            session.Send(new ResponseDeskInfoInHall
            {
                Protocol = "518",
                HallId = join.HallId,
                DeskStatus = playing.Where(d => d.Item1 == join.HallId).Select(d => new DeskStatu { HallId = d.Item1, DeskId = d.Item2, GameStatu = EnumGameStatu.Game }).ToList()
            });
        }

        private void LeaveHall(int userId, int hallId)
        {
            UserHallInfo u = Hall(hallId).FirstOrDefault(x => x.UserId == userId);
            if (u != null)
            {
                Stand(u);
                Hall(hallId).Remove(u);
            }
        }

        private void Sit(Session session, JoinDesk join)
        {
            HallInfo hallInfo = data.Halls.FirstOrDefault(h => h.HallId == join.HallId);
            List<UserHallInfo> hall = Hall(join.HallId);
            UserHallInfo me = hall.FirstOrDefault(u => u.UserId == session.User.UserId);
            if (hallInfo == null || me == null)
            {
                return;
            }
            if (playing.Contains(Tuple.Create(join.HallId, join.DeskId)))
            {
                session.Send(new JoinDeskFailGamePlaying { Protocol = "524", HallId = join.HallId, DeskId = join.DeskId });
                return;
            }
            if (join.DeskId < 1 || join.DeskId > hallInfo.MaxDeskCount || join.DeskPosition < 1
                || join.DeskPosition > hallInfo.AllowPeopleInDeskCount
                || hall.Any(u => u.DeskId == join.DeskId && u.DeskPosition == join.DeskPosition))
            {
                session.Send(new JoinDeskFail { Protocol = "522", HallId = join.HallId });
                return;
            }
            if (me.DeskId > 0)
            {
                Stand(me);
            }
            me.DeskId = join.DeskId;
            me.DeskPosition = join.DeskPosition;
            me.IsPrepareOK = false;
            me.GameStatu = EnumGameStatu.Normal;
            Tuple<int, int> desk = Tuple.Create(join.HallId, join.DeskId);
            bool newHost = !hosts.ContainsKey(desk);
            if (newHost)
            {
                hosts[desk] = me.UserId;
            }
            ToHall(join.HallId, new JoinDesk
            {
                Protocol = "520", UserId = me.UserId, HallId = join.HallId, DeskId = join.DeskId,
                DeskPosition = join.DeskPosition, HostID = hosts[desk], gs = EnumGameStatu.Normal, GameName = hallInfo.GameName
            });
            if (newHost)
            {
                ToHall(join.HallId, new UpdateDeskHostID { Protocol = "534", HallId = join.HallId, DeskId = join.DeskId, HostId = me.UserId.ToString() });
            }
        }

        /// <summary>
        /// The user leaves the desk; a game there ends, and the desk gets a new host or none.
        /// </summary>
        private void Stand(UserHallInfo me)
        {
            if (me.DeskId == 0)
            {
                return;
            }
            int hallId = me.HallId;
            int deskId = me.DeskId;
            Tuple<int, int> desk = Tuple.Create(hallId, deskId);
            me.DeskId = 0;
            me.DeskPosition = 0;
            me.IsPrepareOK = false;
            me.GameStatu = EnumGameStatu.Normal;
            ToHall(hallId, new LeaveDesk { Protocol = "526", UserId = me.UserId, HallId = hallId, DeskId = deskId });
            List<UserHallInfo> rest = Hall(hallId).Where(u => u.DeskId == deskId).ToList();
            if (playing.Remove(desk))
            {
                rest.ForEach(u => { u.IsPrepareOK = false; u.GameStatu = EnumGameStatu.Normal; });
                ToHall(hallId, new GameStatu { Protocol = "530", HallId = hallId, DeskId = deskId, GmStatu = EnumGameStatu.Normal });
                ToHall(hallId, new GameOver { Protocol = "546", HallId = hallId, DeskId = deskId, ScoreList = new Dictionary<int, int>() });
            }
            if (rest.Count == 0)
            {
                hosts.Remove(desk);
            }
            else if (hosts[desk] == me.UserId)
            {
                hosts[desk] = rest[0].UserId;
                ToHall(hallId, new UpdateDeskHostID { Protocol = "534", HallId = hallId, DeskId = deskId, HostId = rest[0].UserId.ToString() });
            }
        }

        private void Ready(RequestPrepareStatus ready, int userId)
        {
            List<UserHallInfo> hall = Hall(ready.HallId);
            UserHallInfo me = hall.FirstOrDefault(u => u.UserId == userId && u.DeskId == ready.DeskId);
            Tuple<int, int> desk = Tuple.Create(ready.HallId, ready.DeskId);
            if (me == null || playing.Contains(desk))
            {
                return;
            }
            me.IsPrepareOK = ready.IsPrepareOK;
            me.GameStatu = ready.IsPrepareOK ? EnumGameStatu.Prepare : EnumGameStatu.Normal;
            ToHall(ready.HallId, new ResponsePrepareStatus { Protocol = "528", HallId = ready.HallId, DeskId = ready.DeskId, GameName = ready.GameName, IsPrepareOK = ready.IsPrepareOK, UserId = userId });
            List<UserHallInfo> seated = hall.Where(u => u.DeskId == ready.DeskId).ToList();
            if (seated.All(u => u.IsPrepareOK))
            {
                playing.Add(desk);
                seated.ForEach(u => u.GameStatu = EnumGameStatu.Game);
                HallInfo hallInfo = data.Halls.First(h => h.HallId == ready.HallId);
                ToHall(ready.HallId, new GameStatu { Protocol = "530", HallId = ready.HallId, DeskId = ready.DeskId, GmStatu = EnumGameStatu.Game, HostId = hosts[desk], GameID = hallInfo.GameId, GameName = hallInfo.GameName });
                ToHall(ready.HallId, new GameStart { Protocol = "532", HallId = ready.HallId, DeskId = ready.DeskId });
            }
        }

        private void Dropped(Session session)
        {
            sessions.Remove(session);
            if (session.User == null || sessions.Any(s => s.User == session.User))
            {
                return;
            }
            foreach (KeyValuePair<int, List<UserHallInfo>> hall in halls.ToList())
            {
                UserHallInfo u = hall.Value.FirstOrDefault(x => x.UserId == session.User.UserId);
                if (u == null)
                {
                    continue;
                }
                int deskId = u.DeskId;
                int position = u.DeskPosition;
                LeaveHall(u.UserId, hall.Key);
                foreach (Session s in LoggedIn)
                {
                    s.Send(new ResponseDisconnect { Protocol = "510", UserId = u.UserId, HallId = hall.Key, DeskId = deskId, DeskPosition = position });
                }
            }
        }
    }
}
